/*
 * Builds the main play screen's side menu and the instance battle overlay. Awake fills the button
 * list in a fixed order. Most buttons open a named child of pageContent; the two instance entries
 * instead open the shared InstancePage with a different instanceType. lastPage tracks the open
 * subpage so only one is active at a time. setBtnEvent wires three toggles that set atkType, a
 * task that reads atkType to choose a target in the instance battle and ask the server to select
 * it, and a map-change handler that relabels and rebinds the extra map button.
 */
using System;
using Game;
using LitJson;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = System.Random;
using Vector3 = UnityEngine.Vector3;

public class GamePlay : MonoBehaviour
{
    private Transform btnGroup;
    private Transform pageContent;
    private Transform instanceBattlePage;
    public static long instanceExistTime = 0;
    /// <summary>
    /// Subpage currently shown inside pageContent; the next menu click hides it before showing its
    /// own page, so subpages never stack.
    /// </summary>
    private GameObject lastPage;
    /// <summary>
    /// Adds one menu button at the given index and returns the value to pass to the next call. The
    /// page is looked up once here, so pagePath must name an existing child of pageContent or setup
    /// fails.
    /// </summary>
    private int ToggleEvent(int index,string pagePath,string nameOfPage,UIManager.SystemType tp)
    {
        return btnGroup.ReloadViewListWithOldChild(index,child =>
        {
            Utils.Find<Text>(child,"Text").text = nameOfPage;
            var page = pageContent.Find(pagePath).gameObject;
            // SystemType.None means the page has no unlock requirement, so the click handler skips
            // the check.
            if(tp == UIManager.SystemType.None)
            {
                Utils.Btn(child,() =>
                {
                        pageContent.gameObject.SetActive(true);
                        lastPage?.SetActive(false);
                        lastPage = page;
                        page.SetActive(true);
                });
            }
            else
            {
                // The check is obtained once at setup and invoked on every click; a false result
                // leaves the current page as it is.
                var check = UIManager.GetInstance().CheckUnlockSystem(child, tp);
                Utils.Btn(child,() =>
                {
                    if(!check.Invoke())
                    {
                        return;
                    }
                    pageContent.gameObject.SetActive(true);
                    lastPage?.SetActive(false);
                    lastPage = page;
                    page.SetActive(true);
                });
            }
        });
    }
    private void Awake()
    {
        btnGroup = transform.Find("pageBg/btnGroup/Viewport/Content");
        pageContent = transform.Find("pageBg/pageContent");
        // Closing hides only the container and keeps lastPage, so the next button click still
        // hides the old subpage correctly.
        Utils.Btn(pageContent.Find("close"), () =>
        {
            pageContent.gameObject.SetActive(false);
        });
        InstancePage instancePageNode = Utils.Find<InstancePage>(pageContent,"instancePage");
        // index is threaded through every call below, so the call order here fixes the order of
        // the buttons in the list.
        int index = 0;
        index = ToggleEvent(index,"rewardPage","福利",UIManager.SystemType.None);
        index = ToggleEvent(index,"achieve","成就",UIManager.SystemType.Achievement);
        index = ToggleEvent(index,"tujian","图鉴",UIManager.SystemType.None);
        index = ToggleEvent(index,"equipCollection","收集",UIManager.SystemType.EquipCollection);
        index = ToggleEvent(index,"taskPage","任务",UIManager.SystemType.Task);
        index = ToggleEvent(index,"lotteryPage","抽奖",UIManager.SystemType.GoldPick);
        // The two instance entries share one InstancePage node and differ only in the instanceType
        // written before it is shown (0 here, 2 in the next entry).
        index = btnGroup.ReloadViewListWithOldChild(index,child =>
        {
            Utils.Find<Text>(child,"Text").text = "多人副本";
            var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.Instance, true);
            Utils.Btn(child, () =>
            {
                if(!check.Invoke())
                {
                    return;
                }
                pageContent.gameObject.SetActive(true);
                lastPage?.SetActive(false);
                lastPage = instancePageNode.gameObject;
                // Written before SetActive so the page already holds the new type when it becomes
                // active.
                instancePageNode.instanceType = 0;
                instancePageNode.gameObject.SetActive(true);
            });
        });
        index = btnGroup.ReloadViewListWithOldChild(index,child =>
        {
            Utils.Find<Text>(child,"Text").text = "挖矿";
            var check = UIManager.GetInstance().CheckUnlockSystem(child, UIManager.SystemType.Instance, true);
            Utils.Btn(child, () =>
            {
                if(!check.Invoke())
                {
                    return;
                }
                pageContent.gameObject.SetActive(true);
                lastPage?.SetActive(false);
                lastPage = instancePageNode.gameObject;
                instancePageNode.instanceType = 2;
                instancePageNode.gameObject.SetActive(true);
            });
        });
        index = ToggleEvent(index,"guild","行会",UIManager.SystemType.Guild);
        index = ToggleEvent(index,"worldBossBattle","世界BOSS",UIManager.SystemType.WorldBoss);
        index = ToggleEvent(index,"rebirth","转生",UIManager.SystemType.WorldBoss);
        index = ToggleEvent(index,"strengthen","强化",UIManager.SystemType.None);
        index = ToggleEvent(index,"practice","炼体",UIManager.SystemType.LianTi);
        index = ToggleEvent(index,"tower","苍穹塔",UIManager.SystemType.PaTa);
        index = ToggleEvent(index,"trade","交易所",UIManager.SystemType.Trade);
        index = ToggleEvent(index,"combine","十二珍品",UIManager.SystemType.None);
        // Cached for OpenBattlePage and the minimise button, which hide and show the overlay
        // without rebuilding it.
        instanceBattlePage = transform.Find("instanceBattlePage");
        // The battle view is bound to the instance battle type, the same type the targeting task
        // and map handler later query from BattleAreaManager.
        Utils.Find<BattleInstance>(transform,"instanceBattlePage/battle").InitState(LogicSer.BattleType.InstanceBattle);
        Utils.Btn(transform.Find("instanceBattlePage/min"),() =>
        {
            instanceBattlePage.gameObject.SetActive(false);
        });
        setBtnEvent();
    }
    /// <summary>
    /// Auto-target mode set by the toggles: 1 turns auto-targeting off, 2 targets red-named
    /// players, 3 targets players from other guilds.
    /// </summary>
    private int atkType = 1;
    private void setBtnEvent()
    {
        // Local lookup of the same child as the instanceBattlePage field; resetting its local
        // position centres the overlay under this object.
        Transform instanceBattlePage = transform.Find("instanceBattlePage");
        instanceBattlePage.localPosition = Vector3.zero;
        Transform btnList = instanceBattlePage.Find("btnList");
        // Toggles also fire with false when switched off; only the newly switched-on toggle
        // changes atkType.
        Utils.Find<Toggle>(btnList,"btn1").onValueChanged.AddListener(val =>
        {
            if(val)
            {
                atkType = 1;
            }
        });
        Utils.Find<Toggle>(btnList,"btn2").onValueChanged.AddListener(val =>
        {
            if(val)
            {
                atkType = 2;
                ExtentOfTips.Fly("开始自动选择红名玩家作为攻击目标");
            }
        });
        Utils.Find<Toggle>(btnList,"btn3").onValueChanged.AddListener(val =>
        {
            if(val)
            {
                atkType = 3;
                ExtentOfTips.Fly("开始自动选择非本行会作为攻击目标");
            }
        });
        // Auto-target pass handed to UIManager.NewRoundTask with 5000; each run sends at most one
        // select request and then returns.
        UIManager.NewRoundTask(5000,_ =>
        {
            BattleInstance battle = BattleAreaManager.GetBattle(LogicSer.BattleType.InstanceBattle); 
            // Nothing happens in mode 1, off PK maps, with no battle or map config, when a role is
            // already selected, or when the map is empty.
            if(atkType == 1 || battle == null || battle.curMapCnf == null || !battle.curMapCnf.PK || battle.lastSelectRole != null || battle.RoleMap.Count == 0)
            {
                return;
            }
            foreach(Role role in battle.RoleMap.Values)
            {
                var kind = role.roleNetBean.BattleKind;
                // Monsters and members of the player's own guild are never auto-targeted in either
                // mode.
                if (kind.RoleKind == LogicSer.RoleKind.RoleTypeMonster || kind.GuildId == ServerData.GetRoleData().GuildId)
                {
                    continue;
                }
                SocketTcp net = LogicService.GetInstance().net;
                // In mode 2 a non-red role falls through to the mode 3 check, which is false, so
                // the loop moves on. Example: roles [monster, guildmate, red player] gives one
                // request, for the red player.
                if(atkType == 2)
                {
                    if (kind.Red)
                    {
                        net.SendAndListen<LogicSer.ReqSelectTarget,LogicSer.ResSelectTarget>(
                            LogicSer.MsgId.SelectTarget, req =>
                            {
                                req.TargetUid = role.roleNetBean.Uid;
                            }, res =>
                            {
                                // Selection state changes only once the server replies: the old
                                // highlight is cleared and the new role is recorded, which makes
                                // later passes stop at the lastSelectRole check.
                                battle.lastSelectRole?.SetSelect(false);
                                role.SetSelect(true);
                                battle.lastSelectRole = role;
                                ExtentOfTips.Fly("已自动攻击"+kind.RoleName);
                            });
                        return;
                    }
                }
                // Mode 3 takes the first role that survived the monster and guild filter, whether
                // red or not.
                if(atkType == 3)
                { 
                    net.SendAndListen<LogicSer.ReqSelectTarget,LogicSer.ResSelectTarget>(
                        LogicSer.MsgId.SelectTarget, req =>
                        {
                            req.TargetUid = role.roleNetBean.Uid;
                        }, res =>
                        {
                            battle.lastSelectRole?.SetSelect(false);
                            role.SetSelect(true);
                            battle.lastSelectRole = role;
                            ExtentOfTips.Fly("已自动攻击  "+kind.RoleName);
                        });
                    return;
                }
            }
        });
        Transform thisInstanceHuangBtn = transform.Find("instanceBattlePage/huanggong");
        // Runs on every InstanceMapChange event; the button is hidden first so it shows only on
        // maps handled below.
        EventManager.Add(EventManager.EType.InstanceMapChange, () =>
        {
            thisInstanceHuangBtn.gameObject.SetActive(false);
            var battle = BattleAreaManager.GetBattle(LogicSer.BattleType.InstanceBattle);
            if(battle.curMapCnf == null)
            {
                return;
            }
            // Shows the map name followed by battle.index plus one, so index 0 is shown as number
            // 1.
            Utils.Find<Text>(transform, "instanceBattlePage/mapName").text = $"{battle.curMapCnf.Name}{battle.index+1}号";
             // Map Kind 4 is checked before GuildKind, so such a map always gets the
             // boss-ownership action even if it also has a GuildKind.
             if(battle.curMapCnf.Kind == 4)
            {
                Utils.Find<Text>(thisInstanceHuangBtn, "Text").text = "攻击归属";
                thisInstanceHuangBtn.gameObject.SetActive(true);
                Utils.Btn(thisInstanceHuangBtn, () =>
                {
                    // Comparing the stored owner with the player's uid skips the confirm dialog
                    // when the player already owns the boss.
                    if(battle.bossBelong == ServerData.GetRoleUid())
                    {
                        ExtentOfTips.Fly("BOSS已归属你了");
                        return;
                    }
                    ExtentOfTips.Confirm("是否强制BOSS归属？",() =>
                    {
                        // The owner must be present in the current map, since the selection
                        // highlight needs its Role object.
                        Game.Role target = battle.FindRoleInMap(battle.bossBelong);
                        if(target == null)
                        {
                            ExtentOfTips.Fly("目标不存在");
                            return;
                        }
                        LogicService.GetInstance().net.SendAndListen<LogicSer.ReqSelectTarget,LogicSer.ResSelectTarget>(
                            LogicSer.MsgId.SelectTarget, req =>
                            {
                                req.TargetUid = battle.bossBelong;
                            }, res =>
                            {
                                battle.lastSelectRole?.SetSelect(false);
                                target.SetSelect(true);
                                battle.lastSelectRole = target;
                                ExtentOfTips.Fly("目标选取成功");
                            });
                    });
                });
                return;
            }
            // GuildKind 2 and 1 each rebind the button to open a different overlay panel; any
            // other value leaves the button hidden.
            if(battle.curMapCnf.GuildKind == 2)
            {
                Utils.Find<Text>(thisInstanceHuangBtn, "Text").text = "沙城使者";
                thisInstanceHuangBtn.gameObject.SetActive(true);
                Utils.Btn(thisInstanceHuangBtn, () =>
                {
                    this.transform.Find("instanceBattlePage/guilder").gameObject.SetActive(true);
                });
                return;
            }
            if(battle.curMapCnf.GuildKind == 1)
            {
                thisInstanceHuangBtn.gameObject.SetActive(true);
                Utils.Find<Text>(thisInstanceHuangBtn,"Text").text = "暗道偷袭";
                Utils.Btn(thisInstanceHuangBtn,() =>
                {
                    this.transform.Find("instanceBattlePage/touxi").gameObject.SetActive(true);
                });
                return;
            }
        });
    }

    /// <summary>
    /// Re-shows the overlay after it was minimised; needs Awake to have set instanceBattlePage
    /// first.
    /// </summary>
    public void OpenBattlePage()
    {
        instanceBattlePage.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides only the touxi panel opened by the GuildKind 1 button; the overlay itself stays as it
    /// is.
    /// </summary>
    public void CloseHuangGong()
    {
        transform.Find("instanceBattlePage/touxi").gameObject.SetActive(false);
    }
}
