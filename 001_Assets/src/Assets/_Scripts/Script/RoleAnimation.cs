/*
 * Contract for playing a role's animations. Each call takes an optional endEvent callback, and the
 * attack and skill calls also take a middle callback. ChangeShder takes a material and returns
 * one, which its comment ties to the death-hit look.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Callbacks default to null, so callers may omit them.
/// </summary>
public interface RoleAnimation
{
    //非战斗待机
    void FightIdle(UnityEngine.Events.UnityAction endEvent = null);

    //run
    void Run(UnityEngine.Events.UnityAction endEvent = null);

    //攻击回调(attack2)
    void Atk(UnityEngine.Events.UnityAction endEvent = null, UnityEngine.Events.UnityAction middle = null);
    
    //狂暴待机
    void Idle(UnityEngine.Events.UnityAction endEvent = null);

    //待机
    void IdleShow(UnityEngine.Events.UnityAction endEvent = null);

    //受击
    void Hit(UnityEngine.Events.UnityAction endEvent = null);

    //死亡
    void Death(UnityEngine.Events.UnityAction endEvent = null);

    //施放一般技能
    void Skill(UnityEngine.Events.UnityAction endEvent = null, UnityEngine.Events.UnityAction middle = null);

    //施法大招
    void BigSkill(UnityEngine.Events.UnityAction endEvent = null, UnityEngine.Events.UnityAction middle = null);
    
    //死亡受击
    Material ChangeShder(Material mat);  

}
