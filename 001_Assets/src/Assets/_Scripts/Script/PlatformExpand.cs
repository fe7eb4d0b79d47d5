using LogicSer;
using PlanTable;
using UnityEngine;
using static WordContent;
using Random = System.Random;

/// <summary>
/// Android is 0, so an unset PlatForm value reads as Android.
/// </summary>
public enum PlatForm
{
    Android,
    IOS,
    PC
}
