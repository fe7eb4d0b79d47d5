/*
 * Guild scenarios are run against one server per test, with scripted accounts "ga" and "gb".
 * Create builds the lines that log an account in, open the guild page and found the guild; Open
 * reaches the page, and Reopen switches to another tab and back to redraw it. Play owns a server
 * for a single player. The browsing test and the member-management test instead share one server
 * between both accounts, so gb sees what ga made. In the member test the two players run at once,
 * and the order of their actions rests on fixed waits.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

// Guilds — browse, apply and create; the guild home (bulletin, minimum level, daily reward, leave); applications
// and members; the siege sign-up and the sneak attack — each through the player's start, with the GameServer stand-in.
[Collection("GameServer")]
public class GuildTests
{
    /// <summary>
    /// Path of the GamePlay page under the UI root.
    /// </summary>
    const string GamePlay = "Canvas/UIManager/root(Clone)/uiGroup/GamePlay(Clone)";
    const string Guild = GamePlay + "/pageBg/pageContent/guild";
    /// <summary>
    /// The guild's own home page, reached once the role belongs to a guild.
    /// </summary>
    const string Home = Guild + "/guildMemberPage";
    /// <summary>
    /// The instance battle view that the guild's maps open into.
    /// </summary>
    const string Battle = GamePlay + "/instanceBattlePage";
    const string Tips = "Canvas/UIManager/tipPage(Clone)/window";
    const string Fly = "Canvas/floatMsg(Clone)";
    // level 35 unlocks 行会 (SystemUnlock), 42 enters 沙巴克皇宫; a guild costs 沃玛号角*1 金币*100W, the siege one more 沃玛号角
    static readonly string[] Rich = { "NewRoleLevel=42", "NewRoleItems=487#2,1#1000000" };

    // the lines that open GamePlay's 行会 page (the 9th button) — again, when the page is open already
    static readonly string[] Open = { "click Canvas/UIManager/root(Clone)/stateUI/bottomUI/missionBtn", "wait 1",
        "click " + GamePlay + "/pageBg/btnGroup/Viewport/Content/btn(Clone)#7", "wait 1" };
    /// <summary>
    /// Clicking another tab and then the guild tab again redraws the page, so state the server
    /// changed meanwhile is shown.
    /// </summary>
    static readonly string[] Reopen = { "click " + GamePlay + "/pageBg/btnGroup/Viewport/Content/btn(Clone)#6",
        "click " + GamePlay + "/pageBg/btnGroup/Viewport/Content/btn(Clone)#7", "wait 1" };

    // a new role that opens the guild page and creates the guild 沙城霸主
    static string[] Create(string account)
    {
        // The confirmation window is shown before yes is clicked, so its cost text appears in the
        // output.
        return Programs.EnterGame(account).Concat(Open).Concat(new[] { "type " + Guild + "/guildList/tips/input 沙城霸主",
            "click " + Guild + "/guildList/tips/btn", "show " + Tips + "/msgWin", "click " + Tips + "/yesBtn", "wait 1" }).ToArray();
    }

    // the guild's activity tab, the map of that row (row, row(Clone)#0, ...) and its first line: the instance battle view
    static string[] EnterGuildMap(string row)
    {
        // The wait of 2 seconds lets the map load before the huanggong button is shown and
        // clicked.
        return new[] { "click " + Home + "/btnGroup/actBtn", "click " + Home + "/instancePage/page/view/Content/" + row + "/btn", "wait 1",
            "click " + Home + "/instancePage/childPage/view/Content/row/btn", "wait 2", "show " + Battle + "/huanggong", "click " + Battle + "/huanggong", "wait 1" };
    }

    /// <summary>
    /// Starts a server, runs one player script and stops the server even when the player run
    /// throws.
    /// </summary>
    static string Play(string[] settings, string[] lines)
    {
        var server = Programs.StartServer(settings);
        try { return Programs.RunPlayer(lines); }
        finally { Programs.Stop(server); }
    }

    [Fact]
    public void BrowseApplyCreate()
    {
        // One server for both players, so gb's list holds the guild ga just made.
        Process server = Programs.StartServer(Rich);
        try
        {
            // ga runs to the end before gb starts, so the guild exists when gb browses.
            string leader = Programs.RunPlayer(Create("ga").Concat(new[] { "show " + Home + "/bg", "show " + Home + "/mainPage/textBg" }).ToArray());
            Assert.Contains(Tips + "/msgWin/port/Content/msg [active] 创建行会需要沃玛号角*1 金币*100W,等级达到35级", leader);
            Assert.Contains(Home + "/bg/guildName [active] 沙城霸主", leader);
            Assert.Contains(Home + "/mainPage/textBg/Text [active] 行会老大:ga", leader);

            string row = Guild + "/guildList/list/view/Content/guild";
            string other = Programs.RunPlayer(Programs.EnterGame("gb").Concat(Open).Concat(new[] { "show " + row, "click " + row,
                "click " + Tips + "/yesBtn", "wait 0.5", "show " + Fly }).ToArray());
            Assert.Contains(row + "/name [active] 沙城霸主", other);
            Assert.Contains(row + "/owner [active] 会长:ga", other);
            // One member, ga, out of a cap of 50.
            Assert.Contains(row + "/num [active] 人数  1/50", other);
            // gb applies while ga is offline, so only the application's success is checked here.
            Assert.Contains(Fly + "/Text [active] 申请成功", other);
        }
        finally { Programs.Stop(server); }
    }

    [Fact]
    public void GuildHomeBulletinLevelRewardLeave()
    {
        // One script sets the bulletin, sets the minimum level to 40, takes the daily reward, then
        // leaves the guild. The waits let each server reply arrive before the next step.
        string output = Play(Rich, Create("ga").Concat(new[] { "click " + Home + "/mainPage/alertBtn",
            "type " + Home + "/mainPage/alertPage/input 今晚八点攻沙", "click " + Home + "/mainPage/alertPage/alertBtn", "wait 1.5",
            "show " + Home + "/mainPage/guildBulletin",
            "click " + Home + "/mainPage/setLevel", "type " + Tips + "/input 40", "click " + Tips + "/yesBtn", "wait 0.5", "show " + Fly,
            "click " + Home + "/mainPage/sign", "wait 1", "show " + Tips, "click " + Tips + "/confirmBtn",
            "click " + Home + "/mainPage/exitBtn", "click " + Tips + "/yesBtn", "wait 0.5", "show " + Fly, "show " + Guild }).ToArray());
        Assert.Contains(Home + "/mainPage/guildBulletin/Viewport/Content/Text [active] 今晚八点攻沙", output); // GuildBulletinNotify
        Assert.Contains(Fly + "/Text [active] 设置成功", output);
        Assert.Contains(Tips + "/msgWin/port/Content/msg [active] 恭喜获得", output);   // the daily reward, by ItemChangeNotify
        Assert.Contains(Tips + "/itemList/view/con/itemSlot(Clone)/name [active] 金币", output);
        Assert.Contains(Fly + "/Text [active] 退出成功", output);
        // After leaving, the page falls back to the guild list...
        Assert.Contains(Guild + "/guildList [active]", output);
        // ...and the home page is hidden.
        Assert.Contains(Home + " [inactive]", output);
    }

    // two players at once: gb applies while the leader ga is online (GuildRequestNotify), ga accepts (gb gets GuildEnterNotify),
    // makes gb an officer and hands the lead over; then gb, the new leader, removes ga
    [Fact]
    public async Task ReviewApplicationsAndManageMembers()
    {
        string members = Home + "/memberList/view/Content";
        Process server = Programs.StartServer(Rich);
        try
        {
            // gb runs on another thread. It waits 6 seconds so ga's guild exists, applies, then
            // waits 20 seconds while ga accepts, promotes and hands over the lead. It then reopens
            // the page and removes ga.
            var applicant = Task.Run(() => Programs.RunPlayer(Programs.EnterGame("gb").Concat(new[] { "wait 6" }).Concat(Open).Concat(new[] {
                "click " + Guild + "/guildList/list/view/Content/guild", "click " + Tips + "/yesBtn", "wait 20" }).Concat(Reopen).Concat(new[] {
                "show " + Home + "/bg", "show " + Home + "/mainPage/textBg", "click " + Home + "/btnGroup/memBtn", "click " + members + "/member(Clone)",
                "click " + Home + "/memberOption/option/del", "wait 0.5", "show " + Fly }).Concat(Reopen).Concat(new[] { "show " + Home + "/memberList" }).ToArray()));
            // ga waits 12 seconds so gb's application has arrived before the request list is
            // opened; the member actions follow, each with a wait for the server.
            string leader = Programs.RunPlayer(Create("ga").Concat(new[] { "wait 12", "show " + Fly }).Concat(Reopen).Concat(new[] {
                "click " + Home + "/btnGroup/reqBtn", "show " + Home + "/requestList/view/Content/request/roleName",
                "click " + Home + "/requestList/view/Content/request/confirm", "wait 1", "click " + Home + "/btnGroup/memBtn",
                "click " + members + "/member(Clone)", "click " + Home + "/memberOption/option/officer", "wait 1", "show " + members + "/member(Clone)/title",
                "click " + members + "/member(Clone)", "click " + Home + "/memberOption/option/giveMaster", "click " + Tips + "/yesBtn", "wait 1",
                "show " + members }).ToArray());
            // Awaited only after ga's script finishes, so both outputs are complete before any
            // assertion.
            string other = await applicant;
            Assert.Contains("/Text [inactive] 新的成员申请", leader);
            Assert.Contains("request/roleName [active] gb", leader);
            Assert.Contains(members + "/member(Clone)/title [active] <color=yellow>官员</color>", leader);
            // After the hand-over, gb leads and is listed first.
            Assert.Contains(members + "/member/roleName [active] gb", leader);        // the leader comes first
            Assert.Contains(members + "/member/title [active] <color=red>会长</color>", leader);
            // ga, no longer leader, shows as an ordinary member.
            Assert.Contains(members + "/member(Clone)/title [active] 会员", leader);
            Assert.Contains(Home + "/bg/guildName [active] 沙城霸主", other);          // gb entered by GuildEnterNotify
            Assert.Contains(Home + "/mainPage/textBg/Text [active] 行会老大:gb", other);
            Assert.Contains(Fly + "/Text [active] 操作成功", other);
            // Only gb is left after removing ga.
            Assert.Contains(Home + "/memberList/roleCount [active] 工会人数:1", other);
            Assert.Contains(members + "/member(Clone) [inactive]", other);          // the removed ga is no longer listed
        }
        finally { Programs.Stop(server); }
    }

    [Fact]
    public void SiegeSignUpAndList()
    {
        string guilder = Battle + "/guilder";
        // row(Clone)#0 is the guild map where the siege sign-up is made; the signed list is read
        // through lookBtn.
        string output = Play(Rich, Create("ga").Concat(EnterGuildMap("row(Clone)#0")).Concat(new[] { "show " + guilder + "/slot",
            "click " + guilder + "/confirmBtn", "click " + Tips + "/yesBtn", "wait 0.5", "show " + Fly, "click " + guilder + "/lookBtn", "wait 1",
            "show " + guilder + "/pageOfView/list" }).ToArray());
        Assert.Contains(Battle + "/huanggong/Text [active] 沙城使者", output);   // in 沙巴克皇宫 (GuildKind 2)
        Assert.Contains(guilder + "/slot/itemSlot(Clone)/name [active] 沃玛号角", output);
        // The sign-up spends the second horn item in Rich, leaving its success message.
        Assert.Contains(Fly + "/Text [active] 提交成功,请等待周六8-10点的战斗吧", output);
        Assert.Contains(guilder + "/pageOfView/list/Viewport/Content/guild [active] <color=yellow>沙城霸主</color> 行会", output);
    }

    [Fact]
    public void SneakAttackNeedsTwentyInThePassage()
    {
        string touxi = Battle + "/touxi";
        // row is the passage map; only ga is in it, so the attack is refused.
        string output = Play(Rich, Create("ga").Concat(EnterGuildMap("row")).Concat(new[] { "show " + touxi + "/peopleCnt",
            "click " + touxi + "/confirmBtn", "wait 0.3", "show " + Fly }).ToArray());
        Assert.Contains(Battle + "/huanggong/Text [active] 暗道偷袭", output);   // in 秘密栈道 (GuildKind 1)
        // One member of the guild in the passage, below the 20 needed.
        Assert.Contains(touxi + "/peopleCnt [active] 栈道本行会人员数量1人", output);
        Assert.Contains(Fly + "/Text [active] '人数不足20人，去送吗？", output);
    }
}
