/*
 * These tests run the same server-and-player scripts for chat, settings, ads, the 元宝 shop, trade
 * and combine. Run covers the plain case, and Play adds server settings and an optional data
 * directory. Redeem and OpenGamePlay are reusable command blocks: tests that need a higher level
 * redeem first, then leave the settings page and open the GamePlay page, whose Tabs buttons
 * (picked by #n) select guild, trade or combine. Tip and float message paths are given without the
 * Canvas prefix. Several checks cut the output at the last echoed "> show" command so that only
 * the final state is asserted.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Chat, settings, CD key, ad speed-ups, the 元宝 spending-reward page, the trade market, special combine.
[Collection("GameServer")]
public class ChatSettingsAndMarketTests
{
    const string Root = "Canvas/UIManager/root(Clone)";
    const string Option = "Canvas/UIManager/option(Clone)";
    const string Tip = "tipPage(Clone)/window";  // the shown one of the reused tip windows
    const string Chat = Root + "/uiGroup/battlePage(Clone)/chat";
    const string Tabs = Root + "/uiGroup/GamePlay(Clone)/pageBg/btnGroup/Viewport/Content/btn(Clone)";
    const string Trade = Root + "/uiGroup/GamePlay(Clone)/pageBg/pageContent/trade";
    const string Combine = Root + "/uiGroup/GamePlay(Clone)/pageBg/pageContent/combine";

    /// <summary>
    /// No server settings and no data directory are passed.
    /// </summary>
    static string Run(string account, params string[] lines)
    {
        return Play(new string[0], null, account, lines);
    }

    // a server with these settings; with DATA given, the player keeps its PlayerPrefs there
    static string Play(string[] settings, string data, string account, string[] lines)
    {
        Process server = Programs.StartServer(settings);
        try
        {
            var commands = Programs.EnterGame(account).Concat(lines).ToArray();
            // RunPlayer gets the data directory only when one is given, so that a later run can
            // read the same PlayerPrefs.
            return data == null ? Programs.RunPlayer(commands) : Programs.RunPlayer(data, commands);
        }
        finally { Programs.Stop(server); }
    }

    // open the settings (topUI/setting) and redeem the stand-in's CD key MIR2024: level 45, 元宝 and goods
    static readonly string[] Redeem = { "click " + Root + "/stateUI/topUI/setting", "type " + Option + "/page/cdKey/val MIR2024",
        "click " + Option + "/page/cdKey/btn", "wait 1", "show " + Tip, "click " + Tip + "/confirmBtn" };

    /// <summary>
    /// Redeem leaves the settings page open, so its background is clicked before the mission button
    /// opens GamePlay, and the half-second wait lets it build.
    /// </summary>
    static readonly string[] OpenGamePlay = { "click " + Option + "/bg", "click " + Root + "/stateUI/bottomUI/missionBtn", "wait 0.5" };

    [Fact]
    public void CdKeyGivesItsRewardOnce()
    {
        // The key is still typed in the input, so a second click on the redeem button tries it
        // again and must get only the already-used float message.
        string output = Run("k1", Redeem.Concat(new[] { "show " + Root + "/stateUI/topUI/name", "click " + Option + "/page/cdKey/btn",
            "wait 1", "show floatMsg(Clone)" }).ToArray());
        Assert.Contains(Tip + "/msgWin/port/Content/msg [active] 获得奖励", output);
        Assert.Contains("itemSlot(Clone)/name [active] 戒指碎片", output);
        Assert.Contains("topUI/name [active] k1  Lv.45", output);
        Assert.Contains("floatMsg(Clone)/Text [active] <color=red>激活码已使用</color>", output);
    }

    [Fact]
    public void ChatOnGuildWorldAndSystemChannels()
    {
        // Tabs#7 is the guild tab, and lines is the chat list whose "line" rows are printed after
        // each send.
        string gp = Root + "/uiGroup/GamePlay(Clone)", guild = gp + "/pageBg/pageContent/guild/guildList/tips", lines = Chat + "/chatList/Viewport/Content";
        // level 42 unlocks 聊天 and 行会; a guild costs 沃玛号角*1 金币*100W (as in GuildTests)
        string output = Play(new[] { "NewRoleLevel=42", "NewRoleItems=487#2,1#1000000" }, null, "c1", new[] {
            "click " + Root + "/stateUI/bottomUI/missionBtn", "wait 1", "click " + Tabs + "#7", "wait 1", "type " + guild + "/input 沙城霸主",
            "click " + guild + "/btn", "click " + Tip + "/yesBtn", "wait 1", "click " + Root + "/stateUI/bottomUI/battleBtn",
            "click " + Chat + "/chatKind/guildBtn", "wait 0.5", "type " + Chat + "/input 行会集合", "click " + Chat + "/send", "wait 0.5",
            "show " + lines + "/line", "click " + Chat + "/chatKind/worldBtn", "type " + Chat + "/input 你好世界", "click " + Chat + "/send",
            "wait 0.5", "type " + Chat + "/input 再来", "click " + Chat + "/send", "show floatMsg(Clone)", "show " + lines + "/line",
            "click " + lines + "/line", "wait 3", "click " + Chat + "/chatKind/system", "show " + lines });
        // Regexes are used because a colour tag sits between the [一区] server label and the name.
        // The second world message, sent half a second after the first, must be refused with the
        // too-frequent float message instead.
        Assert.Matches("Content/line \\[active\\] .*\\[一区\\].*c1</color>: 行会集合", output);
        Assert.Matches("Content/line \\[active\\] .*\\[一区\\].*c1</color>: 你好世界", output);
        Assert.Contains("floatMsg(Clone)/Text [active] 发送太频繁啦", output);
        Assert.Contains("Content/line [active] [系统]: ", output);
    }

    [Fact]
    public void SettingsAreKeptAndAutoPotionDrinks()
    {
        // One data directory serves both player runs and is deleted in finally along with stopping
        // the server.
        string drugs = Root + "/uiGroup/battlePage(Clone)/battle/drugList", data = Programs.NewDataDir(), output, prefs, again;
        Process server = Programs.StartServer();
        try
        {
            // The options page is changed (skill effect off, high quality, 95 and 40% potion
            // thresholds, and the hp auto-potion on with 金创药(小量) chosen through setBtn), then the
            // potion list is shown before and after a 12-second battle. Exit and yes quit the
            // player, so the final show of Option is never run.
            output = Programs.RunPlayer(data, Programs.EnterGame("s1").Concat(Redeem).Concat(new[] { "click " + Option + "/page/closeSkillEffect", "click " + Option + "/page/qualitySetting/high",
            "type " + Option + "/page/DrugContent/hpRecover/Rate 95", "type " + Option + "/page/DrugContent/mpRecover/Rate 40%",
            "click " + Option + "/page/DrugContent/hpRecover",
            "click " + Option + "/page/DrugContent/hpRecover/setBtn", "click " + Tip + "/itemList/view/con/itemSlot(Clone)", "click " + Tip + "/yesBtn",
            "show " + Option + "/page", "show " + drugs, "wait 12", "show " + drugs,
            "click " + Option + "/page/exit", "click " + Tip + "/yesBtn", "wait 1", "show " + Option }).ToArray());
            prefs = File.ReadAllText(Path.Combine(data, "PlayerPrefs.txt"));   // a restart: the saved settings shown again
            // The second run creates no role. It waits for the start, logs in with the saved
            // account, and opens the settings to see whether quality is still high.
            again = Programs.RunPlayer(data, new[] { "wait 4" }.Concat(Programs.LogIn()).Concat(new[] { "wait 2",
                "click " + Root + "/stateUI/topUI/setting", "show " + Option + "/page/qualitySetting" }).ToArray());
        }
        finally { Programs.Stop(server); Directory.Delete(data, true); }
        Assert.Contains("page/qualitySetting/high [active] [on]", again);
        Assert.Contains("skillEffect\ts:False", prefs);                                      // kept by PlayerCache
        Assert.Contains("qualitySet\ts:True", prefs);
        Assert.Contains("血药百分比\ts:95", prefs);
        Assert.Contains("蓝药百分比\ts:40", prefs);                                       // typed with the shown percent sign
        Assert.Contains("自动血药\ts:True", prefs);
        Assert.Contains("血药\ts:31", prefs);
        Assert.Contains("page/closeSkillEffect [active] [off]", output);
        Assert.Contains("page/qualitySetting/high [active] [on]", output);
        Assert.Contains("DrugContent/hpRecover [active] [on]", output);
        Assert.Contains("DrugContent/hpRecover/Rate [active] 95%", output);
        Assert.Contains("DrugContent/hpRecover/Name [active] 金创药(小量)", output);
        // Captures the count of every slot whose name is 金创药(小量) within the next four lines, with
        // no other count line in between.
        var counts = Regex.Matches(output, "count \\[active\\] (\\d+)\\r?\\n(?:(?![^\\n]*count)[^\\n]*\\n){0,3}[^\\n]*name \\[active\\] 金创药\\(小量\\)")
            .Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
        // At least two such counts must be found, and the last must be smaller than the one before
        // it, meaning fewer potions after the 12-second wait than before.
        Assert.True(counts.Count >= 2 && counts.Last() < counts[counts.Count - 2], output);  // the auto-potion drank (BattleQuickDrug)
        // Line endings are normalised first, so the echoed command is matched whether the output
        // uses \r\n or \n.
        Assert.DoesNotContain("> show " + Option + "\n", output.Replace("\r", ""));           // 退出 quit the game
    }

    [Fact]
    public void TwoAdsEachGiveTwoSpeedUps()
    {
        // Each ad is taken through adFast and yesBtn, the message is printed, and confirmBtn
        // closes it before the second ad, whose message must show the total rising from 2 to 4.
        string output = Run("a1", new[] { "click " + Root + "/stateUI/topUI/setting",
            "click " + Option + "/page/adFast", "show " + Tip + "/msgWin", "click " + Tip + "/yesBtn", "wait 1", "show " + Tip + "/msgWin", "click " + Tip + "/confirmBtn",
            "click " + Option + "/page/adFast", "click " + Tip + "/yesBtn", "wait 1", "show " + Tip + "/msgWin" });
        Assert.Contains("msg [active] 观看广告可以5个积分和两次战斗加速机会，共剩余12次", output);
        Assert.Contains("msg [active] 当前加速战斗剩余次数:2", output);   // 优量汇 (VideoAd)
        Assert.Contains("msg [active] 当前加速战斗剩余次数:4", output);   // 穿山甲 (ChuanShanJiaAd)
    }

    [Fact]
    public void DiamondOpensSpendingRewardPage()
    {
        string shop = Root + "/gameShop(Clone)", output;
        // The server itself grants the 2000 extra 元宝, so the first run can pay 1000 for the
        // rename.
        Process server = Programs.StartServer("NewRoleItems=2#2000");
        try
        {
            Programs.RunPlayer(Programs.EnterGame("g1").Concat(new[] { "click " + Root + "/stateUI/topUI/name", "type " + Tip + "/input g2",
                "click " + Tip + "/yesBtn", "wait 1" }).ToArray());   // renaming spends 1000 元宝; then log in again
            // The second run logs in as g1 again and opens the shop from the top bar's 元宝. back
            // then closes it, and the last show must print it inactive.
            output = Programs.RunPlayer(Programs.LogInAs("g1").Concat(new[] { "wait 2", "click " + Root + "/stateUI/topUI/diamond", "show " + shop, "click " + shop + "/page/back", "show " + shop }).ToArray());
        }
        finally { Programs.Stop(server); }
        Assert.Contains(shop + "/page/chargeInfo [active] 当前元宝消费:1000", output);
        Assert.Contains("item_0/title [active] 消费元宝满100可获得", output);
        Assert.Contains("item_8/title [active] 消费元宝满100000可获得", output);
        Assert.Contains(shop + " [inactive]", output);
    }

    [Fact]
    public void TradeSellTakeBackBuyAndHistory()
    {
        string rows = Trade + "/ScrollView/Viewport/Content";
        // Tabs#13 is trade. The first row's item is listed as 2 for 200 积分, then taken back from
        // the selling tab. After a 1.5-second wait the all-listings tab is opened, where the row's
        // button reads 购买, and buying it must succeed. Finally the history tab is printed.
        string output = Run("t1", Redeem.Concat(OpenGamePlay).Concat(new[] { "click " + Tabs + "#13", "wait 0.5",
            "click " + rows + "/row/btn", "type " + Trade + "/sellPage/page/count 2", "type " + Trade + "/sellPage/page/price 200",
            "click " + Trade + "/sellPage/page/btn", "wait 0.5",
            "click " + Trade + "/Btns/mySellingTag", "wait 0.5", "show " + rows + "/row",
            "click " + rows + "/row/btn", "click " + Tip + "/yesBtn", "wait 0.5", "show floatMsg(Clone)", "wait 1.5",
            "click " + Trade + "/Btns/allSellListTag", "wait 0.5", "show " + rows + "/row",
            "click " + rows + "/row/btn", "click " + Tip + "/yesBtn", "wait 0.5", "show floatMsg(Clone)",
            "click " + Trade + "/Btns/mySellTag", "wait 0.5", "show " + rows }).ToArray());
        Assert.Contains(rows + "/row/itemSlot/itemSlot(Clone)/name [active] 转生丹", output);
        Assert.Contains(rows + "/row/price [active] 积分 :200", output);
        Assert.Contains(rows + "/row/btn/Text [active] 下架", output);
        Assert.Contains("floatMsg(Clone)/Text [active] 已取回", output);
        Assert.Contains(rows + "/row/btn/Text [active] 购买", output);
        Assert.Contains("floatMsg(Clone)/Text [active] 购买成功", output);
        // Only the text after the last show of the rows is the history list, so an earlier print
        // cannot satisfy these checks.
        string history = output.Substring(output.LastIndexOf("> show " + rows));
        Assert.Contains(rows + "/row/itemSlot/itemSlot(Clone)/name [active] 荣誉礼包(大)", history);
        Assert.Contains(rows + "/row/btn [inactive]", history);
    }

    [Fact]
    public void SpecialCombineMakesTheRing()
    {
        string store = Combine + "/store/storeList/Viewport/Content/itemSlot(Clone)";
        // Tabs#14 is combine. The recipe row is printed, the page is closed by its background, and
        // the first two store slots (the fragments from the CD key) are put in before the title
        // button combines them. The store is then printed again.
        string output = Run("m1", Redeem.Concat(OpenGamePlay).Concat(new[] { "click " + Tabs + "#14", "wait 0.5",
            "show " + Combine + "/page/page/Viewport/Content/row", "click " + Combine + "/page/bg",
            "click " + store + "#0", "click " + store + "#1", "click " + Combine + "/title/btn", "wait 1",
            "show " + Tip, "click " + Tip + "/confirmBtn", "show " + Combine + "/store" }).ToArray());
        Assert.Contains("row/combine/itemSlot(Clone)/name [active] 珍品戒指(1阶)", output);
        Assert.Contains(Tip + "/msgWin/port/Content/msg [active] 恭喜获得", output);
        // After the combine, the store must hold the ring and no 戒指碎片 any more.
        string after = output.Substring(output.LastIndexOf("> show " + Combine + "/store"));
        Assert.Contains(store + " [active]", after);
        Assert.Contains("name [active] 珍品戒指(1阶)", after);
        Assert.DoesNotContain("name [active] 戒指碎片", after);
    }
}
