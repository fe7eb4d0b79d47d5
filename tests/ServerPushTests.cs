using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

// The jobs the server pushes — the anti-AFK question of the idle battle, PK in a multiplayer instance — each
// through the player's start, with the GameServer stand-in.
[Collection("GameServer")]
public class ServerPushTests
{
    const string Root = "Canvas/UIManager/root(Clone)";
    const string Question = Root + "/question";
    const string Play = Root + "/uiGroup/GamePlay(Clone)";
    const string Content = Play + "/pageBg/btnGroup/Viewport/Content/";
    const string Page = Play + "/pageBg/pageContent";

    // CheckAliveSeconds=3: the question comes as the role enters the game; its first picture, 0, is never the sum of two
    // digits from 1, so three clicks on it are three wrong answers
    [Fact]
    public void ThreeWrongAnswersKick()
    {
        var server = Programs.StartServer("CheckAliveSeconds=3");
        try
        {
            string click = "click " + Question + "/image/code";
            string output = Programs.RunPlayer(Programs.EnterGame("q19").Concat(new[] { "show " + Question + "/msg", click, "wait 0.5",
                "show " + Question, "show Canvas/floatMsg(Clone)/Text", click, "wait 0.5", click, "wait 0.5", "show Canvas/UIManager/tipPage(Clone)" }).ToArray());
            Assert.Matches(Regex.Escape(Question) + @"/msg \[active\] 答错三次或10分钟内不答题将封号一小时\\n\d \+ \d = \?", output);
            Assert.Equal(10, Regex.Matches(output, Regex.Escape(Question) + @"/image/code(\(Clone\))? \[active\]").Count);   // asked again: the ten digits
            Assert.Contains("floatMsg(Clone)/Text [active] <color=red>答案错误</color>", output);
            Assert.Contains("msg [active] 副本已自动退出", output);
        }
        finally { Programs.Stop(server); }
    }

    // a role at level 40 that creates the guild NAME and enters line 1 of 红名村 (a PK map without monsters) from 多人副本
    // WAIT seconds later (the killer 5, to enter after the victim); the killer first wears the 神兵·开天 it was given
    static string[] ToPkLine(string account, string guild, bool killer, int wait = 1)
    {
        string slot = Root + "/uiGroup/rolePage(Clone)/page/package/ItemContent/Viewport/Content/row_1/2/itemSlot(Clone)";
        var wear = new[] { "click " + Root + "/stateUI/bottomUI/roleBtn", "click " + slot,
            "click Canvas/UIManager/itemShow(Clone)/view/Viewport/Content/cell/btnGroup/btn(Clone)", "wait 0.5" };
        return Programs.EnterGame(account).Concat(killer ? wear : new string[0]).Concat(new[] { "click " + Root + "/stateUI/bottomUI/missionBtn",
            "wait 1", "click " + Content + "btn(Clone)#7", "wait 1", "type " + Page + "/guild/guildList/tips/input " + guild,
            "click " + Page + "/guild/guildList/tips/btn", "click Canvas/UIManager/tipPage(Clone)/window/yesBtn", "wait " + wait,
            "click " + Content + "btn(Clone)#5", "wait 0.5", "click " + Page + "/instancePage/page/view/Content/row(Clone)#20/btn", "wait 0.3",
            "click " + Page + "/instancePage/childPage/view/Content/row/btn", "wait 1.5" }).ToArray();
    }

    // ka taps kb (another camp) on the line and strikes until kb falls; with RedPkPoint=100 that kill makes ka 红名, and kc,
    // entering after it with the 红名 target mode on, passes kb, who came first, and attacks ka
    [Fact]
    public async Task PkKillBringsBothNotices()
    {
        var server = Programs.StartServer("NewRoleLevel=40", "NewRoleItems=487#1,1#1000000,27#1", "RedPkPoint=100");
        try
        {
            var victim = Task.Run(() => Programs.RunPlayer(ToPkLine("kb", "乙会", false).Concat(new[] { "wait 36", "show Canvas/UIManager" }).ToArray()));
            var third = Task.Run(() => Programs.RunPlayer(ToPkLine("kc", "丙会", false, 24).Concat(new[] { "click " + Play + "/instanceBattlePage/btnList/btn2",
                "wait 6", "show Canvas" }).ToArray()));
            await Task.Delay(2000);
            string killer = Programs.RunPlayer(ToPkLine("ka", "甲会", true, 5).Concat(new[] { "click " + Play + "/instanceBattlePage/battle/rolePool/role(Clone)#1",
                "wait 0.3", "show Canvas/floatMsg(Clone)/Text", "wait 13", "show Canvas/UIManager", "show " + Root + "/stateUI/topUI/name", "wait 12" }).ToArray());
            string dead = await victim;
            Assert.Contains("floatMsg(Clone)/Text [active] 目标选取成功", killer);
            Assert.Contains("msg [active] 您击杀kb斩获下列装备", killer);
            Assert.Contains("topUI/name [active] ka  Lv.40 PK值:100", killer);
            Assert.Contains("msg [active] 您被击杀ka，掉落下列装备", dead);
            Assert.Contains("msg [active] 角色死亡，请退出副本", dead);
            Assert.Contains("已自动攻击ka", await third);
        }
        finally { Programs.Stop(server); }
    }
}
