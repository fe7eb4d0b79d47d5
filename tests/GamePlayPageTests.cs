/*
 * Drives the GamePlay page end to end. Each test starts a server with Settings and plays a
 * scripted account "j10" through Programs.RunPlayer. It then asserts on the printed lines, each
 * shaped "path [active|inactive] text". Run joins the login lines, the clicks that open a tab of
 * the page's button list, and the test's own lines, and it stops the server when the player
 * finishes. Because every test gets a fresh server and role, rewards taken or levels changed in
 * one test never reach another.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The jobs of the GamePlay page (sign-in, seven days, achievements, compendium, equipment collection, tasks,
// lottery, instances and mining, PK target, world boss, rebirth, strengthen, practice, tower) and the leaderboards —
// each through the player's start, with the GameServer stand-in. The role starts at level 63 (every system unlocked)
// with the goods its pages spend.
[Collection("GameServer")]
public class GamePlayPageTests
{
    const string Root = "Canvas/UIManager/root(Clone)";
    const string Play = Root + "/uiGroup/GamePlay(Clone)";
    const string Page = Play + "/pageBg/pageContent";
    const string Tips = "Canvas/UIManager/tipPage(Clone)/window";
    const string Fly = "Canvas/floatMsg(Clone)";
    const string Wear = Root + "/uiGroup/rolePage(Clone)/page/roleWearing";
    /// <summary>
    /// Each "id#count" pair of NewRoleItems is placed in the new role's bag. The counts are sized
    /// for what the pages below spend, e.g. the two practice levels and the strengthen cost.
    /// </summary>
    static readonly string[] Settings = { "NewRoleLevel=63", "NewRoleItems=1#30000000,1291#4,431#10,429#1,488#1,1300#1,115#1,27#1" };

    // a server, a new role at level 63, the GamePlay page opened from missionBtn and that button of its list clicked
    // (btn = 福利, btn(Clone)#0 成就, #1 图鉴, #2 收集, #3 任务, #4 抽奖, #5 多人副本, #6 挖矿, #8 世界BOSS, #9 转生,
    // #10 强化, #11 炼体, #12 苍穹塔), then the lines; returns what the player printed
    static string Run(string button, params string[] lines)
    {
        // A fresh server for every call, so signed days, taken rewards and instance stays from
        // earlier tests do not carry over.
        var server = Programs.StartServer(Settings);
        try
        {
            // The open lines go missionBtn, a one-second wait for the page, the tab button, then
            // half a second for that tab to build its list.
            var open = new[] { "click " + Root + "/stateUI/bottomUI/missionBtn", "wait 1",
                "click " + Play + "/pageBg/btnGroup/Viewport/Content/" + button, "wait 0.5" };
            // A null button skips the opening lines, for tests that must do something else
            // (wearing gear, opening settings) before reaching their page.
            return Programs.RunPlayer(Programs.EnterGame("j10").Concat(button == null ? new string[0] : open).Concat(lines).ToArray());
        }
        finally { Programs.Stop(server); }
    }

    [Fact]
    public void SignInGivesTheDayReward()
    {
        string slot = Page + "/rewardPage/signSys/list/Viewport/Content/slot";
        // The confirmation must be clicked to close the reward window before the slot is shown
        // again.
        string output = Run("btn", "click " + slot, "wait 1", "show " + Tips, "click " + Tips + "/confirmBtn", "show " + slot);
        Assert.Contains(slot + "/day [active] 1", output);
        Assert.Contains(Tips + "/msgWin/port/Content/msg [active] 签到奖励", output);
        Assert.Contains(Tips + "/itemList/view/con/itemSlot(Clone)/name [active] 经验宝珠", output);
        // The take mark on the slot is what turns on once the day is signed.
        Assert.Contains(slot + "/take [active]", output);     // day 1 signed
    }

    [Fact]
    public void SevenDayRewardIsTaken()
    {
        // tab(Clone) is the seven-day tab; take is shown both before and after the click, so the
        // output holds both states.
        string row = Page + "/rewardPage/sevenDay/list/Viewport/Content/row";
        string output = Run("btn", "click " + Page + "/rewardPage/btnGroup/tab(Clone)", "show " + row + "/take",
            "click " + row, "wait 1", "show " + row + "/take", "show Canvas/UIManager");
        Assert.Contains(row + "/day [active] 第1天", output);
        // Before the click the day-1 row is not yet taken...
        Assert.Contains(row + "/take [inactive]", output);
        // ...and after it the take mark is on.
        Assert.Contains(row + "/take [active]", output);
        Assert.Contains("msg [active] 恭喜获得", output);
    }

    [Fact]
    public void AchievementRewardIsTaken()
    {
        // The "(63/10)" in the next line reads the role's level against the goal.
        string slot = Page + "/achieve/page/view/Content/slot(Clone)#5";   // group 7: the level ones
        string output = Run("btn(Clone)#0", "show " + slot, "click " + slot + "/takeBtn", "wait 1", "show " + slot, "show " + Tips);
        Assert.Contains(slot + "/desc [active] 等级达到5级(63/10)", output);
        Assert.Contains(Tips + "/msgWin/port/Content/msg [active] 恭喜获得", output);
        Assert.Contains(Tips + "/itemList/view/con/itemSlot(Clone)/name [active] 金币抽奖券", output);
        // The same slot now shows the group's following goal, proving the taken row was replaced
        // rather than only marked.
        Assert.Contains(slot + "/desc [active] 等级达到10级(63/15)", output);   // the group's next one
    }

    [Fact]
    public void CompendiumShowsKillsAndRefusesAnEarlyReward()
    {
        string slot = Page + "/tujian/MonList/Viewport/Content/row_0/slot";
        string output = Run("btn(Clone)#1", "show " + slot, "click " + slot, "wait 0.3", "show " + Fly);
        Assert.Contains(slot + "/monName [active] 新手小村首领图鉴(一)", output);
        // A new role has 0 of the 10 kills needed, so the click that follows is refused.
        Assert.Contains(slot + "/need [active] <color=red>新手小村首领\\n0/10击杀</color>", output);
        Assert.Contains(Fly + "/Text [active] 击杀数不足", output);
    }

    [Fact]
    public void EquipmentGoesIntoTheCollection()
    {
        string slot = Page + "/equipCollection/list/Viewport/Content/row_0/equipList/itemSlot(Clone)";
        // The click on the slot opens a chooser of bag equipment; the item is selected and then
        // confirmed with yesBtn.
        string output = Run("btn(Clone)#2", "show " + slot, "click " + slot, "wait 0.5", "show " + Tips + "/msgWin",
            "click " + Tips + "/itemList/view/con/itemSlot(Clone)", "click " + Tips + "/yesBtn", "wait 1", "show " + slot);
        Assert.Contains(slot + "/name [active] 布衣武器", output);
        Assert.Contains(slot + "/red dot of this parent [active]", output);   // one in the bag
        Assert.Contains("msg [active] 选择装备", output);
        Assert.Contains(slot + "/red dot of this parent [inactive]", output); // collected
    }

    [Fact]
    public void DailyAndWeeklyTasks()
    {
        string task = Page + "/taskPage";
        // The daily list is shown first, then the weekly tab, and both lists come out of the same
        // cell path.
        string output = Run("btn(Clone)#3", "show " + task + "/list/port/content/cell", "click " + task + "/taskBtnGroup/weekly", "wait 0.5",
            "show " + task + "/list/port/content/cell", "show " + task + "/Text");
        Assert.Contains("cell/taskInfo [active] 日常任务:\t杀几只小怪玩一玩（1000只）", output);
        // The claim button stays off because a new role has completed no task.
        Assert.Contains("cell/btn [inactive]", output);
        Assert.Contains("cell/taskInfo [active] 周常任务:\t击杀怪物5千只", output);
        // The weekly view also shows the time left until the week ends.
        Assert.Contains(task + "/Text [active] 结束剩余时长:", output);
    }

    [Fact]
    public void GoldLotteryWithATicket()
    {
        string gold = Page + "/lotteryPage/gold";
        // btn11 pays with a ticket, which the bag in Settings holds, so the draw runs after the
        // confirmation.
        string output = Run("btn(Clone)#4", "show " + gold + "/btn11", "click " + gold + "/btn11", "wait 0.3", "show " + Tips + "/msgWin", "click " + Tips + "/yesBtn",
            "wait 1", "show Canvas/UIManager");
        Assert.Contains(gold + "/btn11/price [active] 金币抽奖券", output);
        Assert.Contains("msg [active] 确定开始抽奖吗?", output);
        Assert.Contains("msg [active] 恭喜获得", output);
        // The expected count is the number of distinct item ids (the part before the first '#')
        // among Lottery rows of groups 1 to 4. For example, rows "1#100", "431#1", "1#50" give 2.
        int rewards = PlanTable.ConfigManager.GetConfigList<PlanTable.Lottery>().Where(l => l.Group <= 4).Select(l => l.Item.Split('#')[0]).Distinct().Count();
        // One name line per distinct reward must be printed, and there must be more than one, so a
        // list showing a single reward fails; the whole output is the failure message.
        Assert.True(rewards > 1 && Regex.Matches(output, "RewardList/Viewport/Content/[^/\\n]+/name \\[active\\] ").Count == rewards, output);  // every reward
    }

    [Fact]
    public void MiningInstanceIsEnteredAndLeft()
    {
        string list = Page + "/instancePage";
        // The row opens the instance's sub-list, and its button asks for confirmation. Closing the
        // battle page asks again before leaving, and the chat on the battle page is read
        // afterwards.
        string output = Run("btn(Clone)#6", "show " + list + "/page/view/Content/row", "click " + list + "/page/view/Content/row/btn", "wait 0.3",
            "click " + list + "/childPage/view/Content/row/btn", "wait 0.5", "show " + Tips + "/msgWin", "click " + Tips + "/yesBtn", "wait 1",
            "show " + Play + "/instanceBattlePage", "click " + Play + "/instanceBattlePage/close", "wait 0.3", "click " + Tips + "/yesBtn",
            "wait 1", "show " + Play + "/instanceBattlePage/mapName", "click " + Root + "/stateUI/bottomUI/battleBtn",
            "show " + Root + "/uiGroup/battlePage(Clone)/chat/chatList");
        Assert.Contains("/row/name [active] 矿洞", output);
        // The stay limit is 1440 minutes, i.e. 24 hours.
        Assert.Contains("msg [active] <color=red>需求下列物品进入该副本</color>\\n副本停留时间 1440分钟", output);
        Assert.Contains(Play + "/instanceBattlePage/mapName [active] 矿洞1号", output);
        // One second into a 24-hour stay, the timer reads 23 hours 59 minutes.
        Assert.Contains(Play + "/instanceBattlePage/time [active] 副本停留时间剩余23小时59分", output);
        Assert.Contains(Play + "/instanceBattlePage/mapName [inactive] 矿洞1号", output);   // left
        // The system chat line that reports ore found names one of two items, the color tag
        // between being any word characters.
        Assert.Matches("\\[系统\\]: <color=#\\w+>(强化石|精炼石) 被发现", output);   // the ore of the stay
    }

    [Fact]
    public void PkTargetIsChosenInAnInstance()
    {
        string list = Page + "/instancePage";
        string pool = Play + "/instanceBattlePage/battle/rolePool";
        // row(Clone)#14 is the multiplayer instance checked by name below; the wait of 1.5 seconds
        // lets its role pool fill before the second role is clicked.
        string output = Run("btn(Clone)#5", "show " + list + "/page/view/Content/row(Clone)#14", "click " + list + "/page/view/Content/row(Clone)#14/btn",
            "wait 0.3", "click " + list + "/childPage/view/Content/row/btn", "wait 1.5", "show " + pool, "click " + pool + "/role(Clone)#1",
            "wait 0.3", "show " + Fly);
        Assert.Contains("/name [active] 蚁后巢穴", output);
        Assert.Contains("<color=yellow>PK地图</color>", output);
        // The pool holds the player's own role next to the instance's monster.
        Assert.Contains(pool + "/role(Clone)/roleName [active] j10", output);
        Assert.Contains(pool + "/role(Clone)/roleName [active] 蚁后巢穴小怪", output);
        Assert.Contains(Fly + "/Text [active] 目标选取成功", output);
    }

    [Fact]
    public void WorldBossFightAndItsRank()
    {
        string boss = Page + "/worldBossBattle";
        // After Start, 3.5 seconds pass so the boss round ends and its reward message shows before
        // the rank is opened.
        string output = Run("btn(Clone)#8", "click " + boss + "/Start", "wait 1", "show " + boss + "/roundBattle/rolePool", "wait 3.5",
            "show Canvas/UIManager", "click " + boss + "/rewardContent/rankBtn", "wait 1", "show Canvas/UIManager/rank(Clone)/list/Viewport/Content/slot_0");
        Assert.Contains("/roundBattle/rolePool/role(Clone)/roleName [active] 赤月魔窟首领", output);
        // The reward message begins with the total damage dealt, whose number is not checked.
        Assert.Contains("msg [active] 战斗结束，本轮奖励\\n共造成 ", output);
        Assert.Contains("slot_0/name [active] j10", output);
        Assert.Contains("slot_0/val [active] 伤害量:", output);
    }

    [Fact]
    public void RebirthLowersTheLevel()
    {
        string page = Page + "/rebirth";
        // After rebirth the client switches to the battle page. The script then opens the role
        // page and its wearing tab to read power and the weapon slot.
        string output = Run("btn(Clone)#9", "show " + page, "click " + page + "/btnRebirth", "wait 1", "show " + Fly, "show " + page + "/txtNum",
            "show " + Root + "/stateUI/topUI/name", "click " + Root + "/stateUI/bottomUI/roleBtn",
            "click " + Root + "/uiGroup/rolePage(Clone)/page/titleBtnGroup/roleBtn", "click " + Wear + "/btnGroup/btn2", "show " + Wear);
        // 63 is exactly the role's start level, so the condition is met.
        Assert.Contains(page + "/txtCondition [active] 条件：达63级", output);
        Assert.Contains(page + "/txtNeed [active] 需求：转生丹 x 1", output);
        Assert.Contains(Fly + "/Text [active] 转生成功", output);
        Assert.Contains(page + "/txtNum [inactive] 1转", output);   // back to the battle page (切换到战斗ui)
        // The level drops from 63 to 43.
        Assert.Contains(Root + "/stateUI/topUI/name [active] j10  Lv.43", output);
        Assert.Contains(Wear + "/statePage/battleCnt [active] 战斗力:8305", output);   // 8347 with the taken-off gear's attributes
        // An empty weapon slot prints its Text with no item name, showing rebirth took the gear
        // off.
        Assert.Contains(Wear + "/weapon/Text [active]", output);   // the slot is empty
    }

    [Fact]
    public void ItemIsStrengthened()
    {
        string page = Page + "/strengthen";
        // The equipment slot opens a chooser; after choosing, the cost text is read before and
        // after strengthening.
        string output = Run("btn(Clone)#10", "click " + page + "/imgSlot", "wait 0.5", "show " + Tips + "/msgWin",
            "click " + Tips + "/itemList/view/con/itemSlot(Clone)", "click " + Tips + "/yesBtn", "wait 0.5", "show " + page + "/Text",
            "click " + page + "/btnStrengthen", "wait 1", "show " + Fly, "show " + page + "/Text");
        Assert.Contains("msg [active] 请选择要强化的装备", output);
        Assert.Contains(page + "/Text [active] 需要材料： 强化宝石x4 金币x1000万", output);
        Assert.Contains(Fly + "/Text [active] 强化成功", output);
        // The gold cost rises from 10 million to 20 million for the next level, while the 4 gems
        // stay the same.
        Assert.Contains(page + "/Text [active] 需要材料： 强化宝石x4 金币x2000万", output);   // the next level's
    }

    [Fact]
    public void BodyPracticeRaisesItsLevel()
    {
        string page = Page + "/practice";
        // One awakening spends the level-1 cost shown first, after which the page shows the life
        // bonus and the level-2 cost.
        string output = Run("btn(Clone)#11", "show " + page + "/txtNeed", "click " + page + "/btnAwake", "wait 1", "show " + page);
        Assert.Contains(page + "/txtNeed [active] 需求物：金币x1000  强化石x10", output);
        Assert.Contains(page + "/Reward/0 [active] 生命上限:440", output);
        // Level 2 asks for 5000 gold and 20 stones, more than the 10 stones the role had, which
        // the next test depends on.
        Assert.Contains(page + "/txtNeed [active] 需求物：金币x5000  强化石x20", output);
    }

    [Fact]
    public void SevenDayStonesStackForTwoPractices()
    {
        string page = Page + "/practice";   // the day-1 reward's 1000 强化石 join the 10 the role starts with
        // The practice tab is opened from the same button list after the seven-day reward, so no
        // page is reopened between the two awakenings.
        string output = Run("btn", "click " + Page + "/rewardPage/btnGroup/tab(Clone)", "click " + Page + "/rewardPage/sevenDay/list/Viewport/Content/row",
            "wait 1", "click " + Play + "/pageBg/btnGroup/Viewport/Content/btn(Clone)#11", "wait 0.5", "click " + page + "/btnAwake", "wait 1",
            "click " + page + "/btnAwake", "wait 1", "show " + page + "/txtNeed");
        // The level-3 cost shows only if both awakenings succeeded, i.e. the role had the 30
        // stones needed for levels 1 and 2 together.
        Assert.Contains(page + "/txtNeed [active] 需求物：金币x1万  强化石x50", output);   // level 3's: both passed
    }

    // the role wears 神兵·开天 (the bag's row_1/3) first
    [Fact]
    public void TowerFloorIsWonAndItsRank()
    {
        string page = Page + "/tower";
        // The item-show window's first button wears the item before the page is opened. The
        // 11-second wait lets the floor fight finish before the result window is read.
        string output = Run(null, "click " + Root + "/stateUI/bottomUI/roleBtn", "click " + Root + "/uiGroup/rolePage(Clone)/page/package/ItemContent/Viewport/Content/row_1/3/itemSlot(Clone)",
            "click Canvas/UIManager/itemShow(Clone)/view/Viewport/Content/cell/btnGroup/btn(Clone)", "wait 0.5", "click " + Root + "/stateUI/bottomUI/missionBtn", "wait 1",
            "click " + Play + "/pageBg/btnGroup/Viewport/Content/btn(Clone)#12", "wait 0.5", "show " + page + "/btnStart", "click " + page + "/btnStart", "wait 1",
            "show " + page + "/roundBattle/rolePool", "wait 11", "show " + Tips, "click " + Tips + "/confirmBtn", "show " + page + "/btnStart",
            "click " + page + "/rankBtn", "wait 1", "show Canvas/UIManager/rank(Clone)/list/Viewport/Content/slot_0");
        Assert.Contains(page + "/btnStart/Name [active] 关卡:1", output);
        Assert.Contains("/roundBattle/rolePool/role(Clone)/roleName [active] 新手小村首领", output);
        Assert.Contains(Tips + "/msgWin/port/Content/msg [active] 恭喜通关", output);
        Assert.Contains(Tips + "/itemList/view/con/itemSlot(Clone)/name [active] 强化石", output);
        // The start button now names floor 2, showing floor 1 was recorded as cleared.
        Assert.Contains(page + "/btnStart/Name [active] 关卡:2", output);   // the next floor
        // The tower rank lists floor 1 as the player's best.
        Assert.Contains("slot_0/val [active] 关卡:1", output);
    }

    [Fact]
    public void LeaderboardsByLevelPowerAndKills()
    {
        string rank = "Canvas/UIManager/option(Clone)/rank/page";
        string slot = rank + "/list/Viewport/Content/slot_0";
        // The rank page opens on the level board; atkBtn and goldBtn switch boards, and slot_0 is
        // shown after each switch.
        string output = Run(null, "click " + Root + "/stateUI/topUI/setting", "wait 0.5", "click Canvas/UIManager/option(Clone)/page/rankBtn", "wait 1",
            "show " + slot, "click " + rank + "/btnGroup/atkBtn", "wait 1", "show " + slot, "click " + rank + "/btnGroup/goldBtn", "wait 1", "show " + slot);
        // The only player on the fresh server takes the first slot on every board.
        Assert.Contains(slot + "/name [active] j10", output);
        Assert.Contains(slot + "/val [active] 等级:63", output);
        Assert.Contains(slot + "/val [active] 战斗力:", output);
        Assert.Contains(slot + "/val [active] 杀敌数:", output);
    }
}
