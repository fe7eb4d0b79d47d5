/*
 * Replays round-based battle data from the server as animated role views on an 8 by 8 grid.
 * StartSingleRoundBattle copies the rounds into a list and starts a repeating task. Each tick
 * removes the first round and passes it to ReadBattleDataNotify, which spawns roles, removes dead
 * ones, plays damage, cure and skill effects, and moves roles. Once the list is empty, the stored
 * end callback clears every role and reports the end. Roles, effect sprites, flying sprites and
 * hit texts are recycled through static queues shared by every instance of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RoundBattleInstance : MonoBehaviour, Battle.BattleFunctionInterface
{
    /// <summary>
    /// Live roles keyed by server uid; damage, cure, move and death entries look roles up here, and
    /// entries whose uid is absent are skipped.
    /// </summary>
    public Dictionary<long, Game.Role> RoleMap = new Dictionary<long, Game.Role>();
    public Game.Role lastSelectRole = null;
    private Vector2 startPoint;
    private Vector2 gapSize;
    /// <summary>
    /// The panel rect is split into x columns and y rows in Awake to get the cell size;
    /// GetPostionByXY's parameters shadow these fields.
    /// </summary>
    private static int x = 8;
    private static int y = 8;
    /// <summary>
    /// True until the first AddBattleRole batch finishes, so monsters in that batch skip the
    /// teleport effect; ClearAllMon sets it back to true.
    /// </summary>
    private bool firstEnter = true;
    private int animationSpeed = 25;
    /// <summary>
    /// Set false in OnEnable and true in OnDisable; when true, every effect method returns early,
    /// and AudioMute reports it.
    /// </summary>
    public bool mute = false;
    private Transform rolePool;

    /// <summary>
    /// Static, so pooled objects are shared by all instances of this component rather than owned by
    /// one.
    /// </summary>
    private static Queue<Game.Role> RolePool = new Queue<Game.Role>();
    private static Queue<Transform> FlyPool = new Queue<Transform>();
    private static Queue<Transform> EffectPool = new Queue<Transform>();
    private static Queue<Text> DmgTextGroup = new Queue<Text>();
    /// <summary>
    /// Reactivates a pooled role and reparents it under rolePool, or instantiates the battle/role
    /// prefab there when the queue is empty.
    /// </summary>
    public Game.Role GetFromRolePool()
    {
        if (RolePool.Count > 0)
        {
            var role = RolePool.Dequeue();
            role.gameObject.SetActive(true);
            role.transform.SetParent(rolePool);
            return role;
        }

        return Instantiate(ResourcesLoader.LoadPrefab("battle/role"), rolePool).GetComponent<Game.Role>();
    }

    public void PutInRolePool(Game.Role obj)
    {
        // Prevents the same role from being queued twice, which would hand one object to two later
        // callers.
        if (RolePool.Contains(obj))
        {
            return;
        }

        obj.gameObject.SetActive(false);
        RolePool.Enqueue(obj);
    }

    /// <summary>
    /// New nodes get a SrcAnimator when they are created; recycled nodes already carry one, which
    /// the effect methods rely on when they call GetComponent&lt;SrcAnimator&gt;.
    /// </summary>
    public Transform getEffectImg()
    {
        if (EffectPool.Count > 0)
        {
            var imgNode = EffectPool.Dequeue();
            imgNode.SetParent(transform);
            imgNode.gameObject.SetActive(true);
            return imgNode;
        }

        {
            var tran = Instantiate(ResourcesLoader.LoadPrefab("fly"), transform);
            tran.gameObject.AddComponent<SrcAnimator>();
            return tran;
        }
    }

    /// <summary>
    /// Deactivates the node and queues it for getEffectImg; the node must not be used after this
    /// call.
    /// </summary>
    public void putInEffectPool(Transform node)
    {
        node.gameObject.SetActive(false);
        EffectPool.Enqueue(node);
    }

    /// <summary>
    /// Unlike effect nodes, fly nodes are parented to the UIManager root instead of this panel, and
    /// no SrcAnimator is added to them.
    /// </summary>
    public Transform getFlyImg()
    {
        if (FlyPool.Count > 0)
        {
            var imgNode = FlyPool.Dequeue();
            imgNode.gameObject.SetActive(true);
            imgNode.SetParent(UIManager.GetInstance().transform);
            return imgNode;
        }

        {
            var tran = Instantiate(ResourcesLoader.LoadPrefab("fly"), UIManager.GetInstance().transform);
            return tran;
        }
    }

    public void putInFlyPool(Transform node)
    {
        node.gameObject.SetActive(false);
        FlyPool.Enqueue(node);
    }

    public void PutHitText(Text text)
    {
        text.gameObject.SetActive(false);
        DmgTextGroup.Enqueue(text);
    }

    /// <summary>
    /// Reuses a pooled hit text under this transform, or instantiates the battle/battle_hit prefab
    /// when the queue is empty.
    /// </summary>
    public Text GetHitText()
    {
        if (DmgTextGroup.Count > 0)
        {
            var text = DmgTextGroup.Dequeue();
            text.gameObject.SetActive(true);
            text.transform.SetParent(transform);
            return text;
        }

        {
            return Instantiate(ResourcesLoader.LoadPrefab("battle/battle_hit"), transform).GetComponent<Text>();
        }
    }

    /// <summary>
    /// Drops only the map entry; the role object is not killed or returned to the pool here.
    /// </summary>
    public void RemoveBattleByUid(long uid)
    {
        RoleMap.Remove(uid);
    }

    #region 公共方法

    /// <summary>
    /// Example: a 800x800 rect gives gapSize (100,100) and startPoint (-350,-350), so cell (0,0)
    /// maps to (-350,-350) and cell (7,7) maps to (350,350), the centres of the corner cells.
    /// </summary>
    public Vector3 GetPostionByXY(int x, int y)
    {
        return startPoint + new Vector2(gapSize.x * x, gapSize.y * y);
    }

    /// <summary>
    /// Casting truncates toward zero, so (2.9, 3.1) maps to cell (2, 3).
    /// </summary>
    public Vector3 GetPostionByXY(Vector2 p)
    {
        return GetPostionByXY((int) p.x, (int) p.y);
    }

    public Game.Role FindRoleInMap(long uid)
    {
        return RoleMap.GetValue(uid);
    }

    /// <summary>
    /// Iterates over a copy, so func may add or remove roles in the map; iteration stops at the
    /// first role for which func returns false.
    /// </summary>
    public void RangeAllRole(Func<Game.Role, bool> func)
    {
        foreach (var value in new List<Game.Role>(RoleMap.Values))
        {
            if (!func(value))
            {
                return;
            }
        }
    }

    /// <summary>
    /// Calls Dead(true) on a copy of the values before clearing the map, then resets firstEnter and
    /// the selection for the next battle.
    /// </summary>
    public void ClearAllMon()
    {
        foreach (var sp in RoleMap.Values.ToArray())
        {
            sp.Dead(true);
        }

        RoleMap.Clear();
        firstEnter = true;
        lastSelectRole = null;
    }

    #endregion

    bool awaked = false;
    private Text timeInfoText;
    private Transform passBtn;
    private Action endCall = null;
    private TaskHelper.GameTaskCell taskCell = null;

    /// <summary>
    /// The awaked flag makes setup run once, because StartSingleRoundBattle also calls Awake
    /// directly.
    /// </summary>
    private void Awake()
    {
        if (awaked)
        {
            return;
        }

        awaked = true;
        rolePool = transform.Find("rolePool");
        timeInfoText = Utils.Find<Text>(transform, "Time");
        var size = GetComponent<RectTransform>().rect.size;
        gapSize = size;
        gapSize.x /= x;
        gapSize.y /= y;
        // Shifts the origin from the rect centre to the centre of the bottom-left cell: half the
        // size back, then half a cell forward.
        startPoint = size / -2.0f + gapSize / 2.0f;
        passBtn = transform.Find("Pass");
        // The Pass button runs endCall at most once and clears it, so a later click or the
        // empty-list tick does nothing.
        Utils.Btn(passBtn, () =>
        {
            endCall?.Invoke();
            endCall = null;
        });
    }

    private void OnEnable()
    {
        mute = false;
    }

    private void OnDisable()
    {
        mute = true;
    }

    #region 单回合战斗

    /// <summary>
    /// Returns the task cell. The Pass button and the empty round list both invoke endCall and then
    /// null it, so whichever happens first ends the battle: the task is marked ended, roles are
    /// cleared, endBattleCall runs and Pass is hidden.
    /// </summary>
    public TaskHelper.GameTaskCell StartSingleRoundBattle(IEnumerable<LogicSer.SingleRoundBattle> rounds,
        Action endBattleCall, int millsGap = 250)
    {
        Awake();
        var roundList = rounds.ToList();
        endCall = () =>
        {
            if (taskCell != null)
            {
                taskCell.end = true;
            }

            taskCell = null;
            ClearAllMon();
            endBattleCall?.Invoke();
            passBtn.gameObject.SetActive(false);
        };

        // Each battle uses up one stored speed-up charge if any remain, saves the lowered count
        // and shortens the tick to 100 ms.
        if (OptionPage.battleFastTimes > 0)
        {
            OptionPage.battleFastTimes--;
            PlayerCache.StoreInUnity("战斗加速", OptionPage.battleFastTimes);
            millsGap = 100;
        }

        var millsInfo = 0;
        timeInfoText.text = "0秒";
        passBtn.gameObject.SetActive(false);
        taskCell = UIManager.NewRoundTask(millsGap, (taskId) =>
        {
            // The clock adds 250 ms per tick whatever millsGap is, so the displayed time is a tick
            // count, not wall-clock time; Pass appears once it reaches UtilsExtend.OneMinMills.
            millsInfo += 250;
            timeInfoText.text = ((millsInfo / 1000).GetDay()) ?? "";
            if (millsInfo >= UtilsExtend.OneMinMills && !passBtn.gameObject.activeSelf)
            {
                passBtn.gameObject.SetActive(true);
            }

            // Checked before taking a round, so the end runs on the tick after the last round, not
            // on the same tick.
            if (roundList.Count == 0)
            {
                endCall?.Invoke();
                endCall = null;
                return;
            }

            var battleData = roundList[0];
            roundList.RemoveAt(0);
            ReadBattleDataNotify(battleData.Data);
            // Recovery entries are applied after the round data is read; roles already removed
            // from the map are ignored.
            foreach (var recover in battleData.Recover)
            {
                var role = RoleMap.GetValue(recover.Uid);
                if (role != null)
                {
                    role.TakeCure(recover.Hp, recover.CurHp);
                    role.AddMp(recover.Mp, recover.CurMp);
                    role.FlashRoleStateBar();
                }
            }
        });
        return taskCell;
    }

    /// <summary>
    /// Spawns come first so this round's damage entries can find new roles. Round-level deaths come
    /// before damage, so entries whose attacker just died are skipped. Moves come last.
    /// </summary>
    void ReadBattleDataNotify(LogicSer.BattleRoundData data)
    {
        if (data.RoleList.Count > 0)
        {
            AddBattleRole(data.RoleList);
        }


        if (data.DeadRoles.Count > 0)
        {
            BattleRoleDead(data.DeadRoles);
        }

        foreach (var dmg in data.ListOfDmg)
        {
            var self = RoleMap.GetValue(dmg.Attacker);
            if (self == null)
            {
                continue;
            }

            // A buff damage entry only plays the buff, removes the roles it killed and refreshes
            // the attacker's bar, with no skill animation.
            if (dmg.BuffDmg != null)
            {
                self.BuffEffect(dmg.BuffDmg);
                BattleRoleDead(dmg.BuffDmg.DeadRole);
                self.FlashRoleStateBar();
                continue;
            }


            // Falls back to magic config 1 when the id has no entry; the skill name is floated
            // over the attacker only for ids other than 1.
            var skill = extendOfConfig.GetConfigById<PlanTable.Magic>(dmg.UseSkill) ??
                        extendOfConfig.GetConfigById<PlanTable.Magic>(1);

            self.FlashMaxHp(dmg.MaxHp);

            if (skill.Id != 1)
            {
                self.FlyText(skill.MagName, Color.magenta);
            }

            foreach (var selfCure in dmg.SelfCure)
            {
                self.TakeCure(selfCure);
            }

            self.CostMp(dmg.CostMp, dmg.AttackerMp);
            self.FlashRoleStateBar();
            // Target hits run only after the cast animation completes, or at once when it is
            // skipped, so HP changes follow the cast visuals.
            SkillCastEffect(skill, self.transform.localPosition, () =>
            {
                self.PlaySkillSound(dmg.UseSkill);
                var castPoint = self.transform.localPosition;
                // The range effect is centred on the first target found in the map, or on the
                // attacker when none is found.
                var findPoint = false;
                foreach (var targetDmg in dmg.TargetDmg)
                {
                    var target = RoleMap.GetValue(targetDmg.Uid);
                    if (target == null)
                    {
                        continue;
                    }

                    if (!findPoint)
                    {
                        findPoint = true;
                        castPoint = target.transform.localPosition;
                    }

                    // There are three paths. With no fly and no cast effect, the attacker moves to
                    // the target and then hits. With no fly effect but a cast effect, the hit is
                    // immediate. With a fly effect, a projectile travels first and then the hit
                    // lands.
                    if (string.IsNullOrEmpty(skill.FlyEffect))
                    {
                        if (string.IsNullOrEmpty(skill.Atfirst))
                        {
                            self.MoveToTarget(target, () => { BattleRoleGetHit(skill, target, targetDmg); });
                        }
                        else
                        {
                            BattleRoleGetHit(skill, target, targetDmg);
                        }

                        continue;
                    }

                    SkillFlyEffect(skill, self.transform.localPosition, target.transform.localPosition, () =>
                    {
                        BattleRoleGetHit(skill, target, targetDmg);
                    });
                }

                SkillCastRangeEffect(skill, castPoint);
            });
        }

        foreach (var moving in data.RoleMoving)
        {
            var role = RoleMap.GetValue(moving.Key);
            if (role != null)
            {
                var position = moving.Value;
                role.MakeMoving(position);
            }
        }
    }

    /// <summary>
    /// A nonzero Cure always heals. With zero Cure, skills of EffectType 5 apply a zero heal that
    /// still sets the new current HP, while all other skills apply Dmg.
    /// </summary>
    void BattleRoleGetHit(PlanTable.Magic skill, Game.Role target, BattleDamage targetDmgVal)
    {
        SkillHitEffect(skill, target.transform.localPosition);
        if (targetDmgVal.Cure == 0)
        {
            if (skill.EffectType != 5)
            {
                target.TakeDmg(targetDmgVal.Dmg, targetDmgVal.Critical, targetDmgVal.HpCur);
            }
            else
            {
                target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
            }
        }
        else
        {
            target.TakeCure(targetDmgVal.Cure, targetDmgVal.HpCur);
        }

        target.FlashRoleStateBar();
        target.BuffEffectPlay(targetDmgVal);
        // Deaths caused by this hit are processed last, after the hit effect and the bar refresh.
        BattleRoleDead(targetDmgVal.DeadRole);
    }

    /// <summary>
    /// Uid 0 entries are skipped. A found role is removed from the map before Dead runs, so later
    /// entries in the same round no longer see it; RemoveDead is passed through to Dead.
    /// </summary>
    void BattleRoleDead(IEnumerable<BattleRoleDead> deadRoles)
    {
        foreach (var roleDead in deadRoles)
        {
            if (roleDead.RoleUid == 0)
            {
                continue;
            }

            var role = RoleMap.GetValue(roleDead.RoleUid);
            if (role != null)
            {
                RoleMap.Remove(roleDead.RoleUid);
                role.Dead(roleDead.RemoveDead);
            }
        }
    }

    public void AddBattleRole(IEnumerable<SpawnRole> roles)
    {
        foreach (var info in roles)
        {
            var role = RoleMap.GetValue(info.Uid);
            // A known uid is re-initialized and snapped to its cell instead of being added again,
            // since Dictionary.Add throws on a duplicate key.
            if (role != null)
            {
                role.InitHUD(info, this);
                role.transform.localPosition = GetPostionByXY(info.Location.Convert());
                continue;
            }

            RoleMap.Add(info.Uid, MakeBattleRole(info, firstEnter));
        }

        // Cleared only after the whole batch, so every role in the first batch counts as a first
        // entry.
        firstEnter = false;
    }

    Game.Role MakeBattleRole(SpawnRole roleInfo, bool first)
    {
        var role = GetFromRolePool().GetComponent<Game.Role>();
        role.transform.localPosition = GetPostionByXY(roleInfo.Location.Convert());
        role.InitHUD(roleInfo, this);
        // Monsters that appear after the first batch play the fixed 瞬息移动 effect at their cell.
        if (!first && roleInfo.BattleKind.RoleKind == RoleKind.RoleTypeMonster)
        {
            SkillHitEffect("瞬息移动", role.transform.localPosition);
        }

        return role;
    }

    #endregion

    #region 伤害特效

    public void SkillHitEffect(PlanTable.Magic skill, Vector3 target)
    {
        // Hit effects are skipped when the skillEffect setting is off, the skill or its HitEffect
        // is missing, or the component is muted; the node returns to the pool when its clip
        // completes.
        if (!PlayerCache.RestoreInUnity<bool>("skillEffect") || skill == null ||
            string.IsNullOrEmpty(skill.HitEffect) || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + skill.HitEffect, (list) =>
        {
            var node = getEffectImg();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed)
                .setNativeSize(1)
                .OnComplete(() => { putInEffectPool(node); });
        });
    }

    public void SkillHitEffect(string effectPath, Vector3 target)
    {
        if (!PlayerCache.RestoreInUnity<bool>("skillEffect")
            || string.IsNullOrEmpty(effectPath) || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + effectPath, (list) =>
        {
            var node = getEffectImg();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed)
                .setNativeSize(1)
                .OnComplete(() => { putInEffectPool(node); });
        });
    }

    /// <summary>
    /// endAction must run on every path because target hits wait on it. It runs at once when the
    /// effect is skipped or LoadAtlas returns null, and otherwise after the clip completes.
    /// </summary>
    public void SkillCastEffect(PlanTable.Magic skill, Vector3 castRole, Action endAction)
    {
        if (!PlayerCache.RestoreInUnity<bool>("skillEffect") || skill == null ||
            string.IsNullOrEmpty(skill.Atfirst) || mute)
        {
            endAction?.Invoke();
            return;
        }

        if (ResourcesLoader.LoadAtlas("skill_p/" + skill.Atfirst, (list) =>
        {
            var node = getEffectImg();
            node.localPosition = castRole;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed)
                .setNativeSize(1)
                .OnComplete(() =>
                {
                    putInEffectPool(node);
                    endAction?.Invoke();
                });
        }) == null)
        {
            endAction?.Invoke();
        }
    }

    /// <summary>
    /// Checks only mute and the buff's effect id, not the skillEffect setting. time is in
    /// milliseconds, so 1500 waits 1.5 s. The node follows the role on each update. On the role's
    /// death, Kill(true) completes the wait, whose OnComplete returns the node to the pool.
    /// </summary>
    public void SkillBuffEffect(PlanTable.Buff buff, int time, Game.Role role)
    {
        if (buff == null || string.IsNullOrEmpty(buff.effectId) ||
            mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + buff.effectId, (list) =>
        {
            var node = getEffectImg();
            // Buff clips play at half the animationSpeed value used by the other effects.
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed / 2)
                .setNativeSize(1);
            var animation = node.transform.WaitForSeconds(time / 1000.0f).OnUpdate(() =>
                {
                    node.localPosition = role.transform.localPosition;
                })
                .OnComplete(() => { putInEffectPool(node); });
            role.deadInvoker.Add(() => { animation?.Kill(true); });
        });
    }

    public void SkillCastRangeEffect(PlanTable.Magic skill, Vector3 center)
    {
        if (!PlayerCache.RestoreInUnity<bool>("skillEffect") || skill == null ||
            string.IsNullOrEmpty(skill.CastRangeEffect) || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + skill.CastRangeEffect, (list) =>
        {
            var node = getEffectImg();
            node.transform.localPosition = center;
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed)
                .setNativeSize(3)
                .OnComplete(() => { putInEffectPool(node); });
        });
    }

    /// <summary>
    /// Moves the node from start to end over 0.1 s, then pools it and runs endAction; the same skip
    /// and null-load fallbacks as SkillCastEffect apply.
    /// </summary>
    public void SkillFlyEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, Action endAction)
    {
        if (!PlayerCache.RestoreInUnity<bool>("skillEffect") || skill == null
                                                       || string.IsNullOrEmpty(skill.FlyEffect) || mute)
        {
            endAction?.Invoke();
            return;
        }

        if (ResourcesLoader.LoadAtlas("skill_p/" + skill.FlyEffect, (list) =>
        {
            var node = getEffectImg();
            node.localPosition = start;
            node.DOLocalMove(end, 0.1f).OnComplete(() =>
            {
                putInEffectPool(node);
                endAction?.Invoke();
            });
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed)
                .setNativeSize(1);
        }) == null)
        {
            endAction?.Invoke();
        }
    }
    #endregion

    public PlanTable.Instance GetMapCnf()
    {
        return null;
    }

    public BattleType Tp()
    {
        return (BattleType) 99;
    }

    /// <summary>
    /// Left empty, so selecting a role has no effect in this battle view.
    /// </summary>
    public void SetSelectRole(Game.Role role)
    {
    }

    /// <summary>
    /// Reports mute, which is true while the component is disabled.
    /// </summary>
    public bool AudioMute()
    {
        return mute;
    }
}
