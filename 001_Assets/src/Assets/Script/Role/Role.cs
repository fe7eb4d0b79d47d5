/*
 * Drives one battle unit's on-screen display. InitHUD must run first: it caches the child widgets
 * once, stores the battle manager, and lets InitBattleState fill in the name, colours, wing
 * animation and click-to-target handling from the server's SpawnRole. Later server events arrive
 * through the damage, cure, mana, buff and movement methods. These write current values into
 * roleNetBean and spawn floating text and sounds through the manager, and FlashRoleStateBar
 * redraws the bars from that data. Dead unregisters the unit, plays its exit and returns the
 * object to the manager's pool, then runs and clears deadInvoker.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Color = UnityEngine.Color;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using LogicSer;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using PlanTable;
using Buff = LogicSer.Buff;

namespace Game
{
    public class Role : MonoBehaviour
    {
        /// <summary>
        /// Dead runs these callbacks once and then clears them, so each registration fires for one
        /// death only.
        /// </summary>
        public List<UnityAction> deadInvoker = new List<UnityAction>();
        /// <summary>
        /// Names the battle type whose player HP and MP are mirrored to TopUI; FlashRoleStateBar
        /// compares it with the manager's type.
        /// </summary>
        public static BattleType activeType = BattleType.MainBattle;
        private Battle.BattleFunctionInterface manager;
        private Image hpBar;
        private Image mpBar;
        private Image bgImg;

        private SrcAnimator wingImg;
        private Text roleName;
        private Text hpValText;
        private Text guildName;

        /// <summary>
        /// Cached from the SpawnRole; Dead unregisters with it and then resets it to 0, which
        /// RoleUid returns afterwards.
        /// </summary>
        private long battleRoleUid;
        /// <summary>
        /// Guards initAll so the Find lookups run only once per object, even when a pooled object
        /// gets InitHUD again.
        /// </summary>
        private bool load_;
        /// <summary>
        /// lastColor and lastRoleColor hold the colours saved by SetSelect and SetBossBelong
        /// respectively, so each highlight restores from its own copy.
        /// </summary>
        private Color lastColor;
        private Color lastRoleColor;
        private static Color mainRoleColor = Utils.HexToColor("EA5520ff");
        private static Color publicColor = Utils.HexToColor("1C96D4ff");
        /// <summary>
        /// Server data for this unit: the event methods store current HP and MP here, and
        /// FlashRoleStateBar reads them back.
        /// </summary>
        public SpawnRole roleNetBean;
        private static Vector3 punchScaleSize = Vector3.one * 0.3f;
        /// <summary>
        /// The running punch tween, which TakeDmg kills with completion before starting a new one.
        /// </summary>
        private Tween shakeTween;

        private void initAll()
        {
            if (load_)
            {
                return;
            }

            load_ = true;
            roleName = Utils.Find<Text>(transform, "roleName");
            hpBar = Utils.Find<Image>(transform, "hp/bar");
            mpBar = Utils.Find<Image>(transform, "mp/bar");
            hpValText = Utils.Find<Text>(transform, "hp/Text");
            wingImg = Utils.Find<SrcAnimator>(transform, "wing");
            bgImg = Utils.Find<Image>(transform, "bg");
            guildName = Utils.Find<Text>(transform, "guild");
        }

        /// <summary>
        /// Select and deselect must be paired: the colour restored is whatever bgImg showed at the
        /// last SetSelect(true).
        /// </summary>
        public void SetSelect(bool set)
        {
            if (set)
            {
                lastColor = bgImg.color;
                bgImg.color = Color.green;
            }
            else
            {
                bgImg.color = lastColor;
            }
        }

        /// <summary>
        /// Same save-and-restore pattern as SetSelect, but it keeps a separate saved colour.
        /// </summary>
        public void SetBossBelong(bool set)
        {
            if (set)
            {
                lastRoleColor = bgImg.color;
                bgImg.color = Color.magenta;
            }
            else
            {
                bgImg.color = lastRoleColor;
            }
        }

        /// <summary>
        /// A null role returns at once, leaving the widgets as a previous use left them.
        /// </summary>
        void InitBattleState(SpawnRole role)
        {
            if (role == null)
            {
                return;
            }

            battleRoleUid = role.Uid;
            roleNetBean = role;
            var info = role.BattleKind;
            // Clears click handlers left by an earlier use of this pooled object before a new one
            // may be added.
            UtilsExtend.EventCancel(transform);
            guildName.text = "";
            var mapCnf = manager.GetMapCnf();

            // Click-to-target is offered only in instance battles on PK maps, and only for units
            // other than the player whose CampType differs from the player's guild id.
            if (manager.Tp() == BattleType.InstanceBattle && mapCnf.PK && role.Uid != ServerData.GetRoleUid() && ServerData.GetRoleData().GuildId != (int) role.CampType)
            {
                UtilsExtend.OnEvent(transform, EventTriggerType.PointerClick, (BaseEventData _) =>
                {
                    // With PkPunish set, a confirmation dialog comes before the request; in both
                    // branches the unit becomes the selected role only after the server answers
                    // SelectTarget.
                    if (mapCnf.PkPunish)
                    {
                        ExtentOfTips.Confirm("确定攻击" + info.RoleName + "吗？", () =>
                        {
                            LogicService.GetInstance().net.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, req => { req.TargetUid = role.Uid; }, res =>
                            {
                                manager.SetSelectRole(this);
                            });
                        });
                    }
                    else
                    {
                        LogicService.GetInstance().net.SendAndListen<ReqSelectTarget, ResSelectTarget>(MsgId.SelectTarget, req => { req.TargetUid = role.Uid; }, res =>
                        {
                            manager.SetSelectRole(this);
                            ExtentOfTips.Fly("目标选取成功");
                        });
                    }
                });
            }

            wingImg.gameObject.SetActive(false);

            // Monsters take their background colour from the configured level via StarColor, start
            // loading their configured sound, and show any summoner's name in green.
            if (info.RoleKind == RoleKind.RoleTypeMonster)
            {
                var cnf = ConfigManager.GetConfigById<Monster>(info.MonId);

                if (cnf != null)
                {
                    bgImg.color = Extend.StarColor(cnf.MonLevel);

                    ResourcesLoader.GetSound("mon/" + cnf.MoSound, (AudioClip clip) => { PlaySound(clip); });
                    SetRoleName(UtilsExtend.replaceAllDigt(cnf.Name), bgImg.color);
                    guildName.text = string.IsNullOrEmpty(info.SummonPersonName) ? "" : "<color=green>" + info.SummonPersonName + "</color>";
                }
                else
                {
                    // Without a config entry, a server-supplied name is shown in magenta with
                    // StarColor(5); with no name either, a gray placeholder is used.
                    if (string.IsNullOrEmpty(role.BattleKind.RoleName))
                    {
                        SetRoleName("未知怪物", Color.gray);
                    }
                    else
                    {
                        bgImg.color = Extend.StarColor(5);
                        SetRoleName(UtilsExtend.ColorText(role.BattleKind.RoleName, "magenta"), bgImg.color);
                    }
                }
            }

            if (info.RoleKind == RoleKind.RoleTypePerson)
            {
                guildName.text = info.GuildName;

                if (!string.IsNullOrEmpty(info.Fashion))
                {
                    wingImg.gameObject.SetActive(true);
                    wingImg.SetClips(ResourcesLoader.LoadAll<Sprite>("common/role/" + info.Fashion), 10).setNativeSize(1);
                }

                bgImg.gameObject.SetActive(true);

                if (role.Uid == ServerData.GetRoleUid()) //玩家本人颜色
                {
                    bgImg.color = mainRoleColor;
                }
                else
                {
                    // Other players default to publicColor. In instance battles on maps of Kind 1
                    // or 3 they turn yellow when they share the player's guild id and red
                    // otherwise, which includes the case where the player has no guild name.
                    var data = ServerData.GetRoleData();
                    bgImg.color = publicColor;

                    if (manager.Tp() == BattleType.InstanceBattle && mapCnf != null)
                    {
                        if (mapCnf.Kind == 1 || mapCnf.Kind == 3)
                        {
                            if (data.GuildName != null)
                            {
                                bgImg.color = data.GuildId == info.GuildId ? Color.yellow : Color.red;
                            }
                            else
                            {
                                bgImg.color = Color.red;
                            }
                        }
                    }
                }

                // The Red flag overrides whatever colour was chosen above.
                if (info.Red)
                {
                    bgImg.color = Color.red;
                }

                // Clones show their Belong name with a fixed second line in green, instead of
                // their own name.
                if (info.CloneRole)
                {
                    SetRoleName(role.BattleKind.Belong + "\n分身", Color.green);
                }
                else
                {
                    if (string.IsNullOrEmpty(info.Belong))
                        SetRoleName(info.RoleName ?? "", role.Uid == ServerData.GetRoleUid() ? mainRoleColor : Color.white);
                    else
                        SetRoleName(info.RoleName + "\n" + UtilsExtend.ColorText(info.Belong, "green"),
                            role.Uid == ServerData.GetRoleUid() ? mainRoleColor : Color.white);
                }
            }

            // Draws raw values first; FlashRoleStateBar then redraws from roleNetBean, may switch
            // to percentages, and updates TopUI for the player.
            ShowState(role.Hp, role.MaxHp, role.Mp, role.MaxMp);
            FlashRoleStateBar();
        }

        public void Dead(bool isLeaveMap)
        {
            // The manager drops this uid before any exit effect plays.
            manager.RemoveBattleByUid(battleRoleUid);
            // Leaving the map pools the object at once, with a teleport sound and effect for
            // persons. Dying instead tweens to red over 0.1s, hides the object, then resets the
            // background to gray and pools it via UIManager.NewTask(1000).
            if (isLeaveMap)
            {
                if (roleNetBean != null)
                {
                    if (roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypePerson)
                    {
                        ResourcesLoader.GetSound("传送地图", (AudioClip clip) => { PlaySound(clip); });
                        manager.SkillHitEffect("瞬息移动", transform.localPosition);
                    }
                }

                manager.PutInRolePool(this);
            }
            else
            {
                bgImg.DOColor(Color.red, 0.1f).OnComplete(() =>
                {
                    gameObject.SetActive(false);
                    UIManager.NewTask(1000, () =>
                    {
                        bgImg.color = Color.gray;
                        manager.PutInRolePool(this);
                    });
                });
                
                if (roleNetBean != null)
                {
                    if (roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypePerson)
                    {
                        PlaySound(ResourcesLoader.GetSound("杀别人"));
                    }
                }
            }

            // In the main battle, when the player's own unit dies, every unit of another camp is
            // restored to full HP and redrawn.
            if (manager.Tp() == BattleType.MainBattle)
            {
                if (roleNetBean == null)
                {
                    return;
                }

                if (battleRoleUid == ServerData.GetRoleUid())
                {
                    manager.RangeAllRole(role =>
                    {
                        if (role.roleNetBean.CampType != roleNetBean.CampType)
                        {
                            role.roleNetBean.Hp = role.roleNetBean.MaxHp;
                            role.FlashRoleStateBar();
                        }

                        return true;
                    });
                }

                var info = roleNetBean.BattleKind;
                // A main-line boss killed, not merely leaving the map, raises UnlockMap to the
                // current MapId when lower; for example, UnlockMap 3 on MapId 5 becomes 5.
                if (info != null && info.MainLineBoss && !isLeaveMap)
                {
                    var self = ServerData.GetRoleData();
                    if (self.UnlockMap < self.MapId)
                    {
                        self.UnlockMap = self.MapId;
                    }
                }
            }

            // Reset only after the checks above, which still compare the old uid.
            battleRoleUid = 0;

            foreach (var call in deadInvoker)
            {
                call?.Invoke();
            }

            deadInvoker.Clear();
        }

        public long RoleUid()
        {
            return battleRoleUid;
        }

        /// <summary>
        /// Returns 0 when no server data has been set.
        /// </summary>
        public int RoleGuild()
        {
            if (roleNetBean == null)
            {
                return 0;
            }

            return roleNetBean.BattleKind.GuildId;
        }

        /// <summary>
        /// The HP text shows the raw hp argument while the bar shows hp/hpMax. When mpMax is 0 or
        /// less, the MP bar's parent is hidden and no division happens.
        /// </summary>
        public void ShowState(int hp, int hpMax, int mp, int mpMax)
        {
            float hpPer = hp / (float)hpMax;
            hpValText.text = hp.ToString();
            hpBar.fillAmount = hpPer;

            if (mpMax > 0)
            {
                mpBar.transform.parent.gameObject.SetActive(true);
                float mpPer = mp / (float)mpMax;
                mpBar.fillAmount = mpPer;
            }
            else
            {
                mpBar.transform.parent.gameObject.SetActive(false);
            }
        }

        public void SetRoleName(string roleName, Color color)
        {
            this.roleName.text = roleName;
            this.roleName.color = color;
        }

        /// <summary>
        /// Widgets must be cached and the manager set before InitBattleState, which uses both.
        /// </summary>
        public void InitHUD(SpawnRole role, Battle.BattleFunctionInterface m)
        {
            initAll();

            manager = m;

            this.InitBattleState(role);
        }

        public void FlashRoleStateBar()
        {
            if (roleNetBean != null)
            {
                // On maps of Kind 4, the bars and the text show integer percentages: Hp 450 of
                // MaxHp 600 gives 75, shown as 75 of 100. A zero maximum gives 0.
                if (manager.GetMapCnf()?.Kind == 4)
                {
                    int mpPer = 0;
                    int hpPer = 0;
                    if (roleNetBean.MaxHp != 0)
                    {
                        hpPer = (roleNetBean.Hp * 100) / roleNetBean.MaxHp;
                    }

                    if (roleNetBean.MaxMp != 0)
                    {
                        mpPer = (roleNetBean.Mp * 100) / roleNetBean.MaxMp;
                    }

                    ShowState(hpPer, 100, mpPer, 100);
                }else
                {
                    ShowState(roleNetBean.Hp, roleNetBean.MaxHp, roleNetBean.Mp, roleNetBean.MaxMp);
                }
               
            }


            // Only the player's own unit, and only in the battle type named by activeType, feeds
            // TopUI.
            if (roleNetBean != null && roleNetBean.Uid == ServerData.GetRoleUid() && activeType == manager.Tp())
            {
                TopUI.instance?.SetHpMp(roleNetBean.Hp, roleNetBean.MaxHp, roleNetBean.Mp, roleNetBean.MaxMp);
            }
        }

        /// <summary>
        /// Only stores the value; the bars change on the next FlashRoleStateBar.
        /// </summary>
        public void FlashMaxHp(int maxHp)
        {
            if (roleNetBean == null)
            {
                return;
            }

            roleNetBean.MaxHp = maxHp;
        }

        public void TakeDmg(int dmg, bool criticl, int curHp)
        {
            // AudioMute gates this punch as well as the sounds, the floating text and the tweened
            // movement elsewhere in this class.
            if (!manager.AudioMute())
            {
                shakeTween?.Kill(true);

                shakeTween = transform.DOPunchScale(punchScaleSize, .02f, 10).OnComplete(() =>
                {
                    transform.localScale = Vector3.one;
                    shakeTween = null;
                });
            }

            // The hit sound comes from the monster's config; a null roleNetBean passes this check
            // but gets no config, so no sound plays.
            if (roleNetBean == null || roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeMonster)
            {
                var cnf = roleNetBean == null ? null : extendOfConfig.GetConfigById<PlanTable.Monster>(roleNetBean.BattleKind.MonId);
                if (cnf != null)
                {
                    ResourcesLoader.GetSound("mon/" + cnf.DcSound, (AudioClip clip) => { PlaySound(clip); });
                }
            }


            // The text uses dmg, while HP is set to the server's curHp rather than computed from
            // dmg; the bars are not redrawn here.
            DmgTextFloat(dmg, criticl);
            if (roleNetBean != null)
            {
                roleNetBean.Hp = curHp;
            }
        }

        /// <summary>
        /// Skips inactive objects and muted managers; otherwise plays on an audio source taken from
        /// UIManager at a fixed volume of 0.3.
        /// </summary>
        private void PlaySound(AudioClip clip)
        {
            if (!gameObject.activeInHierarchy || manager.AudioMute())
            {
                return;
            }

            var source = UIManager.GetInstance().GetAudioSource();
            source.clip = clip;
            source.volume = 0.3f;
            source.Play();
        }

        /// <summary>
        /// Stores the server's HP, then shows green text; a cure of 0 shows nothing.
        /// </summary>
        public void TakeCure(int cure, int curHp)
        {
            if (roleNetBean != null)
            {
                roleNetBean.Hp = curHp;
            }

            this.TakeCure(cure);
        }

        public void TakeCure(int cure)
        {
            if (cure != 0)
                this.FlyText("+" + cure, Color.green);
        }

        /// <summary>
        /// Stores the values only; nothing is redrawn.
        /// </summary>
        public void FlashRoleState(int hp, int mp)
        {
            if (roleNetBean != null)
            {
                roleNetBean.Mp = mp;
                roleNetBean.Hp = hp;
            }
        }

        /// <summary>
        /// The current MP is stored even when mp is 0, but the blue text appears only for nonzero
        /// amounts; AddMp does the same with a plus sign.
        /// </summary>
        public void CostMp(int mp, int curmp)
        {
            if (roleNetBean != null)
            {
                roleNetBean.Mp = curmp;
            }

            if (mp == 0)
            {
                return;
            }

            this.FlyText("-" + mp, Color.blue);
        }

        public void AddMp(int mp, int curmp)
        {
            if (roleNetBean != null)
            {
                roleNetBean.Mp = curmp;
            }

            if (mp == 0)
            {
                return;
            }

            this.FlyText("+" + mp, Color.blue);
        }

        public void PlaySkillSound(int skillId)
        {
            if (!gameObject.activeInHierarchy || manager.AudioMute())
            {
                return;
            }

            var skillCnf = extendOfConfig.GetConfigById<PlanTable.Magic>(skillId);
            if (skillId == 1) //普攻特殊处理
            {
                // For the special-cased id, monsters use their configured attack sound and fall
                // back to skill/12011 when no config is found; all other units use a shared sound.
                if (roleNetBean == null || roleNetBean != null && roleNetBean.BattleKind.RoleKind == RoleKind.RoleTypeMonster)
                {
                    var cnf = roleNetBean == null ? null : extendOfConfig.GetConfigById<PlanTable.Monster>(roleNetBean.BattleKind.MonId);
                    if (cnf == null)
                    {
                        ResourcesLoader.GetSound("skill/12011",
                            (AudioClip clip) => { PlaySound(clip); });
                        return;
                    }

                    ResourcesLoader.GetSound("mon/" + cnf.AtkSound,
                        (AudioClip clip) => { PlaySound(clip); });
                }
                else
                {
                    ResourcesLoader.GetSound("skill/普攻",
                        (AudioClip clip) => { PlaySound(clip); });
                }
            }
            else //非普通
            {
                // skillCnf is read only on this branch, so it must exist for any id other than 1;
                // the sound loads synchronously.
                if (!string.IsNullOrEmpty(skillCnf.Sound))
                {
                    PlaySound(ResourcesLoader.GetSound("skill/" + skillCnf.Sound));
                }
            }
        }

        /// <summary>
        /// Location is updated at once in both branches, so logic reading it sees the target cell
        /// before the 0.5s linear tween ends; muted managers snap instead.
        /// </summary>
        public void MakeMoving(Position position)
        {
            var worldPos = manager.GetPostionByXY(Extend.Convert(position));

            if (manager.AudioMute())
            {
                transform.localPosition = worldPos;
                roleNetBean.Location = position;
            }
            else
            {
                transform.DOLocalMove(worldPos, 0.5f).SetEase(Ease.Linear);
                roleNetBean.Location = position;
            }
        }

        /// <summary>
        /// A lunge: the unit moves 30 units from its logical cell toward the target in 0.1s, then
        /// calls afterCall and returns in 0.05s. Muted managers call afterCall at once with no
        /// motion.
        /// </summary>
        public void MoveToTarget(Role target, UnityAction afterCall)
        {
            if (manager.AudioMute())
            {
                afterCall.Invoke();
            }
            else
            {
                // The start point comes from roleNetBean.Location rather than transform, so the
                // unit returns to its logical cell even if a tween had moved it.
                Vector3 myPosition = manager.GetPostionByXY(roleNetBean.Location.X, roleNetBean.Location.Y);
                Vector3 targetPosition = target.transform.localPosition;
                var moveOffset = (targetPosition - myPosition).normalized * 30;
                Vector3 specPlace = myPosition + moveOffset;
                transform.DOLocalMove(specPlace, 0.1f).SetEase(Ease.Linear).OnComplete(() =>
                {
                    transform.DOLocalMove(myPosition, 0.05f);
                    afterCall.Invoke();
                });
            }
        }

        /// <summary>
        /// Zero damage shows a gray miss; criticals get a yellow line with a prefix, and other hits
        /// a red one.
        /// </summary>
        private void DmgTextFloat(int dmg, bool critcal)
        {
            if (dmg == 0)
            {
                this.FlyText("miss", Color.gray);
            }
            else
            {
                if (critcal)
                {
                    this.FlyText(string.Format("暴击 -{0}", dmg), Color.yellow);
                }
                else
                {
                    this.FlyText(string.Format("-{0}", dmg), Color.red);
                }
            }
        }

        /// <summary>
        /// One cyan line per buff, with empty text for buffs whose DmgPer is 0, then HP is set to
        /// the server's HpCur.
        /// </summary>
        public void BuffEffect(BattleDamage dmg)
        {
            foreach (var buff in dmg.EffectBuff)
            {
                this.FlyText(buff.DmgPer != 0 ? ("-" + buff.DmgPer) : "", Color.cyan);
            }

            if (roleNetBean != null)
            {
                roleNetBean.Hp = dmg.HpCur;
            }
        }

        /// <summary>
        /// Passes each buff's config and buff.Long, together with this role, to the manager for
        /// visuals.
        /// </summary>
        public void BuffEffectPlay(BattleDamage dmg)
        {
            UtilsExtend.Each(dmg.EffectBuff, (Buff buff) =>
            {
                var cnf = extendOfConfig.GetConfigById<PlanTable.Buff>(buff.Id);
                manager.SkillBuffEffect(cnf, buff.Long, this);
                return true;
            });
        }

        /// <summary>
        /// Skipped when damage text is off in the options or the manager is muted; otherwise the
        /// text object is borrowed from the manager and returned through PutHitText when the last
        /// tween ends.
        /// </summary>
        public void FlyText(string line, Color color)
        {
            if (!OptionPage.dmgText || manager.AudioMute())
            {
                return;
            }

            Text text = manager.GetHitText();
            text.text = line;
            text.color = color;
            Vector3 pos = transform.localPosition;
            text.transform.localPosition = pos;
            // Over one second, X drifts to an offset in -50..49, because int Random.Range excludes
            // its maximum. Y rises 20 in the first 0.2s, then drops to 0..49 below the start plus
            // 20. The text shakes for 0.2s and fades over the final 0.1s.
            float targetY = pos.y - UnityEngine.Random.Range(0, 50);
            float targetX = pos.x + (float)(-50 + UnityEngine.Random.Range(0, 100));
            float duration = 1f;
            text.transform.DOLocalMoveX(targetX, duration);
            text.DOFade(0.001f, 0.1f * duration).SetDelay(0.9f * duration);
            text.transform.DOShakeRotation(0.2f * duration, 90f, 10, 90, true);
            text.transform.DOLocalMoveY(pos.y + 20, 0.2f * duration).OnComplete(() =>
            {
                text.transform.DOLocalMoveY(targetY + 20, 0.8f * duration).OnComplete(() =>
                {
                    manager.PutHitText(text);
                });
            });
        }
    }
}
