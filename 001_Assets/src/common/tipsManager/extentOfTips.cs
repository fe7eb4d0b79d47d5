/*
 * String extension shortcuts that forward a message to TipsManager as a floating line, an alert or
 * a confirm dialog. The Fly overload without a color uses red.
 */
using UnityEngine;
using System;
using LogicSer;

public static class ExtentOfTips
{
    public static void Fly(this string line, Color color)
    {
        TipsManager.FloatMsg(line, color);
    }

    public static void Fly(this string line)
    {
        TipsManager.FloatMsg(line, Color.red);
    }

    public static void Alert(this string line, Action a = null,bool maskClose = false)
    {
        TipsManager.GetInstance().Alert(line, a, maskClose);
    }

    public static void Confirm(this string line, Action a = null, Action cancle = null)
    {
        TipsManager.GetInstance().Confirm(line, a, cancle);
    }
}
