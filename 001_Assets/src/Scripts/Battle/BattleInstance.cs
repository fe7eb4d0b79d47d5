/*
 * Drives the on-screen side of one battle from server data: role tokens placed on an 8×8 grid,
 * skill animations, damage text, drops and a quick-use drug list. InitState must run first; it
 * sizes the grid, registers this instance with BattleAreaManager, and puts its round and recover
 * queues into static per-type dictionaries. Network handlers, registered only once, push incoming
 * notifications into those queues by battle type. A repeating task then calls BattleUpdate, which
 * takes at most one round and one recover notice per tick. ReadBattleDataNotify applies spawns,
 * deaths, skill casts and hits, then movement, with effect and role objects drawn from and
 * returned to local pools.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Battle;
using DG.Tweening;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;

public class BattleInstance : MonoBehaviour, BattleFunctionInterface
{
    /// <summary>
    /// Reuse pools: objects are deactivated when returned and reactivated when taken, and are
    /// created from prefabs only when a pool is empty.
    /// </summary>
    Queue<Game.Role> RolePool = new Queue<Game.Role>();
    Queue<Text> DmgTextGroup = new Queue<Text>();
    Queue<Transform> FlyPool = new Queue<Transform>();
    Queue<Transform> EffectPool = new Queue<Transform>();
    /// <summary>
    /// Grid geometry from InitState: startPoint is the centre of cell (0,0) and gapSize is one
    /// cell's width and height, both in this RectTransform's local space.
    /// </summary>
    Vector2 startPoint;
    Vector2 gapSize;
    public BattleType tp = BattleType.MainBattle;
    public CampType mainRoleCamp = default;

    PlanTable.Instance _curMap = null;

    //boss 战利品拥有者
    public long bossBelong = 0;
    /// <summary>
    /// The setter fires InstanceMapChange on every assignment, even when the same map is assigned
    /// again; in instance battles that event resets and may restart the map music.
    /// </summary>
    public PlanTable.Instance curMapCnf
    {
        get => _curMap;
        set
        {
            _curMap = value;
            EventManager.Invoke(EventManager.EType.InstanceMapChange);
        }
    }

    public PlanTable.Instance GetMapCnf()
    {
        return curMapCnf;
    }

    /// <summary>
    /// Live roles by uid. Roles are added by AddBattleRole and removed by BattleRoleDead or
    /// RemoveBattleByUid; lookups through GetValue give null for unknown uids and callers skip
    /// those.
    /// </summary>
    public Dictionary<long, Game.Role> RoleMap = new Dictionary<long, Game.Role>();
    /// <summary>
    /// These two queues are also stored in the static dictionaries under this instance's battle
    /// type, so the network handlers fill them without holding a reference to this instance.
    /// </summary>
    Queue<BattleRoundData> battleDataQueue = new Queue<BattleRoundData>();
    Queue<RecoverNotify> recoverQueue = new Queue<RecoverNotify>();
    public Game.Role lastSelectRole = null;

    /// <summary>
    /// True until the first spawn batch has been processed and again after ClearAllMon; roles
    /// spawned while it is true get no teleport effect.
    /// </summary>
    private bool firstEnter = true;

    /// <summary>
    /// Frame speed handed to SrcAnimator for every effect; buff effects use half of it.
    /// </summary>
    private int animationSpeed = 20;

    /// <summary>
    /// Cell counts across and down; InitState divides the rect size by x and y to get gapSize.
    /// </summary>
    private static int x = 8;

    private static int y = 8;

    /// <summary>
    /// Static and keyed by battle type, so every live instance shares one routing table and each
    /// type can map to only one instance's queue.
    /// </summary>
    private static Dictionary<BattleType, Queue<BattleRoundData>>
        BattleDataDic = new Dictionary<BattleType, Queue<BattleRoundData>>();

    private static Dictionary<BattleType, Queue<RecoverNotify>> RecoverDataDic =
        new Dictionary<BattleType, Queue<RecoverNotify>>();

    public int index = 0;

    /// <summary>
    /// OnEnable and OnDisable keep this set to true while the object is inactive, so every effect
    /// method returns early and no sprite work starts on a hidden battle.
    /// </summary>
    private bool mute = false;

    public BattleType Tp() => tp;

    public bool AudioMute() => mute;

    private Transform recyclePool;
    private Transform rolePool;

    /// <summary>
    /// Static guard so the network handlers are registered a single time for all instances; each
    /// handler looks up the right queue by battle type.
    /// </summary>
    private static bool once;
    private long lastAutoUid;
    private AudioSource mapSound;
    private AudioSource drugSound;
    private ProgressBar roleBar;

    /// <summary>
    /// 选中标记的角色
    /// </summary>
    /// <param name="role"></param>
    public void SetSelectRole(Game.Role role)
    {
        // The previous role is unmarked first, so only one role carries the selection mark at a
        // time.
        lastSelectRole?.SetSelect(false);
        role.SetSelect(true);
        lastSelectRole = role;
    }

    private void OnEnable()
    {
        mute = false;
    }

    private void OnDisable()
    {
        mute = true;
    }

    public Game.Role GetFromRolePool()
    {
        // Role tokens that are created new are parented under the rolePool transform found in
        // InitState, so InitState must run before the first spawn.
        if (RolePool.Count > 0)
        {
            var obj = this.RolePool.Dequeue();
            obj.gameObject.SetActive(true);
            return obj;
        }
        else
        {
            return Instantiate(
                    ResourcesLoader.LoadPrefab("battle/role"), rolePool
                )
                .GetComponent<Game.Role>();
        }
    }
    
    public void PutInRolePool(Game.Role obj)
    {
        // The Contains check stops the same role from being queued twice, which would later hand
        // one object to two spawns.
        if (RolePool.Contains(obj))
        {
            return;
        }

        // A pooled role must not stay selected, or a later SetSelectRole would unmark it after it
        // has been reused for another uid.
        if (obj == lastSelectRole)
        {
            lastSelectRole = null;
        }
        obj.gameObject.SetActive(false);
        RolePool.Enqueue(obj);
    }

    public Transform getEffectImg()
    {
        if (this.EffectPool.Count > 0)
        {
            var obj = this.EffectPool.Dequeue();
            obj.gameObject.SetActive(true);
            return obj;
        }

        // Effect nodes use the same prefab as flying images but are parented to this battle and
        // get a SrcAnimator, which every effect method calls on the node.
        var newObj = Instantiate(
            ResourcesLoader.LoadPrefab("fly"),
            transform
        );

        newObj.gameObject.AddComponent<SrcAnimator>();
        return newObj;
    }
    public void putInEffectPool(Transform node)
    {
        node.gameObject.SetActive(false);
        EffectPool.Enqueue(node);
    }

    public Transform getFlyImg()
    {
        if (this.FlyPool.Count > 0)
        {
            var obj = this.FlyPool.Dequeue();
            obj.gameObject.SetActive(true);
            return obj;
        }

        // Flying images are parented under the UIManager root, not this battle, and get no
        // animator.
        return Instantiate(
            ResourcesLoader.LoadPrefab("fly"),
            UIManager.GetInstance().transform
        );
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

    public Text GetHitText()
    {
        if (DmgTextGroup.Count > 0)
        {
            var obj = DmgTextGroup.Dequeue();
            obj.gameObject.SetActive(true);
            return obj;
        }
        else
        {
            return Instantiate(
                    ResourcesLoader.LoadPrefab("battle/battle_hit"),
                    transform
                )
                .GetComponent<Text>();
        }
    }

    /// <summary>
    /// Static list of drug-list rebuild actions, one added by each InitState call; the DrugChange
    /// handler runs them all so every battle's list is rebuilt.
    /// </summary>
    private static List<Action> drugInvoke = new List<Action>();

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="tp"></param>
    public void InitState(BattleType tp)
    {
        this.tp = tp;
        // drugSound plays the drink sound after a quick-drug reply; mapSound is created only for
        // instance battles.
        drugSound = gameObject.AddComponent<AudioSource>();
        if (tp == BattleType.MainBattle)
        {
            // Only the main battle has the progress bar, which BattleRoleDead uses for the revive
            // countdown and AddBattleRole stops when the player's role reappears.
            roleBar = transform.Find<ProgressBar>("progressBar");
        }

        if (tp == BattleType.InstanceBattle)
        {
            mapSound = gameObject.AddComponent<AudioSource>();
            mapSound.loop = true;
            mapSound.playOnAwake = true;
            mapSound.Play();
            mapSound.volume = 0.8f;
            // On each map change the clip is cleared; only PK maps get the PVP clip, and it starts
            // after a one second wait, so other maps play silence.
            EventManager.Add(EventManager.EType.InstanceMapChange, () =>
            {
                mapSound.clip = null;
                if (curMapCnf.PK)
                {
                    mapSound.clip = ResourcesLoader.GetSound("PVP地图");
                    transform.WaitForSeconds(1).OnComplete(() =>
                    {
                        mapSound.Play();
                    });
                }
            });

            // The instance battle starts with its parent hidden, so its mute flag is set until the
            // parent is shown.
            transform.parent.gameObject.SetActive(false);
        }

        rolePool = transform.Find("rolePool");
        recyclePool = transform.Find("recyclePool");

        // Example: an 800×800 rect gives gapSize 100×100 and startPoint (-350,-350), so cell (0,0)
        // centres at (-350,-350) and cell (7,7) at (350,350).
        var size = GetComponent<RectTransform>().rect.size;
        gapSize = size;
        gapSize.x = gapSize.x / x;
        gapSize.y = gapSize.y / y;
        startPoint = -size / 2 + gapSize / 2;

        BattleAreaManager.SetBattle(tp, this);
        // Dictionary.Add throws if this battle type is already present, so InitState can run only
        // once per type.
        BattleDataDic.Add(tp, battleDataQueue);
        RecoverDataDic.Add(tp, recoverQueue);
        if (!once)
        {
            once = true;
            LogicService net = LogicService.GetInstance();
            net.net.RegistFunc<BattleDataNotify>(MsgId.BattleDataNotify,
                (n) =>
                {
                    // The handler looks up the queue by the notification's battle type; when no
                    // queue is returned the ?. drops the data.
                    BattleDataDic.GetValue(n.BattleTp)?.Enqueue(n.Data);
                });

            net.net.RegistFunc<RecoverNotify>(MsgId.RecoverNotify,
                (n) =>
                {
                    RecoverDataDic.GetValue(n.BattleTp)?.Enqueue(n);
                });
        }

        var drugContent = transform.Find("drugList/Viewport/Content");
        transform.Find("close").Btn(() =>
        {
            var t = transform.Find("drugList").gameObject;
            t.SetActive(!t.activeSelf);
        });

        var cd = transform.Find<Image>("drugList/cd");
        cd.gameObject.SetActive(false);

        // Rebuilds the drug list from the current package, best items first by ItemPoint; index
        // carries the next child slot through ReloadViewListWithOldChild so existing slots are
        // reused before new ones are made.
        Action func = () =>
        {
            drugContent.CloseAllChild();
            var index = 0;
            foreach (var item in ServerData.GetRoleData().Package.Items
                         .OrderByDescending(c => Extend.ItemPoint(c)))
            {
                // Scrolls are listed only in the main battle and only when their config Shape is
                // "6"; using one sends a use request for one item and fires DrugChange on reply so
                // every list rebuilds.
                if (item.ItemType == EquipType.ItemTypeSCROLL && this.tp == BattleType.MainBattle)
                {
                    var conf = extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId);
                    if (conf != null && conf.Shape == "6")
                    {
                        index = drugContent.ReloadViewListWithOldChild(index,
                            ResourcesLoader.getItemSlotPrefab(), child =>
                            {
                                child.GetComponent<ItemSlot>().Show(item);
                                child.Btn(() =>
                                {
                                    var net = LogicService.GetInstance().net;
                                    net.SendAndListen<ReqUsedItem, ResUsedItem>(MsgId.UsedItem,
                                        req =>
                                        {
                                            req.List.Add(new Item()
                                            {
                                                ItemUUID = item.ItemUUID,
                                                Count = 1
                                            });
                                            req.UseType = 1; //立即使用
                                        },
                                        (res) =>
                                        {
                                            EventManager.Invoke(EventManager.EType.DrugChange);
                                        }, true);
                                });
                            });
                    }
                }

                // Drug items are listed in every battle type; clicking sends a quick-drug request
                // tagged with this battle's type.
                if (item.ItemType == EquipType.ItemTypeDRUG)
                {
                    index = drugContent.ReloadViewListWithOldChild(
                        index,
                        ResourcesLoader.getItemSlotPrefab(),
                        child =>
                        {
                            var slot = child.GetComponent<ItemSlot>();
                            slot.Show(item);
                            child.Btn(() =>
                            {
                                //请求吃药
                                var net = LogicService.GetInstance().net;
                                net.SendAndListen<ReqBattleQuickDrug, ResBattleQuickDrug>(
                                    MsgId.BattleQuickDrug,
                                    req =>
                                    {
                                        req.Tp = tp;
                                        req.ItemUid = item.ItemUUID;
                                    },
                                    (res) =>
                                    {
                                        ResourcesLoader.GetSound("喝药", (clip) =>
                                        {
                                            drugSound.clip = clip;
                                            drugSound.loop = false;
                                            drugSound.playOnAwake = false;
                                            drugSound.Play();
                                        });
                                        // After a reply the shared cd overlay drains from full to
                                        // empty, over 0.55 seconds for items whose config Shape is
                                        // "2" and 5.5 seconds for all others, then hides.
                                        if (extendOfConfig.GetConfigById<PlanTable.Item>(item.ItemId)
                                                .Shape == "2")
                                        {
                                            slot.Show(item);
                                            cd.gameObject.SetActive(true);
                                            cd.fillAmount = 1f;
                                            DOTweenModuleUI.DOFillAmount(cd, 0f, 0.55f)
                                                .OnComplete(() =>
                                                {
                                                    cd.gameObject.SetActive(false);
                                                });
                                        }
                                        else
                                        {
                                            cd.gameObject.SetActive(true);
                                            cd.fillAmount = 1f;
                                            DOTweenModuleUI.DOFillAmount(cd, 0f, 5.5f)
                                                .OnComplete(() =>
                                                {
                                                    cd.gameObject.SetActive(false);
                                                });
                                        }
                                    },true);
                            });
                        });
                }
            }
        };
        // The list is built once now and again whenever DrugChange fires.
        drugInvoke.Add(func);
        EventManager.Add(EventManager.EType.DrugChange, () =>
        {
            foreach (var action in drugInvoke)
            {
                action?.Invoke();
            }
        });
        foreach (var action in drugInvoke)
        {
            action?.Invoke();
        }

        // Registers the repeating task that calls BattleUpdate, which consumes the queues the
        // network handlers fill.
        UIManager.NewRoundTask(20, (a) =>
        {
            BattleUpdate();
        });
    }

    public void RemoveBattleByUid(long uid)
    {
        RoleMap.Remove(uid);
    }

    /// <summary>
    /// The x and y parameters here hide the static grid counts; the result is startPoint plus x and
    /// y cell steps.
    /// </summary>
    public Vector3 GetPostionByXY(int x, int y)
    {
        return startPoint + new Vector2(gapSize.x * x, gapSize.y * y);
    }

    public Vector3 GetPostionByXY(Vector2 p)
    {
        // The float grid position is truncated by the int casts, so (2.9, 3.1) maps to cell (2,3).
        return GetPostionByXY((int)p.x, (int)p.y);
    }

    public Game.Role FindRoleInMap(long uid)
    {
        return RoleMap.GetValue(uid);
    }

    public void RangeAllRole(Func<Game.Role, bool> func)
    {
        // Iterates a copy of the values so the callback can add or remove roles; returning false
        // from the callback stops the walk early.
        foreach (var role in new List<Game.Role>(RoleMap.Values))
        {
            if (!func(role))
            {
                return;
            }
        }
    }


    /// <summary>
    /// 清除全部怪物
    /// </summary>
    public void ClearAllMon(bool all = false)
    {
        // Pending rounds are drained first and only their dead-role lists applied, so drops due to
        // the player are credited before the queue is cleared.
        while (battleDataQueue.Count > 0)
        {
            var item = battleDataQueue.Dequeue();
            if (item.DeadRoles.Count > 0)
            {
                BattleRoleDead(item.DeadRoles);
            }
        }

        this.battleDataQueue.Clear();
        this.recoverQueue.Clear();
        // In the main battle the player's own role is kept unless all is true; in other battle
        // types every role is removed.
        foreach (var role in new List<Game.Role>(RoleMap.Values))
        {
            if (tp == BattleType.MainBattle)
            {
                if (role.RoleUid() != ServerData.GetRoleUid() || all)
                {
                    role.Dead(true);
                }
            }
            else
            {
                role.Dead(true);
            }
        }

        // Resetting firstEnter means the next spawn batch is placed without teleport effects, as
        // on a fresh entry.
        this.firstEnter = true;
        this.lastAutoUid = 0;
        this.lastSelectRole = null;
    }


    private void BattleUpdate()
    {
        // At most one round and one recover notice are taken per call, so a backlog is played back
        // over several ticks instead of all at once.
        if (battleDataQueue.Count > 0)
        {
            ReadBattleDataNotify(battleDataQueue.Dequeue());
        }

        if (recoverQueue.Count > 0)
        {
            var notify = recoverQueue.Dequeue();
            foreach (var data in notify.MsgList)
            {
                // Recover entries for roles not on the map are ignored.
                var role = RoleMap.GetValue(data.Uid);

                if (role != null)
                {
                    role.TakeCure(data.Hp, data.CurHp);
                    role.AddMp(data.Mp, data.CurMp);
                    role.FlashRoleStateBar();
                }
            }
        }
    }

    private void DropFunc(List<Item> dropList)
    {
        // Items are applied to ServerData first; the chat lines below are shown only when
        // OptionPage.itemDropText is on.
        ServerData.ReadItemChange(dropList);
        if (OptionPage.itemDropText)
        {
            foreach (var drop in dropList)
            {
                // The experience item is shown as a green experience line; others get a
                // star-coloured name with a count suffix only above one, for example Count 3 gives
                // " * 3".
                if (drop.ItemId == ServerData.gameExpId)
                {
                    ChatPageBattle.AddSystemMsg($"<color=green>经验增加 {drop.Count}</color>");
                }
                else
                {
                    var item1 = extendOfConfig.GetConfigById<PlanTable.Item>(
                        drop.ItemId);

                    if (item1 != null)
                    {
                        ChatPageBattle.AddSystemMsg(
                            $"<color={Extend.StarColorText(drop.Star)}>" +
                            $"{item1.Name}{(drop.Count > 1 ? $" * {drop.Count}" : "")} 被发现</color>");
                    }
                }
            }

            EventManager.Invoke("系统消息");
        }
    }

    /// <summary>
    /// A round is applied in a fixed order: spawns, deaths, each attacker's action, then movement,
    /// so damage and movement only find roles that are still on the map.
    /// </summary>
    private void ReadBattleDataNotify(BattleRoundData data)
    {
        if (data.RoleList.Count > 0)
        {
            AddBattleRole(data.RoleList);
        }

        if (data.DeadRoles.Count > 0)
        {
            BattleRoleDead(data.DeadRoles);
        }

        var length = data.ListOfDmg.Count;
        for (int i = 0; i < length; i++)
        {
            var item = data.ListOfDmg[i];
            var self = RoleMap.GetValue(item.Attacker);

            if (self == null)
            {
                continue;
            }

            // A buff-damage entry replaces a normal skill action for that attacker: its effect,
            // deaths and bar refresh are applied and the rest is skipped.
            if (item.BuffDmg != null)
            {
                self.BuffEffect(item.BuffDmg);
                BattleRoleDead(item.BuffDmg.DeadRole);
                self.FlashRoleStateBar();
                continue;
            }

            // An unknown skill id falls back to the config for skill 1; skill 1 is not announced
            // with a magenta flying name.
            var skill = extendOfConfig
                            .GetConfigById<PlanTable.Magic>(item.UseSkill)
                        ?? extendOfConfig.GetConfigById<PlanTable.Magic>(1);

            self.FlashMaxHp(item.MaxHp);
            if (skill.Id != 1)
            {
                self.FlyText(skill.MagName, Color.magenta);
            }

            foreach (var cure in item.SelfCure)
            {
                self.TakeCure(cure);
            }

            self.CostMp(item.CostMp, item.AttackerMp);
            self.FlashRoleStateBar();
            // Hits are applied only inside this callback, which SkillCastEffect invokes after the
            // cast animation or at once when there is none.
            SkillCastEffect(skill, self.transform.localPosition, () =>
            {
                self.PlaySkillSound(item.UseSkill);
                var castRole = self.transform.localPosition;
                var first = false;
                var targetCount = item.TargetDmg.Count;
                for (int j = 0; j < targetCount; j++)
                {
                    var targetDmg = item.TargetDmg[j];
                    var target = RoleMap.GetValue(targetDmg.Uid);
                    if (target == null)
                    {
                        continue;
                    }

                    // The first target found on the map becomes the centre of the area effect; if
                    // none is found, the area effect is centred on the attacker.
                    if (!first)
                    {
                        first = true;
                        castRole = target.transform.localPosition;
                    }

                    // A skill with a flying effect sends a projectile and applies the hit on
                    // arrival; without one, a skill with a cast effect hits at once, and a skill
                    // with neither moves the attacker to the target before the hit.
                    if (skill.FlyEffect.IsNullOrEmpty())
                    {
                        if (skill.Atfirst.IsNullOrEmpty())
                        {
                            self.MoveToTarget(target, () =>
                            {
                                //伤害数值显示
                                BattleRoleGetHit(skill, target, targetDmg);
                            });
                        }
                        else
                        {
                            BattleRoleGetHit(skill, target, targetDmg);
                        }
                    }
                    else
                    {
                        SkillFlyEffect(skill, self.transform.localPosition,
                            target.transform.localPosition, () =>
                            {
                                //伤害数值显示
                                BattleRoleGetHit(skill, target, targetDmg);
                            });
                    }
                }

                SkillCastRangeEffect(skill, castRole);
            });
        }

        // Movement entries for uids not on the map are skipped.
        foreach (var cell in data.RoleMoving)
        {
            var role = RoleMap.GetValue(cell.Key);
            if (role == null)
            {
                continue;
            }

            var pos = cell.Value;
            role.MakeMoving(pos);
        }
    }

    private void BattleRoleGetHit(PlanTable.Magic skill, Game.Role target,
        BattleDamage targetDmgVal)
    {
        SkillHitEffect(skill, target.transform.localPosition);
        // A zero Cure value applies damage unless the skill's EffectType is 5, which goes through
        // TakeCure instead; any non-zero Cure is always applied as healing.
        if (targetDmgVal.Cure == 0)
        {
            if (skill.EffectType != 5)
            {
                target.TakeDmg(targetDmgVal.Dmg, targetDmgVal.Critical,
                    targetDmgVal.HpCur);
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
        BattleRoleDead(targetDmgVal.DeadRole);
    }

    /// <summary>
    /// Entries with RoleUid 0 carry only drops; drops are credited in the main battle always, and
    /// in instance battles only when Belong is the player's uid.
    /// </summary>
    private void BattleRoleDead(List<BattleRoleDead> deadRoles)
    {
        var length = deadRoles.Count;
        for (int index = 0; index < length; index++)
        {
            var d = deadRoles[index];
            if (d.RoleUid == 0)
            {
                if ((d.Belong == ServerData.GetRoleUid() &&
                     tp == BattleType.InstanceBattle) ||
                    tp == BattleType.MainBattle)
                {
                    DropFunc(d.ItemList);
                }

                continue;
            }

            var role = RoleMap.GetValue(d.RoleUid);
            if (role == null)
            {
                continue;
            }

            // If the dead role matches lastAutoUid, that uid and the selection are cleared.
            if (lastAutoUid == d.RoleUid)
            {
                lastAutoUid = 0;
                lastSelectRole = null;
            }

            // The role leaves RoleMap before Dead is called, so later lookups in the same round
            // skip it.
            RoleMap.Remove(d.RoleUid);

            if ((d.Belong == ServerData.GetRoleUid() &&
                 tp == BattleType.InstanceBattle) ||
                tp == BattleType.MainBattle)
            {
                DropFunc(d.ItemList);
            }

            role.Dead(d.RemoveDead);

            // The player's own death shows a five unit revive bar in the main battle and an alert
            // to leave in instance battles.
            if (d.RoleUid == ServerData.GetRoleUid())
            {
                if (tp == BattleType.MainBattle)
                {
                    roleBar.Show(5, null, "角色复生");
                }
                else if (tp == BattleType.InstanceBattle)
                {
                    ExtentOfTips.Alert("角色死亡，请退出副本");
                }
            }
        }
    }

    public void AddBattleRole(IEnumerable<SpawnRole> roles)
    {
        // The first pass records the player's camp from the batch, if the player is in it, before
        // any role is set up.
        foreach (var role in roles)
        {
            if (role.Uid == ServerData.GetRoleUid())
            {
                mainRoleCamp = role.CampType;
                break;
            }
        }

        foreach (var role in roles)
        {
            if (role.Uid == ServerData.GetRoleUid())
            {
                roleBar?.DOKill(true);
            }

            // A uid already on the map is reinitialised and moved in place instead of spawning a
            // second token.
            var cell = RoleMap.GetValue(role.Uid);
            if (cell != null)
            {
                cell.InitHUD(role, this);
                cell.transform.localPosition = GetPostionByXY(
                    role.Location.Convert()
                );
            }
            else
            {
                RoleMap.Add(role.Uid, MakeBattleRole(role, firstEnter));
            }
        }

        // After the first batch, later spawns of person-kind roles outside the main battle play
        // the teleport effect.
        firstEnter = false;
    }

    private Game.Role MakeBattleRole(SpawnRole roleInfo, bool first)
    {
        var obj = GetFromRolePool().GetComponent<Game.Role>();
        obj.transform.localPosition = GetPostionByXY(
            roleInfo.Location.Convert()
        );
        obj.InitHUD(roleInfo, this);
        if (!first)
        {
            // Teleport effects appear only for person-kind roles and never in the main battle.
            if (tp != BattleType.MainBattle &&
                roleInfo.BattleKind.RoleKind == RoleKind.RoleTypePerson)
            {
                SkillHitEffect("瞬息移动", obj.transform.localPosition);
            }
        }

        return obj;
    }

    public void SkillHitEffect(PlanTable.Magic skill, Vector3 target)
    {
        // All effect methods return early when skill effects are off in OptionPage, the path is
        // empty or the battle is muted; loaded frames play once and the node goes back to the
        // pool.
        if (!OptionPage.skillEffect || skill == null || skill.HitEffect.IsNullOrEmpty() || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + skill.HitEffect, new Action<Sprite[]>((list) =>
        {
            var node = getEffectImg();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>()
                .SetClips(list, animationSpeed)
                .setNativeSize()
                .OnComplete(() => { putInEffectPool(node); });
        }));
    }

    public void SkillHitEffect(string effectPath, Vector3 target)
    {
        if (!OptionPage.skillEffect || effectPath.IsNullOrEmpty() || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + effectPath, new Action<Sprite[]>((list) =>
        {
            var node = getEffectImg();
            node.localPosition = target;
            node.GetComponent<SrcAnimator>()
                .SetClips(list, animationSpeed)
                .setNativeSize()
                .OnComplete(() => { putInEffectPool(node); });
        }));
    }

    public void SkillCastEffect(PlanTable.Magic skill, Vector3 castRole,
        Action endAction)
    {
        // endAction must run on every path, because ReadBattleDataNotify applies its hits inside
        // it; skipping it would leave damage unshown.
        if (!OptionPage.skillEffect || skill == null || skill.Atfirst.IsNullOrEmpty() || mute)
        {
            endAction.Invoke();
            return;
        }

        // When LoadAtlas returns null, the callback is treated as not coming and endAction runs at
        // once.
        if (
            ResourcesLoader.LoadAtlas("skill_p/" + skill.Atfirst, new Action<Sprite[]>((list) =>
            {
                var node = getEffectImg();
                node.localPosition = castRole;
                node.GetComponent<SrcAnimator>()
                    .SetClips(list, animationSpeed)
                    .setNativeSize()
                    .OnComplete(() =>
                    {
                        putInEffectPool(node);
                        endAction.Invoke();
                    });
            })) == null)
        {
            endAction.Invoke();
        }
    }

    public void SkillBuffEffect(PlanTable.Buff buff, int time, Game.Role role)
    {
        if (buff == null || buff.effectId.IsNullOrEmpty() || mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + buff.effectId, new Action<Sprite[]>((list) =>
        {
            var node = getEffectImg();
            node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed / 2).setNativeSize();
            // The buff effect lasts time milliseconds (1500 gives 1.5 seconds) and follows the
            // role each update.
            Tween animation = node.WaitForSeconds(time / 1000f).OnUpdate(() =>
            {
                node.localPosition = role.transform.localPosition;
            }).OnComplete(() =>
            {
                putInEffectPool(node);
            });
            // When the role dies the tween is killed with completion, which fires OnComplete and
            // returns the node to the pool.
            role.deadInvoker.Add(() => { animation?.Kill(true); });
        }));
    }

    public void SkillCastRangeEffect(PlanTable.Magic skill, Vector3 center)
    {
        if (!OptionPage.skillEffect || skill == null || skill.CastRangeEffect.IsNullOrEmpty() ||
            mute)
        {
            return;
        }

        ResourcesLoader.LoadAtlas("skill_p/" + skill.CastRangeEffect, new Action<Sprite[]>((list) =>
        {
            var node = getEffectImg();
            node.localPosition = center;
            node.GetComponent<SrcAnimator>()
                .SetClips(list, animationSpeed)
                .setNativeSize(3)
                .OnComplete(() => { putInEffectPool(node); });
        }));
    }

    public void SkillFlyEffect(PlanTable.Magic skill, Vector3 start, Vector3 end,
        Action endAction)
    {
        // As in SkillCastEffect, endAction runs on every path so the hit is always applied.
        if (!OptionPage.skillEffect || skill == null || skill.FlyEffect.IsNullOrEmpty() || mute)
        {
            endAction?.Invoke();
            return;
        }

        if (
            ResourcesLoader.LoadAtlas("skill_p/" + skill.FlyEffect, new Action<Sprite[]>((list) =>
            {
                var node = getEffectImg();
                node.localPosition = start;
                // The projectile flies from start to end in 0.1 seconds; the node is pooled and
                // the hit applied when it lands.
                node.DOLocalMove(end, 0.1f)
                    .OnComplete(() =>
                    {
                        putInEffectPool(node);
                        endAction?.Invoke();
                    });

                node.GetComponent<SrcAnimator>().SetClips(list, animationSpeed)
                    .setNativeSize();
            })) == null)
        {
            endAction?.Invoke();
        }
    }
}
