/*
 * Enters the game as a new role in the player and drives the role page with scripted clicks,
 * checking the printed node states. Run starts a server, prefixes EnterGame for the account and a
 * click on the role button, and then appends the test's own lines. Every test uses a different
 * account. Slot paths such as row_0/3 name particular items because the starting bag listed above
 * is fixed. UseExpBalls is spliced in where a test needs a higher level.
 */
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The role page — bag, bulk sell and auto-recycle, dismantle, worn gear and stats, special rings, skills.
// A new role's bag (GameServer Logic.Role.cs), equip tab in ItemPoint order: row_0 新手靴子, 新手腰带, 布衣项链, 特戒·麻痹, 新手戒指 ×2,
// 新手手镯 ×2; row_1 布衣头盔, 新手头盔, 精良武器 (4 stars), 布衣战衣(男), 精良战衣(男) (4 stars); item tab: 经验宝珠 ×49,
// 双倍经验卷 ×2, 技能书页, 魔法药(小量), 金创药(小量) ×20. Worn: 新手武器, 新手战衣(男).
[Collection("GameServer")]
public class RolePageTests
{
    const string Root = "Canvas/UIManager/root(Clone)";
    const string RoleBtn = "click " + Root + "/stateUI/bottomUI/roleBtn";
    const string Page = Root + "/uiGroup/rolePage(Clone)/page";
    /// <summary>
    /// Bag grid; row_N/M is the slot at that row and column of whichever tab is open.
    /// </summary>
    const string Bag = Page + "/package/ItemContent/Viewport/Content";
    const string Wear = Page + "/roleWearing";
    /// <summary>
    /// Cell of the item-detail popup; its btnGroup holds the actions for the clicked item.
    /// </summary>
    const string Show = "Canvas/UIManager/itemShow(Clone)/view/Viewport/Content/cell";
    const string Tip = "Canvas/UIManager/tipPage(Clone)/window";
    const string Fly = "Canvas/floatMsg(Clone)/Text";
    /// <summary>
    /// Confirms the count page with its default value.
    /// </summary>
    const string CountOk = "click " + Root + "/countPage/page/btn";

    /// <summary>
    /// Stops the server in finally, after the player has quit or been killed.
    /// </summary>
    static string Run(string account, params string[] lines)
    {
        Process server = Programs.StartServer();
        try { return Programs.RunPlayer(Programs.EnterGame(account).Concat(new[] { RoleBtn }).Concat(lines).ToArray()); }
        finally { Programs.Stop(server); }
    }

    // the item tab's first slot, 经验宝珠 ×49: 使用 all of them, one level each (Lv.50)
    static readonly string[] UseExpBalls = { "click " + Page + "/package/packKind/item", "click " + Bag + "/row_0/0/itemSlot(Clone)",
        "click " + Show + "/btnGroup/btn(Clone)", CountOk, "click " + Tip + "/yesBtn", "wait 1" };

    [Fact]
    public void BagEquipsUsesAndSells()
    {
        // Equip tab: row_0/4 is a 新手戒指 (two finger buttons are shown), closed via bgMask; row_1/0
        // is 布衣头盔, worn at once. Item tab: row_0/1 is 双倍经验卷, used through the count page; row_0/4
        // is 金创药 ×20, sold through the button named btn without (Clone). The role tab's btn2 then
        // opens statePage.
        string output = Run("bag9", "click " + Bag + "/row_0/4/itemSlot(Clone)", "show " + Show + "/btnGroup",
            "click Canvas/UIManager/itemShow(Clone)/bgMask",
            "click " + Bag + "/row_1/0/itemSlot(Clone)", "click " + Show + "/btnGroup/btn(Clone)", "wait 0.5", "show " + Bag + "/row_1/0",
            "click " + Page + "/package/packKind/item", "click " + Bag + "/row_0/1/itemSlot(Clone)", "click " + Show + "/btnGroup/btn(Clone)",
            CountOk, "click " + Tip + "/yesBtn", "wait 0.5",
            "click " + Bag + "/row_0/4/itemSlot(Clone)", "click " + Show + "/btnGroup/btn", CountOk, "click " + Tip + "/yesBtn", "wait 0.5",
            "click " + Page + "/titleBtnGroup/roleBtn", "click " + Wear + "/btnGroup/btn2",
            "show " + Wear + "/helmat/itemSlot/name", "show " + Wear + "/statePage/time", "show " + Root + "/stateUI/topUI/gold/val");
        Assert.Contains(Show + "/btnGroup/btn(Clone)/val [active] 左指", output);
        Assert.Contains(Show + "/btnGroup/btn(Clone)/val [active] 右指", output);
        Assert.Contains(Bag + "/row_1/0/itemSlot(Clone) [inactive]", output);   // the worn one leaves the bag at once
        Assert.Contains(Wear + "/helmat/itemSlot/name [active] 布衣头盔", output);
        Assert.Contains(Wear + "/statePage/time [active] 2倍剩余:1天23小时59分", output);
        Assert.Contains("/topUI/gold/val [active] 20.03万", output);   // 200000 + 20 × 15
    }

    [Fact]
    public void BulkSellAndAutoRecycleSettings()
    {
        string sell = Page + "/package/itemSellPage/page";
        // sellLayout/2 is switched on and given 30, then btnGroup/1 asks to sell; the prompt and
        // the gold after the yes are checked.
        string output = Run("sel9", "click " + Page + "/package/btnGroup/sellBtn", "wait 0.2", "click " + sell + "/sellLayout/2",
            "type " + sell + "/sellLayout/2/InputField 30", "click " + sell + "/btnGroup/1", "show " + Tip + "/msgWin/port/Content/msg",
            "click " + Tip + "/yesBtn", "wait 0.5", "show " + Fly, "show " + sell + "/sellLayout/2", "show " + Bag + "/row_1",
            "show " + Root + "/stateUI/topUI/gold/val");
        Assert.Contains("msg [active] 是否确定出售背包内全部的1星装备", output);
        Assert.Contains(Fly + " [active] 出售成功", output);
        // Both the toggle and the input keep their values once the sell page closes.
        Assert.Contains(sell + "/sellLayout/2 [inactive] [on]", output);
        Assert.Contains(sell + "/sellLayout/2/InputField [inactive] 30", output);
        Assert.DoesNotContain("[active] 布衣", output.Substring(output.IndexOf("> show " + Bag + "/row_1")));
        // 200000 + 3 × 150 = 200450, printed as 20.04万.
        Assert.Contains("/topUI/gold/val [active] 20.04万", output);   // three 1-star 布衣 pieces at 150
    }

    [Fact]
    public void DismantleUnlocksAtLevelSixAndGivesRefineStones()
    {
        string part = Page + "/package/equipTakePartPage";
        // The first dismantle click comes at level 1 and shows the lock message; "wait 2" passes
        // before the exp balls raise the role past level 6 and the second click opens the list.
        string output = Run("tak9", new[] { "click " + Page + "/package/btnGroup/takePartBtn", "show " + Fly, "wait 2" }
            .Concat(UseExpBalls).Concat(new[] { "click " + Page + "/package/btnGroup/takePartBtn", "show " + part + "/equipList",
            "click " + part + "/btn", "click " + Tip + "/yesBtn", "wait 1", "show " + Tip }).ToArray());
        Assert.Contains(Fly + " [active] 等级达到6级后解锁拆解", output);
        Assert.Contains("/equipList/view/con/itemSlot(Clone)/name [active] 精良武器", output);
        Assert.Contains(Tip + "/msgWin/port/Content/msg [active] 分解获得", output);
        Assert.Contains(Tip + "/itemList/view/con/itemSlot(Clone)/name [active] 精炼石", output);
        // 精良武器 1 + 精良战衣 1 + 特戒 2 gives the count of 4.
        Assert.Contains(Tip + "/itemList/view/con/itemSlot(Clone)/count [active] 4", output); // 4-star: 1 each, 特戒 (5 stars): 2
    }

    [Fact]
    public void TakeOffWornGearLowersPower()
    {
        // Stats are shown with the weapon on, the weapon is taken off, and btn1 then btn2 reopen
        // statePage so battleCnt is printed again.
        string output = Run("wea9", "click " + Page + "/titleBtnGroup/roleBtn", "click " + Wear + "/btnGroup/btn2", "show " + Wear + "/statePage",
            "click " + Wear + "/weapon/itemSlot", "show " + Show + "/btnGroup/btn/val", "click " + Show + "/btnGroup/btn", "wait 0.5",
            "show " + Wear + "/statePage/attribute", "click " + Wear + "/btnGroup/btn1", "click " + Wear + "/btnGroup/btn2",
            "show " + Wear + "/statePage/battleCnt", "show " + Wear + "/weapon");
        Assert.Contains(Show + "/btnGroup/btn/val [active] 卸下", output);
        Assert.Contains(Wear + "/statePage/attribute/Viewport/Content/line(Clone) [active] 攻击力:3-6", output); // AttributeChange, still open
        Assert.Contains(Wear + "/statePage/time [active] 多倍剩余:无", output);
        Assert.Contains(Wear + "/statePage/monthCardTime [active] 月卡剩余:无", output);
        // One match comes from the full statePage show and one from the battleCnt show; exactly
        // two prove each was printed once, before and after.
        var power = Regex.Matches(output, "battleCnt \\[active\\] 战斗力:(\\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
        Assert.Equal(2, power.Count);
        Assert.True(power[1] < power[0], output);
        // Once the weapon is removed, its slot hides itemSlot and shows its placeholder Text.
        Assert.Contains(Wear + "/weapon/Text [active]", output);
        Assert.Contains(Wear + "/weapon/itemSlot [inactive]", output);
    }

    [Fact]
    public void SpecialRingOnTheSuitPageAtLevelFifty()
    {
        string suit = Page + "/suitPage/SpecialRing4";
        // suitBtn is shown before and after the exp balls: below level 50 it is inactive. Then
        // equip row_0/3 (特戒·麻痹), which the suit page's SpecialRing4 shows, and take it off from
        // there.
        string output = Run("sui9", new[] { "show " + Page + "/titleBtnGroup/suitBtn" }.Concat(UseExpBalls).Concat(new[] {
            "show " + Page + "/titleBtnGroup/suitBtn", "click " + Page + "/package/packKind/equip",
            "click " + Bag + "/row_0/3/itemSlot(Clone)", "click " + Show + "/btnGroup/btn(Clone)", "wait 0.5",
            "click " + Page + "/titleBtnGroup/suitBtn", "show " + suit + "/itemSlot/name",
            "click " + suit + "/itemSlot", "click " + Show + "/btnGroup/btn", "wait 0.5", "show " + suit }).ToArray());
        Assert.Contains(Page + "/titleBtnGroup/suitBtn [inactive]", output);
        Assert.Contains(Page + "/titleBtnGroup/suitBtn [active]", output);
        Assert.Contains(suit + "/itemSlot/name [active] 特戒·麻痹", output);
        Assert.Contains(suit + "/Text [active]", output);
        Assert.Contains(suit + "/itemSlot [inactive]", output);
    }

    [Fact]
    public void SkillPresetsAndLevelUp()
    {
        string skill = Page + "/skillPage";
        // The first pos shows 基本剑法 until a list slot is picked and the pos clicked, after which it
        // shows 攻杀剑术. lvup on the first cloned slot asks for items, and the yes raises it to Lv.4.
        string output = Run("ski9", "click " + Page + "/titleBtnGroup/skillBtn", "show " + skill + "/posSkillList/pos", "click " + skill + "/btnGroup/btn(Clone)", "wait 0.5",
            "click " + skill + "/skillList/view/Content/slot", "click " + skill + "/posSkillList/pos", "wait 0.5",
            "show " + skill + "/posSkillList/pos", "click " + skill + "/skillList/view/Content/slot(Clone)/info/lvup",
            "show " + Tip + "/msgWin/port/Content/msg", "click " + Tip + "/yesBtn", "wait 0.5",
            "show " + skill + "/skillList/view/Content/slot(Clone)/info/damageInfo", "show " + Fly);
        Assert.Contains(skill + "/posSkillList/pos/Text [active] 基本剑法", output);
        Assert.Contains(skill + "/posSkillList/pos/Text [active] 攻杀剑术", output);
        Assert.Contains("msg [active] 升级基本剑法至4需要下列道具", output);
        Assert.Contains("/info/damageInfo [active] 技能等级Lv.4", output);
        Assert.Contains(Fly + " [active] 升级成功", output);
    }
}
