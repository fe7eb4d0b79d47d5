/*
 * Wraps Unity's Debug logging behind one private static switch, show. Each method writes only when
 * it is true, so that single field turns all of this output on or off.
 */
using System;
using UnityEngine;

public class LoggerHelper
{
    static bool show = false;

    public static void Error(string error)
    {
        if (show)
            UnityEngine.Debug.LogError(error);
    }

    public static void Debug(string v)
    {
        if (show)
            UnityEngine.Debug.Log(v);
    }

    public static void Except(Exception ex, string path)
    {
        if (show)
        {
            UnityEngine.Debug.LogException(ex);
            UnityEngine.Debug.Log(path);
        }
    }

    public static void Warning(string v)
    {
        if (show)
            UnityEngine.Debug.LogWarning(v);
    }
}
