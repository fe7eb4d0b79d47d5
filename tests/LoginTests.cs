/*
 * Drives the player program through the login screen with scripted stdin lines and asserts on the
 * node lines it prints. Run starts a fresh GameServer for one player run and stops it in finally,
 * even if the run throws. Register builds the lines that open the register form, fill it, submit
 * it and close the alert. Each test joins such sequences, starting with "wait 4" before the first
 * click, then looks for path, active state and text in the printed "show" lines.
 */
using System.Diagnostics;
using System.Linq;
using Xunit;

// Log in, register, change password, bulletin, choose a server, enter the game, create a role.
[Collection("GameServer")]
public class LoginTests
{
    /// <summary>
    /// Prefix of every login-page path; the same constant drives EnterGame and LogInAs.
    /// </summary>
    const string Login = Programs.LoginPage;
    /// <summary>
    /// Tip-page window; assertions add /msgWin, /itemList or a button to it.
    /// </summary>
    const string Tip = "Canvas/UIManager/tipPage(Clone)/window";
    /// <summary>
    /// Floating-message node; each check reads its Text child right after the click that raised it.
    /// </summary>
    const string Fly = "Canvas/floatMsg(Clone)";

    /// <summary>
    /// A server per call gives every test fresh accounts and roles, so the names used by one test
    /// never collide with another's.
    /// </summary>
    static string Run(params string[] lines)
    {
        Process server = Programs.StartServer();
        try { return Programs.RunPlayer(lines); }
        finally { Programs.Stop(server); }
    }

    // register ACCOUNT with password PWD through assign/btn and confirm the 注册成功 alert
    static string[] Register(string account, string pwd)
    {
        // "wait 1" lets the register response arrive before the alert is shown, and the confirm
        // click closes it so later clicks reach the login page.
        return new[] { "click " + Login + "/prelogin/regiterBtn", "type " + Login + "/assign/account " + account,
            "type " + Login + "/assign/pwd1 " + pwd, "click " + Login + "/assign/btn", "wait 1", "show " + Tip + "/msgWin",
            "click " + Tip + "/confirmBtn" };
    }

    [Fact]
    public void LogInRefusesBadInputAndShowsServerList()
    {
        // Three refused attempts, each followed by a show of the floating message: empty fields, a
        // 21-character account, then a valid account with a 31-character password. After
        // Register("l1", "p1") the login button is clicked without typing, because registration
        // leaves the account and password in the prelogin fields.
        string output = Run(new[] { "wait 4", "click " + Login + "/prelogin/loginBtn", "show " + Fly, "wait 2",
            "type " + Login + "/prelogin/account " + new string('a', 21), "type " + Login + "/prelogin/pwd p",
            "click " + Login + "/prelogin/loginBtn", "show " + Fly, "wait 2",
            "type " + Login + "/prelogin/account l1", "type " + Login + "/prelogin/pwd " + new string('p', 31),
            "click " + Login + "/prelogin/loginBtn", "show " + Fly, "wait 2" }
            .Concat(Register("l1", "p1")).Concat(new[] { "click " + Login + "/prelogin/loginBtn", "wait 1", "show " + Login + "/serverList" }).ToArray());
        Assert.Contains(Fly + "/Text [active] 账号和密码不能为空", output);
        Assert.Contains(Fly + "/Text [active] 账号不符合规范", output);
        Assert.Contains(Fly + "/Text [active] 密码不符合规范", output);
        Assert.Contains(Login + "/serverList [active]", output);
        // Only the tail of the server-entry path is matched, so the check does not depend on the
        // list's full path.
        Assert.Contains("/Content/server/name [active] 一区", output);
    }

    [Fact]
    public void RegisterRefusesSpacesThenFillsLoginFields()
    {
        // "a b" holds a space and is refused with the same text as the over-long account in the
        // previous test.
        string output = Run(new[] { "wait 4", "click " + Login + "/prelogin/regiterBtn", "type " + Login + "/assign/account a b",
            "type " + Login + "/assign/pwd1 p2", "click " + Login + "/assign/btn", "wait 1", "show " + Fly }
            .Concat(Register("g2", "p2")).Concat(new[] { "show " + Login + "/prelogin" }).ToArray());
        Assert.Contains(Fly + "/Text [active] 账号不符合规范", output);
        Assert.Contains(Tip + "/msgWin/port/Content/msg [active] 注册成功", output);
        // These two checks prove registration copies the account and password into the login
        // fields, which the other tests rely on.
        Assert.Contains(Login + "/prelogin/account [active] g2", output);
        Assert.Contains(Login + "/prelogin/pwd [active] p2", output);
    }

    [Fact]
    public void ChangePasswordThenLogInWithIt()
    {
        string page = Login + "/pwdPage";
        // Only the password field is retyped before logging in again; the account field still
        // holds c1 from registration.
        string output = Run(new[] { "wait 4" }.Concat(Register("c1", "old")).Concat(new[] {
            "click " + Login + "/prelogin/changePwdBtn", "type " + page + "/account c1", "type " + page + "/oldInput old",
            "type " + page + "/pwd1 new", "click " + page + "/btn", "wait 1", "show " + Tip + "/msgWin", "click " + Tip + "/confirmBtn",
            "type " + Login + "/prelogin/pwd new", "click " + Login + "/prelogin/loginBtn", "wait 1", "show " + Login + "/serverList" }).ToArray());
        Assert.Contains("msg [active] 密码修改成功，请牢记密码", output);
        Assert.Contains(Login + "/serverList [active]", output);
    }

    [Fact]
    public void BulletinShowsWithRedDotWhenChanged()
    {
        string btn = Login + "/bulletinBtn";
        // The button is shown before and after opening the bulletin; Assert.Contains does not
        // check order, so each state is matched by its own text.
        string output = Run("wait 4", "show " + btn, "click " + btn, "show " + Login + "/bulletin", "show " + btn);
        Assert.Contains(btn + "/red dot of this parent [active]", output);
        Assert.Contains(Login + "/bulletin/page/text/v/c/content [active] 欢迎来到传奇（本地服务器）", output);
        Assert.Contains(btn + "/red dot of this parent [inactive]", output);
    }

    [Fact]
    public void ChooseServerAndStart()
    {
        // s1 is a new account without a role, so starting from the server list must hide the login
        // page and open role creation.
        string output = Run(new[] { "wait 4" }.Concat(Register("s1", "p1")).Concat(new[] {
            "click " + Login + "/prelogin/loginBtn", "wait 1", "show " + Login + "/serverList/listOfSer",
            "click " + Login + "/serverList/startBtn", "wait 2", "show " + Login, "show Canvas/createRole(Clone)" }).ToArray());
        // The first server entry is printed with [on], so it is preselected without a click.
        Assert.Contains("/Content/server [active] [on]", output);
        Assert.Contains("/Content/server/state [active] <color=green>畅</color>", output);
        Assert.Contains(Login + " [inactive]", output);
        Assert.Contains("Canvas/createRole(Clone) [active]", output);
    }

    [Fact]
    public void EnterGameWithExistingRoleShowsOfflineReward()
    {
        // The server must outlive two player runs, so Run is not used: the first run creates role
        // e1, and the second starts with a new data folder and logs in as e1.
        Process server = Programs.StartServer();
        try
        {
            Programs.RunPlayer(Programs.EnterGame("e1"));
            string output = Programs.RunPlayer(Programs.LogInAs("e1").Concat(new[] { "wait 4", "show " + Tip, "show Canvas/UIManager/root(Clone)/stateUI/topUI/name",
                "show Canvas/UIManager/root(Clone)/loading", "show Canvas/createRole(Clone)" }).ToArray());
            Assert.Contains("msg [active] 挂机时长", output);
            Assert.Contains(Tip + "/itemList/view/con/itemSlot(Clone)/name [active] 经验", output);   // map 1's PerExp a minute
            Assert.Contains("topUI/name [active] e1  Lv.1", output);
            Assert.Contains("root(Clone)/loading [inactive]", output);
            // The player prints "not found: " plus the path when a show names no node, so this
            // proves no role creation was opened.
            Assert.Contains("not found: Canvas/createRole(Clone)", output);
        }
        finally { Programs.Stop(server); }
    }

    [Fact]
    public void CreateRoleForNewAccountEntersGame()
    {
        string output = Run(Programs.EnterGame("r1").Concat(new[] { "show Canvas/UIManager/root(Clone)" }).ToArray());
        Assert.Contains("stateUI/topUI/name [active] r1  Lv.1", output);
        Assert.Contains("root(Clone)/loading [inactive]", output);
        Assert.Contains("uiGroup/battlePage(Clone) [active]", output);
        // Only output after the first "> show" is searched, because createRole(Clone) appears
        // earlier while the role is being made.
        Assert.DoesNotContain("createRole(Clone)", output.Substring(output.IndexOf("> show")));
    }
}
