/*
 * Finds the BattleInstance under the child named "battle" when the panel starts and initializes it
 * as the main battle.
 */
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// 挂机战斗面板
/// </summary>
public class BattlePage : MonoBehaviour
{
    private void Start()
    {
        var instance = Utils.Find<BattleInstance>(transform, "battle");
        instance.InitState(BattleType.MainBattle);
    }

}
