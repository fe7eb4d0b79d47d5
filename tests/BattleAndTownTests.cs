using System.Linq;
using Xunit;

// The idle battle and potions, maps and towns (shop, mail, storage, blacksmith, refiner), red packet, rename,
// the main menu and the server broadcast — each through the player's start, with the GameServer stand-in.
[Collection("GameServer")]
public class BattleAndTownTests
{
    /// <summary>
    /// All paths start from the UI root. Battle, Map and Town sit under its uiGroup, while Tips is
    /// the tip window beside the root rather than inside it.
    /// </summary>
    const string Root = "Canvas/UIManager/root(Clone)";
    const string Battle = Root + "/uiGroup/battlePage(Clone)/battle";
    const string Map = Root + "/uiGroup/mapPage(Clone)";
    const string Town = Map + "/town";
    const string Tips = "Canvas/UIManager/tipPage(Clone)/window";

    // a server with these extra settings, a new role, then the lines; returns what the player printed
    static string Play(string[] settings, params string[] lines)
    {
        var server = Programs.StartServer(settings);
        // The role-creation lines always come before the test's own lines. The finally block stops
        // the server even when the player run throws, so the next test gets a fresh one.
        try { return Programs.RunPlayer(Programs.EnterGame("j8").Concat(lines).ToArray()); }
        finally { Programs.Stop(server); }
    }

    // the lines that open the map page and enter the town of that mainTown row (row, row(Clone)#0, ...)
    static string[] EnterTown(string row)
    {
        // Opens the map from the bottom bar, clicks the town's row, then waits one second before
        // the test's next command.
        return new[] { "click " + Root + "/stateUI/bottomUI/mapBtn", "click " + Map + "/mapPage/mainTown/view/Content/" + row, "wait 1" };
    }

    [Fact]
    public void IdleBattleShowsRoundsAndPotionIsUsed()
    {
        // The first potion slot on the battle page. Clicking it drinks one potion, and the
        // following wait lets the count change before the slot is shown again.
        string drug = Battle + "/drugList/Viewport/Content/itemSlot(Clone)";
        // The two-second wait lets the idle battle put both sides into rolePool before it is
        // printed.
        string output = Play(new string[0], "wait 2", "show " + Battle + "/rolePool", "click " + drug, "wait 1", "show " + drug);
        Assert.Contains("/role(Clone)/roleName [active] j8", output);
        Assert.Contains("/role(Clone)/roleName [active] 新手小村小怪", output);
        Assert.Contains(drug + "/count [active] 19", output);   // 20 魔法药(小量), one drunk (BattleQuickDrug, ItemChangeNotify)
        Assert.Contains(drug + "/name [active] 魔法药(小量)", output);
    }

    [Fact]
    public void SwitchIdleMap()
    {
        // The first cloned map tab is opened, its row(Clone) is picked and the tip's yesBtn
        // confirms. After three seconds the bottom bar must again show the battle page as on,
        // fighting 比奇城外小怪.
        string output = Play(new string[0], "click " + Root + "/stateUI/bottomUI/mapBtn", "click " + Map + "/mapPage/btnGroup/btn(Clone)",
            "click " + Map + "/mapPage/mainTown/view/Content/row(Clone)", "click " + Tips + "/yesBtn", "wait 3",
            "show " + Root + "/stateUI/bottomUI/battleBtn", "show " + Battle + "/rolePool");
        Assert.Contains(Root + "/stateUI/bottomUI/battleBtn [active] [on]", output);
        Assert.Contains("/role(Clone)/roleName [active] 比奇城外小怪", output);
    }

    // a level-45 role wears 神兵·开天, 烈焰战衣(男) and 55号勋章, kills 比奇城外's boss (coming at once with BossNeedCnt=0)
    // and so unlocks 半兽营地
    [Fact]
    public void BossKillOpensTheNextMap()
    {
        // Each bag cell is addressed as row_r/c, and the itemShow window's first button wears the
        // clicked item.
        string bag = Root + "/uiGroup/rolePage(Clone)/page/package/ItemContent/Viewport/Content/", rows = Map + "/mapPage/mainTown/view/Content/";
        string wear = "click Canvas/UIManager/itemShow(Clone)/view/Viewport/Content/cell/btnGroup/btn(Clone)";
        // The three NewRoleItems entries give one each of three items, which are worn one after
        // another. Clicking row(Clone)#1 before any boss kill only raises the float message
        // checked below. The script then enters row(Clone), waits 15 seconds for the boss fight,
        // and picks row(Clone)#1 again, which now opens 半兽营地.
        string output = Play(new[] { "NewRoleLevel=45", "NewRoleItems=27#1,1050#1,101#1", "BossNeedCnt=0" }, "click " + Root + "/stateUI/bottomUI/roleBtn",
            "click " + bag + "row_1/4/itemSlot(Clone)", wear, "wait 0.3", "click " + bag + "row_1/3/itemSlot(Clone)", wear, "wait 0.3",
            "click " + bag + "row_0/2/itemSlot(Clone)", wear, "wait 0.3", "click " + Root + "/stateUI/bottomUI/mapBtn", "click " + Map + "/mapPage/btnGroup/btn(Clone)",
            "click " + rows + "row(Clone)#1", "wait 0.3", "show Canvas/floatMsg(Clone)", "click " + rows + "row(Clone)", "click " + Tips + "/yesBtn", "wait 15",
            "click " + Root + "/stateUI/bottomUI/mapBtn", "click " + rows + "row(Clone)#1", "click " + Tips + "/yesBtn", "wait 2", "show " + Battle + "/rolePool");
        Assert.Contains("Canvas/floatMsg(Clone)/Text [active] 需要击败上一关BOSS", output);
        Assert.Contains("/role(Clone)/roleName [active] 半兽营地首领", output);
    }

    [Fact]
    public void EnterTownBuildsItsTabs()
    {
        // Enters the town in map row row(Clone)#1, then prints its tab bar.
        string output = Play(new[] { "NewRoleLevel=45" }, EnterTown("row(Clone)#1").Concat(new[] { "show " + Town + "/btnGroup" }).ToArray());
        Assert.Contains(Town + "/btnGroup [active]", output);
        string tabs = Town + "/btnGroup/Viewport/Content/";
        // The tab order matters for the other tests: "tab" is 商店, "tab(Clone)" is 驿站, "#1" is 仓库
        // and "#2" is 铁匠铺.
        Assert.Contains(tabs + "tab/Text [active] 商店", output);
        Assert.Contains(tabs + "tab(Clone)/Text [active] 驿站", output);
        Assert.Contains(tabs + "tab(Clone)/Text [active] 仓库", output);
        Assert.Contains(tabs + "tab(Clone)/Text [active] 铁匠铺", output);
    }

    [Fact]
    public void BuyFromTownShop()
    {
        // "item" is shop row 1 and "item(Clone)#n" is row n + 2, so #13 is row 15.
        string item = Town + "/contentView/shopList/view/con/item", buttons = "Canvas/UIManager/itemShow(Clone)/view/Viewport/Content/cell/btnGroup/";
        string drug = Battle + "/drugList/Viewport/Content/itemSlot(Clone)#1", gift = item + "(Clone)#13";   // 新手村's GroceryStore rows 1 and 15
        // The first three purchases follow the count arithmetic in the drug assertion below. btn
        // buys one and btn(Clone) buys five. btn(Clone)#1 opens countPage, whose default of 50 is
        // printed and then confirmed with its btn. The gift is then bought with btn, and the
        // battle page is opened to show the potion slot and the top bar.
        string output = Play(new[] { "NewRoleLevel=45" }, EnterTown("row").Concat(new[] { "show " + item, "show " + gift, "click " + item,
            "click " + buttons + "btn", "click " + item, "click " + buttons + "btn(Clone)", "click " + item, "click " + buttons + "btn(Clone)#1",
            "show " + Root + "/countPage/page", "click " + Root + "/countPage/page/btn", "wait 1", "click " + gift, "click " + buttons + "btn", "wait 1",
            "click " + Root + "/stateUI/bottomUI/battleBtn", "show " + drug, "show " + Root + "/stateUI/topUI" }).ToArray());
        Assert.Contains(item + "/item/itemSlot(Clone)/name [active] 金创药(小量)", output);
        Assert.Contains(item + "/price [active] 100", output);
        Assert.Contains(item + "/good [active] 金币", output);
        Assert.Contains(gift + "/item/itemSlot(Clone)/name [active] 新手礼包", output);
        Assert.Contains(gift + "/good [active] 元宝", output);
        Assert.Contains(Root + "/countPage/page/num [active] 50", output);
        Assert.Contains(drug + "/count [active] 76", output);   // 20 + 1 + 5 + 50
        Assert.Contains(drug + "/name [active] 金创药(小量)", output);
        Assert.Contains(Root + "/stateUI/topUI/gold/val [active] 19.44万", output);   // 200000 - 56 × 100
        Assert.Contains(Root + "/stateUI/topUI/diamond/val [active] 90", output);   // 100 - 10
    }

    [Fact]
    public void ReadTakeAndDeleteMail()
    {
        string box = Town + "/contentView/MailBoxPage", rows = box + "/MailBox/Viewport/Content/";
        // tab(Clone) is the second tab, 驿站. The script opens the first cloned mail, takes its
        // attachment, closes it and deletes read mail. Showing Content itself, with TrimEnd
        // removing the slash, prints every remaining mail row.
        string output = Play(new[] { "NewRoleLevel=45" }, EnterTown("row").Concat(new[] { "click " + Town + "/btnGroup/Viewport/Content/tab(Clone)",
            "click " + rows + "item(Clone)", "wait 1", "show " + box + "/MailPage", "click " + box + "/MailPage/Take", "wait 1",
            "show " + rows + "item(Clone)/Title", "show " + Root + "/stateUI/topUI/diamond/val", "click " + box + "/MailPage/Close",
            "click " + box + "/DeleteReaded", "wait 1", "show " + rows.TrimEnd('/') }).ToArray());
        Assert.Contains(box + "/MailPage/Title [active] 开服礼包", output);
        Assert.Contains(box + "/MailPage/ItemList/Viewport/Content/itemSlot(Clone)/name [active] 元宝", output);
        Assert.Contains(rows + "item(Clone)/Title [active] 开服礼包 <color=#67AD2E>已领取</color>", output);
        Assert.Contains(Root + "/stateUI/topUI/diamond/val [active] 200", output);
        Assert.Contains(rows + "item/Title [active] 欢迎", output);
        Assert.Contains(rows + "item(Clone) [inactive]", output);   // the read and taken mail is deleted
    }

    [Fact]
    public void StorageDepositAndWithdraw()
    {
        string page = Town + "/contentView/storagePage", pack = page + "/package/Viewport/Content/grid", store = page + "/storage/Viewport/Content/grid";
        // tab(Clone)#1 is the third tab, 仓库. The bag's first slot is moved into storage and then
        // clicked back out, with both grids shown before, between and after.
        string output = Play(new[] { "NewRoleLevel=45" }, EnterTown("row(Clone)").Concat(new[] { "click " + Town + "/btnGroup/Viewport/Content/tab(Clone)#1",
            "show " + pack, "click " + pack + "/itemSlot(Clone)", "wait 1", "show " + store, "show " + pack,
            "click " + store + "/itemSlot(Clone)", "wait 1", "show " + store, "show " + pack }).ToArray());
        string first = pack + "/itemSlot(Clone)/name [active] 经验宝珠";   // the bag's first slot: before, and after taking it back
        // The bag is shown three times. Exactly two matching lines means the first slot holds 经验宝珠
        // before the deposit and after the withdrawal, but not in between.
        Assert.Equal(2, output.Split('\n').Count(l => l.TrimEnd() == first));
        // The storage slot is active after the deposit, and after the withdrawal it is hidden but
        // still carries the name.
        Assert.Contains(store + "/itemSlot(Clone)/name [active] 经验宝珠", output);
        Assert.Contains(store + "/itemSlot(Clone)/name [inactive] 经验宝珠", output);
    }

    [Fact]
    public void StrengthenEquipmentSlot()
    {
        string page = Town + "/contentView/strength";
        // tab(Clone)#2 is the fourth tab, 铁匠铺. Selecting the weapon slot and pressing strengthBtn
        // raises only that slot, so cloth must stay at +0.
        string output = Play(new[] { "NewRoleLevel=45", "NewRoleItems=431#5" }, EnterTown("row(Clone)#1").Concat(new[] {
            "click " + Town + "/btnGroup/Viewport/Content/tab(Clone)#2", "click " + page + "/weapon", "click " + page + "/strengthBtn", "wait 1",
            "show " + page }).ToArray());
        Assert.Contains(page + "/weapon/level [active] +1", output);
        Assert.Contains(page + "/cloth/level [active] +0", output);
        Assert.Contains(page + "/itemDesc [active] 需求金币数500", output);   // the next level's cost
    }

    [Fact]
    public void RefineWornEquipment()
    {
        string page = Town + "/contentView/equipRefine";
        // In the town of row(Clone)#4, the fourth tab is the refiner page, whose strengthBtn
        // refines the worn weapon. Its third tab, the storage page, is then used to print the bag
        // with the remaining 精炼石.
        string output = Play(new[] { "NewRoleLevel=45", "NewRoleItems=55#10" }, EnterTown("row(Clone)#4").Concat(new[] {
            "click " + Town + "/btnGroup/Viewport/Content/tab(Clone)#2", "show " + page + "/weapon", "click " + page + "/weapon/itemSlot(Clone)",
            "click " + page + "/strengthBtn", "wait 1", "click " + Town + "/btnGroup/Viewport/Content/tab(Clone)#1",
            "show " + Town + "/contentView/storagePage/package/Viewport/Content" }).ToArray());
        Assert.Contains(page + "/weapon/itemSlot(Clone)/name [active] 新手武器", output);
        // One slot prints its count line, then two more lines, then its name line. The regex
        // requires a count of 5 exactly three lines before a 精炼石 name.
        Assert.Matches(@"/itemSlot\(Clone\)/count \[active\] 5\r?\n(.*\r?\n){2}.*/itemSlot\(Clone\)/name \[active\] 精炼石", output); // 10 - 5 spent
    }

    [Fact]
    public void TakeRedPacket()
    {
        string pool = Root + "/hongbaopool";
        // The pool is shown before and after taking the red card, together with the tip listing
        // the reward and the 元宝 total.
        string output = Play(new string[0], "show " + pool, "click " + pool + "/redCard(Clone)", "wait 1", "show " + pool,
            "show " + Tips, "show " + Root + "/stateUI/topUI/diamond/val");
        Assert.Contains(pool + "/redCard(Clone)/info/Viewport/Content/info [active] 系统的20个红包\\n大佬说:开服大吉，见者有份", output);
        Assert.Contains(Tips + "/msgWin/port/Content/msg [active] 领取红包获得下列物品", output);
        Assert.Contains(Tips + "/itemList/view/con/itemSlot(Clone)/name [active] 元宝", output);
        Assert.Contains(Root + "/stateUI/topUI/diamond/val [active] 110", output);
        // Exactly one active red card line across both shows: the card is there before the click
        // and gone after it.
        Assert.Single(output.Split('\n'), l => l.StartsWith(pool + "/redCard(Clone) [active]"));   // shown, then taken away
    }

    [Fact]
    public void RenameCharacter()
    {
        // Clicking the name opens the tip with an input. Typing there and confirming renames the
        // role, and the rename is paid for from the 2000 extra 元宝.
        string output = Play(new[] { "NewRoleItems=2#2000" }, "click " + Root + "/stateUI/topUI/name", "type " + Tips + "/input 新名字",
            "click " + Tips + "/yesBtn", "wait 1", "show " + Root + "/stateUI/topUI");
        Assert.Contains(Root + "/stateUI/topUI/name [active] 新名字  Lv.1 PK值:0", output);
        Assert.Contains(Root + "/stateUI/topUI/diamond/val [active] 1100", output);   // 100 + 2000 - 1000
    }

    [Fact]
    public void MainMenuSwitchesPages()
    {
        string menu = Root + "/stateUI/bottomUI", pages = Root + "/uiGroup", tab = Town + "/btnGroup/Viewport/Content/tab(Clone)";
        string output = Play(new[] { "NewRoleLevel=45" }, new[] { "show " + menu, "click " + menu + "/roleBtn", "click " + menu + "/missionBtn",
            "show " + pages, "show " + menu }.Concat(EnterTown("row")).Concat(new[] { "click " + tab, "click " + Town + "/back",
            "click " + Map + "/mapPage/mainTown/view/Content/row(Clone)", "wait 1", "click " + tab, "show " + Town + "/contentView" }).ToArray());
        Assert.Contains(menu + "/battleBtn [active] [on]", output);                  // the battle page is open at the start
        Assert.Contains(pages + "/GamePlay(Clone) [active]", output);                 // opening a page closes the one before
        Assert.Contains(pages + "/rolePage(Clone) [inactive]", output);
        Assert.Contains(pages + "/battlePage(Clone) [inactive]", output);
        Assert.Contains(menu + "/roleBtn [active] [off]", output);
        Assert.Contains(Town + "/contentView/MailBoxPage [active]", output);         // 驿站 of a second town opens with one click
        Assert.Contains(Town + "/contentView/shopList [inactive]", output);
    }

    [Fact]
    public void ServerBroadcastScrolls()
    {
        string output = Play(new string[0], "show " + Root + "/broadcast");
        // The broadcast bar already holds the server's welcome for j8 without any click.
        Assert.Contains(Root + "/broadcast/Message [active] 欢迎 j8 来到一区", output);
    }
}
