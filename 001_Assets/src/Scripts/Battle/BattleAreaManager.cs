/*
 * Keeps one static registry mapping each battle type to its BattleInstance; SetBattle replaces any
 * earlier entry and GetBattle returns null for an unregistered type.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class BattleAreaManager
{
    private static BattleAreaManager instance;

    public static BattleAreaManager getInstance()
    {
        return instance;
    }
    [RuntimeInitializeOnLoadMethod]
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Shared across the whole app; entries stay until overwritten, since nothing here removes
    /// them.
    /// </summary>
    static Dictionary<LogicSer.BattleType, BattleInstance> battleMap = new Dictionary<LogicSer.BattleType, BattleInstance>();
    public static void SetBattle(LogicSer.BattleType tp, BattleInstance b)
    {
        battleMap[tp] = b;
    }
    public static BattleInstance GetBattle(LogicSer.BattleType tp)
    {
        BattleInstance instance;
        // On a miss TryGetValue leaves instance as null, which is returned.
        battleMap.TryGetValue(tp,out instance);
        return instance;
    }
}
