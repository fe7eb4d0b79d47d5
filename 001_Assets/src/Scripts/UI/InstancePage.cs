/*
 * Two-level instance browser. The world list shows configs of this page's instanceType that the
 * server data also holds; picking one shows its numbered lines with head counts. Choosing a line
 * may first show the entry cost, then sends the enter request. The reply starts the stay
 * countdown, shows the mask and battle page, and records the line and config on the instance
 * battle. thisCnf remembers the picked config, so re-enabling or the refresh event reopens the
 * line list.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;
using UnityEngine;
using UnityEngine.UI;

public class InstancePage : MonoBehaviour
{
    
    private Transform content;
    private Transform childContent;
    private Transform maskBtn;
    private Transform instancePage;
    private Transform childPageNode;
    private Transform pageNode;
    private Text timeText;
    /// <summary>
    /// Compared with each config's Kind, and only configs with an equal Kind appear in the world
    /// list.
    /// </summary>
    public int instanceType;

    /// <summary>
    /// The config whose line list is showing, or null while the world list is showing; OnEnable and
    /// the refresh event branch on it.
    /// </summary>
    private Instance thisCnf;

    private void Awake()
    {
        content = transform.Find("page/view/Content");
        childContent = transform.Find("childPage/view/Content");
        //遮罩界面
        maskBtn = transform.Find("mask");
        maskBtn.gameObject.SetActive(false);
        Utils.Btn(maskBtn, () =>
        {
            var gamePlay = UIManager.GetUI<GamePlay>(UIManager.UIType.GamePlay);
            gamePlay.OpenBattlePage();
        });
        // LoadMapList returns at once on a null config, so the refresh does nothing while the
        // world list is shown.
        EventManager.Add("副本刷新", () => { LoadMapList(thisCnf); });
        childPageNode = transform.Find("childPage");
        pageNode = transform.Find("page");
        // Tapping the line page background returns to the world list, which also clears thisCnf.
        Utils.Btn(childPageNode.Find("bg"), loadBigWolrdList);
    }

    private void Start()
    {
        var gamePlay = UIManager.GetUI<GamePlay>(UIManager.UIType.GamePlay);
        // timeText and instancePage live under the GamePlay UI rather than this object, and
        // enterInstancePage relies on both being found here first.
        timeText = Utils.Find<Text>(gamePlay.transform, "instanceBattlePage/time");
        instancePage = gamePlay.transform.Find("instanceBattlePage");
        var battle = Utils.Find<BattleInstance>(gamePlay.transform, "instanceBattlePage/battle");
        Utils.Btn(gamePlay.transform.Find("instanceBattlePage/close"), () =>
        {
            ExtentOfTips.Confirm("是否确定退出副本？",
                () =>
                {
                    var net = LogicService.GetInstance().net;
                    // Records the leave time, which the line button checks to refuse entry within
                    // 5000 ms.
                    GamePlay.instanceExistTime = UtilsExtend.CurTimeOfMills();
                    maskBtn.gameObject.SetActive(false);
                    net.SendAndListen<ReqGameInstanceLeave, ResGameInstanceLeave>(
                        MsgId.GameInstanceLeave,
                        _ =>
                        {
                            instancePage.gameObject.SetActive(false);
                            battle.ClearAllMon(false);
                        }, true);
                });
        });
        
    }

    private void OnEnable()
    {
        if (thisCnf == null)
        {
            loadBigWolrdList();
            return;
        }
        LoadMapList(thisCnf);
    }

    private void loadBigWolrdList()
    {
        thisCnf = null;
        childPageNode.gameObject.SetActive(false);
        pageNode.gameObject.SetActive(true);
        var index = 0;
        // Hides the existing rows. ReloadViewListWithOldChild reuses them by position, and its
        // return value is fed back as the next index.
        UtilsExtend.CloseAllChild(content);

        foreach (var cnf in ConfigManager.GetConfigList<Instance>())
        {
            //只加载对应类型的
            if (cnf.Kind != instanceType) continue;
            // Configs with no entry in the server instance data are left out of the list.
            if (!ServerData.instanceData.InstanceList.TryGetValue(cnf.Id, out _)) continue;
            index = UtilsExtend.ReloadViewListWithOldChild(content, index, child =>
            {
                Utils.Find<Text>(child, "name").text = cnf.Name;
                var desc = Utils.Find<Text>(child, "desc");
                var cnt = $"进入需求等级 {cnf.EnterMinLv} ";
                string type;
                // Kind 1 gets the guild-only label. Other kinds follow PK and PkPunish: no PK
                // gives the green label, PK with punishment the red one, and PK without punishment
                // the yellow one.
                switch (cnf.Kind)
                {
                    case 1:
                        type = UtilsExtend.ColorText("行会专属图", "magenta");
                        break;
                    default:
                        if (!cnf.PK)
                        {
                            type = UtilsExtend.ColorText("安全地图", "green");
                        }
                        else
                            type = cnf.PkPunish
                                ? UtilsExtend.ColorText("战斗地图", "red")
                                : UtilsExtend.ColorText("PK地图", "yellow");

                        break;
                }

                desc.text = cnt + type;
                var desc2 = Utils.Find<Text>(child, "timeInfo");
                if (cnf.EnterClock.Count > 0)
                {
                    var txt = "限制进入时间  ";
                    foreach (var str in cnf.EnterClock)
                    {
                        // Each EnterClock entry is two numbers joined by '#', e.g. "10#12" shows
                        // as 10-12. A part that fails to parse shows as 0.
                        var list = str.Split('#');
                        int.TryParse(list[0], out var time1);
                        int.TryParse(list[1], out var time2);
                        txt += $"{time1}-{time2}\t";
                    }

                    desc2.text = txt;
                }
                else
                {
                    desc2.text = "";
                }

                Utils.Btn(child.Find("btn"), () =>
                {
                    // Kind 1 entries need a guild name in the role data; without one, the line
                    // page is not opened.
                    if (cnf.Kind == 1 && string.IsNullOrEmpty(ServerData.GetRoleData().GuildName))
                    {
                        ExtentOfTips.Fly("非行会成员无法进入行会专属图");
                        return;
                    }
                    childPageNode.gameObject.SetActive(true);
                    pageNode.gameObject.SetActive(false);
                    LoadMapList(cnf);
                });
            });
        }
    }

    private void LoadMapList(Instance cnf)
    {
        if (cnf == null) return;
        thisCnf = cnf;

        var index = 0;
        UtilsExtend.CloseAllChild(childContent);
        // worldData holds the line-to-head-count map and the remaining time. Without it, the line
        // list stays empty after clearing.
        if (!ServerData.instanceData.InstanceList.TryGetValue(cnf.Id, out var worldData))
        {
            return;
        }
        var listTmp = new List<int>(worldData.InstanceList.Keys);
        listTmp.Sort();
        foreach (var key in listTmp)
        {
            worldData.InstanceList.TryGetValue(key, out var peopleCnt);
            index = UtilsExtend.ReloadViewListWithOldChild(childContent, index, child =>
            {
                Utils.Find<Text>(child, "name").text = $"{cnf.Name}{key + 1}号";
                Utils.Find<Text>(child, "desc").text = $"当前人数 ：{peopleCnt}";

                Utils.Btn(child.Find("btn"), () =>
                {
                    // Shares GamePlay.instanceExistTime with the leave handler, so a click within
                    // 5000 ms of leaving only shows a tip.
                    if (UtilsExtend.CurTimeOfMills() - GamePlay.instanceExistTime < 5000)
                    {
                        ExtentOfTips.Fly("操作过于频繁，稍后5秒");
                        return;
                    }

                    var showItems = new List<Item>();
                    foreach (var str in cnf.EnterNeed)
                    {
                        // Each EnterNeed entry is split into an item id and a count for the cost
                        // preview.
                        var (itemId, cnt) = Extend.SplitAttribute(str);
                        showItems.Add(new Item { ItemId = itemId, Count = cnt, ItemType = ItemShow.GetItemType(itemId) });
                    }

                    // Enters directly when LeftTime is positive or EnterTimeLimit is negative;
                    // otherwise it enters only after the item window is confirmed. An empty cost
                    // list shows the green free label, and an EnterTimeLimit of 0 shows as
                    // unlimited.
                    if (worldData.LeftTime > 0 || cnf.EnterTimeLimit < 0)
                        enterInstancePage(key, cnf);
                    else
                        TipsManager.GetInstance().ItemShowWindows(showItems,
                            (showItems.Count == 0
                                ? UtilsExtend.ColorText("免费进入", "green")
                                : UtilsExtend.ColorText("需求下列物品进入该副本", "red")) + "\n" +
                            $"副本停留时间 {(cnf.EnterTimeLimit > 0 ? $"{cnf.EnterTimeLimit}分钟" : "无限制")}",
                            () => { enterInstancePage(key, cnf); }, () => { });
                });
            });
        }
    }

    private void enterInstancePage(int key, Instance cnf)
    {
        var net = LogicService.GetInstance().net;
        var gamePlay = UIManager.GetUI<GamePlay>(UIManager.UIType.GamePlay);
        net.SendAndListen<ReqGameInstanceEnterMap, ResGameInstanceEnterMap>(MsgId.GameInstanceEnterMap,
            req =>
            {
                req.CnfMapId = cnf.Id;
                // MId is the raw line key, not the displayed number.
                req.MId = key;
            },
            res =>
            {
                // A positive LeftSec starts the countdown; otherwise any running countdown is
                // killed and the timer is hidden.
                if (res.LeftSec > 0)
                {
                    timeText.gameObject.SetActive(true);
                    // endTime is fixed once, so each update measures against the clock: LeftSec
                    // 600 at time 1000 gives endTime 1600, and at time 1300 it shows 300 left.
                    var endTime = UtilsExtend.CurTimeOfSeconds() + res.LeftSec;
                    timeText.text = "副本停留时间剩余" + UtilsExtend.GetDay(res.LeftSec);
                    // Kills any countdown from an earlier entry so only one tween drives the text.
                    timeText.transform.DOKill();
                    timeText.transform.WaitForSeconds(res.LeftSec).OnUpdate(() =>
                    {
                        var left = endTime - UtilsExtend.CurTimeOfSeconds();
                        timeText.text = "副本停留时间剩余" + UtilsExtend.GetDay(left);
                        // Covers the clock running out before the tween completes. DOKill without
                        // completing stops the tween, so OnComplete does not also fire.
                        if (left <= 0)
                        {
                            timeText.gameObject.SetActive(false);
                            ExtentOfTips.Alert("副本时间已到，请重新进入");
                            timeText.transform.DOKill();
                        }
                    }).OnComplete(() =>
                    {
                        timeText.gameObject.SetActive(false);
                        ExtentOfTips.Alert("副本时间已到，请重新进入");
                        timeText.transform.DOKill();
                    });
                }
                else 
                {
                    timeText.transform.DOKill();
                    timeText.gameObject.SetActive(false);
                }
                maskBtn.gameObject.SetActive(true);
                var battle = BattleAreaManager.GetBattle(BattleType.InstanceBattle);
                // Records the entered line and config on the instance battle; GuilderTouXi's
                // OnEnable only counts when curMapCnf is set.
                battle.index = key;
                battle.curMapCnf = cnf;
                instancePage.gameObject.SetActive(true);
            }, false);
    }

  
}
