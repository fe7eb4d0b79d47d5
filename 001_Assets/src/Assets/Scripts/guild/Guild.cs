/*
 * Switches one guild panel between a guild browser and a membership page, depending on whether the
 * cached role data holds a guild name. Awake finds the child transforms once and wires each button
 * and toggle to server requests through the shared net object. OnEnable picks the view and starts
 * a load; the leave and create handlers also call it directly. loadGuildPage fills the member and
 * request lists and sets the static guildPersonSelfType, which OpenOptionPage and GuilderPage read
 * to decide what the player may do.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

//行会
public class Guild : MonoBehaviour
{
    private Transform memberList;
    private Transform optionPage;
    private Transform guildList;
    private Transform guildMemberPage;

    /// <summary>
    /// Rank of the local role in its guild, shared through the class and read by GuilderPage. Each
    /// page response resets it to Member, and it only rises when the role's own id is found in the
    /// member list.
    /// </summary>
    public static LogicSer.GuildPersonType guildPersonSelfType;

    void Awake()
    {
        var net = LogicService.GetInstance().net;

        // These transforms are resolved before any handler is registered, because the lambdas
        // below capture them and GuildChangeBulletin at the end needs guildMemberPage.
        guildMemberPage = transform.Find("guildMemberPage");
        guildList = transform.Find("guildList");
        memberList = guildMemberPage.Find("memberList/view/Content");
        optionPage = guildMemberPage.Find("memberOption");

        Utils.Btn(guildMemberPage.Find("mainPage/setLevel"), () =>
        {
            TipsManager.GetInstance().InputWindows("输入进入最低等级", "输入数字,不超过90", (str) =>
            {
                // Input passes two checks before anything is sent. "abc" fails the parse, and "95"
                // or "-1" fails the 0 to 90 range. "30" is sent as Level 30, and only then does
                // the callback return true.
                int level;
                if (!int.TryParse(str, out level))
                {
                    ExtentOfTips.Fly("输入有误");
                    return false;
                }

                if (level > 90 || level < 0)
                {
                    ExtentOfTips.Fly("等级限制不正确");
                    return false;
                }

                net.SendAndListen<LogicSer.ReqGuildSetEnterMinLevel, LogicSer.ResGuildSetEnterMinLevel>(
                    LogicSer.MsgId.GuildSetEnterMinLevel,
                    (req) => { req.Level = level; },
                    (res) => { ExtentOfTips.Fly("设置成功"); });
                return true;
            });
        });
        
        var btngroup = guildMemberPage.Find("btnGroup");
        // Each toggle only shows or hides its own sub-page, so the visible page follows the toggle
        // states and nothing is reloaded on switching.
        Utils.Find<Toggle>(btngroup, "memBtn").onValueChanged.AddListener((isOn) =>
        {
            guildMemberPage.Find("memberList").gameObject.SetActive(isOn);
        });

        Utils.Find<Toggle>(btngroup, "reqBtn").onValueChanged.AddListener((isOn) =>
        {
            guildMemberPage.Find("requestList").gameObject.SetActive(isOn);
        });

        Utils.Find<Toggle>(btngroup, "mainBtn").onValueChanged.AddListener((isOn) =>
        {
            guildMemberPage.Find("mainPage").gameObject.SetActive(isOn);
        });

        Utils.Find<Toggle>(btngroup, "actBtn").onValueChanged.AddListener(
            isOn =>
            {
                // the page gets its component in its own Awake, after this one's: found here, and shown anew as the guild's
                var actpage = Utils.Find<InstancePage>(guildMemberPage, "instancePage");
                actpage.gameObject.SetActive(false);
                actpage.instanceType = 1;
                actpage.gameObject.SetActive(isOn);
            });

        Utils.Btn(guildMemberPage.Find("mainPage/sign"), () =>
        {
            net.SendAndListen<LogicSer.ReqGuildReward, LogicSer.ResGuildReward>(LogicSer.MsgId.GuildReward,
                _ => { });
        });

        // Registered once in Awake, so bulletin pushes overwrite the same text field that
        // loadGuildPage fills from the page response.
        net.RegistFunc<LogicSer.GuildBulletinNotify>(LogicSer.MsgId.GuildBulletinNotify, (n) =>
        {
            Utils.Find<Text>(guildMemberPage, "mainPage/guildBulletin/Viewport/Content/Text").text = n.Bulletin;
        });

        
        Utils.Btn(guildMemberPage.Find("mainPage/exitBtn"), () =>
        {
            TipsManager.GetInstance().Confirm("是否确定退出行会？", () =>
            {
                // The request is sent and the handler registered right after it. On success the
                // cached guild name is cleared, so the direct OnEnable call takes the branch that
                // shows the guild list.
                net.SendDataToServer<LogicSer.ReqGuildLeaveGuild>(LogicSer.MsgId.GuildLeaveGuild, null, false); 
                net.RegistFunc<LogicSer.ResGuildLeaveGuild>(LogicSer.MsgId.GuildLeaveGuild,(res)=>
                {
                	ExtentOfTips.Fly("退出成功");
                    ServerData.GetRoleData().GuildName = "";
                    OnEnable();
                });
              });
        });

        
        Utils.Btn(guildList.Find("tips/btn"), () =>
        {
           string name = Utils.Find<InputField>(guildList, "tips/input").text;
			// A name is accepted only with 1 to 10 characters and no space. "abc" passes, while an
			// empty field or an 11-character name is refused before any confirmation.
			if (name.Length <= 0 || name.Length > 10 ||name.Contains(" ") || name.Contains("    "))
            {
                ExtentOfTips.Fly("行会名字不规范");
                return;
            } 

            TipsManager.GetInstance().Confirm("创建行会需要沃玛号角*1 金币*100W,等级达到35级", () =>
            {
                net.SendDataToServer<LogicSer.ReqGuildCreateGuild>(LogicSer.MsgId.GuildCreateGuild,
                    (req) => { req.GuildName = name; });
                net.RegistFunc<LogicSer.ResGuildCreateGuild>(LogicSer.MsgId.GuildCreateGuild,
                    (res) =>
                    {
                        // Storing the new name and id in the role data makes the following
                        // OnEnable call switch to the member page and load it.
                        var user = ServerData.GetRoleData();
                        user.GuildName = name;
                        user.GuildId = res.GuildId;
                        OnEnable();
                    });
            });
        });
        
        GuildChangeBulletin();
    }

    /// <summary>
    /// Wires the bulletin editor. The outer alertBtn opens alertPage, and a click on alertPage
    /// itself closes it. The alertBtn inside alertPage sends the input field's text as the new
    /// bulletin. loadGuildPage hides the outer button unless the role is GuilderPlus.
    /// </summary>
    void GuildChangeBulletin()
    {
        var mainPage = guildMemberPage.Find("mainPage");
        mainPage.Find("alertPage").gameObject.SetActive(false);
        Utils.Btn(mainPage.Find("alertPage"), () => { mainPage.Find("alertPage").gameObject.SetActive(false); });

        Utils.Btn(mainPage.Find("alertPage/alertBtn"),
            () =>
            {
                var inputText = Utils.Find<InputField>(mainPage, "alertPage/input");
                LogicService.GetInstance().net.SendAndListen<LogicSer.ReqAlterGuildBulletin, LogicSer
                        .ResAlterGuildBulletin>(LogicSer.MsgId.AlterGuildBulletin,
                        (req) => { req.Msg = inputText.text; },
                        (res) => { ExtentOfTips.Fly("设置成功"); }
                    ); 
            });

        Utils.Btn(mainPage.Find("alertBtn"), () => { mainPage.Find("alertPage").gameObject.SetActive(true); });
    }

    /// <summary>
    /// Asks the server for all guilds and rebuilds the browser list from the reply.
    /// </summary>
    void flashGuildList()
    {
        var net = LogicService.GetInstance().net;
        net.SendDataToServer<LogicSer.ReqGuildList>(LogicSer.MsgId.GuildList, null, false);
        var list = guildList.Find("list/view/Content");
        // Old rows are cleared at once, before the reply arrives, so the list stays empty until
        // the handler runs.
        list.CloseAllChild();
        net.RegistFunc<LogicSer.ResGuildList>(LogicSer.MsgId.GuildList, (res) =>
        {
            int count = 0;
            // Guilds are shown largest first: member counts 12, 30 and 5 become rows in the order
            // 30, 12, 5. The index returned by each ReloadViewListWithOldChild call is passed to
            // the next call, so rows follow one another.
            foreach (var g in res.List.OrderByDescending((c) => c.NumOfPerson))
            {
                count = list.ReloadViewListWithOldChild(count, (child) =>
                {
                    Utils.Find<Text>(child, "name").text = g.GuildName;
                    Utils.Find<Text>(child, "owner").text = "会长:" + g.Owner;
                    Utils.Find<Text>(child, "num").text = string.Format("人数  {0}/{1}", g.NumOfPerson, res.Max);
                    Utils.Find<Text>(child, "needLevel").text = string.Format("等级要求  {0}", g.LevelEnter);


                    // The click handler captures g, so each row's request names the guild that row
                    // displays.
                    Utils.Btn(child, () =>
                    {
                        TipsManager.GetInstance().Confirm("是否确定向该行会发送申请？", () =>
                        {
                            net.SendDataToServer<LogicSer.ReqGuildRequest>(LogicSer.MsgId.GuildRequest,
                                (req) => { req.GuildName = g.GuildName; });
                            net.RegistFunc<LogicSer.ResGuildRequest>(LogicSer.MsgId.GuildRequest, (useless) =>
                            {
                                ExtentOfTips.Fly("申请成功");
                            });
                        });
                    });
                });
            }
        });
    }

    /// <summary>
    /// A non-empty GuildName in the role data selects the member page and loads it; otherwise the
    /// guild browser is refreshed and shown.
    /// </summary>
    void OnEnable()
    {
        if (!string.IsNullOrEmpty(ServerData.GetRoleData().GuildName))
        {
            guildList.gameObject.SetActive(false);
            guildMemberPage.gameObject.SetActive(true);
            loadGuildPage();
        }
        else
        {
            flashGuildList();
            guildList.gameObject.SetActive(true);
            guildMemberPage.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Both buttons are hidden first and shown again only after the response proves the role is
    /// GuilderPlus, so a lower rank never sees them while the page loads.
    /// </summary>
    void loadGuildPage()
    {
        guildMemberPage.Find("mainPage/alertBtn").gameObject.SetActive(false);
        guildMemberPage.Find("mainPage/setLevel").gameObject.SetActive(false);

        var net = LogicService.GetInstance().net;
        var requestPage = guildMemberPage.Find("requestList/view/Content");
        net.SendAndListen<LogicSer.ReqGuildPage, LogicSer.ResGuildPage>(LogicSer.MsgId.GuildPage, (LogicSer.ResGuildPage res) =>
        {
            // Reset before the members are scanned: if the role's own id is absent from the list,
            // the rank stays Member and OpenOptionPage refuses every action.
            guildPersonSelfType = LogicSer.GuildPersonType.Member;
            Utils.Find<Text>(guildMemberPage, "mainPage/guildBulletin/Viewport/Content/Text").text = res.Bulletin;
            Utils.Find<Text>(guildMemberPage, "bg/guildName").text = res.GuildName;
            var memIndex = 0;
            memberList.CloseAllChild();
            List<LogicSer.GuildPerson> list = new List<LogicSer.GuildPerson>();
            list.AddRange(res.PersonList.ToArray());
            // The reply's members are copied into a new list before sorting, so the sort does not
            // touch res.PersonList itself.
            Extend.SortGuildPerson(list);
            Utils.Find<Text>(guildMemberPage, "memberList/roleCount").text =
                string.Format("工会人数:{0}", list.Count);
            list.Each((m) =>
            {
                if (m.RoleId == ServerData.GetRoleUid())
                {
                    guildPersonSelfType = m.TypeOfPerson;
                }

                // memIndex lives in the outer closure so that requests accepted later can append
                // rows after the last member.
                memIndex = memberList.ReloadViewListWithOldChild(memIndex, (child) =>
                {
                    child.GetComponent<GuildPersonInfo>().Show(m);
                    Utils.Btn(child, () =>
                    {
                        OpenOptionPage(m.RoleId, m.Name);
                    });
                });


                return true;
            });

            if (guildPersonSelfType == LogicSer.GuildPersonType.GuilderPlus)
            {
                guildMemberPage.Find("mainPage/alertBtn").gameObject.SetActive(true);
                guildMemberPage.Find("mainPage/setLevel").gameObject.SetActive(true);
            }


            var count = 0;
            requestPage.CloseAllChild();

            res.RequestList.Each((m) =>
            {
                count = requestPage.ReloadViewListWithOldChild(count, (child) =>
                {
                    var sc = child.GetComponent<GuildPersonInfo>();
                    // The first callback accepts and the second rejects. Both send
                    // GuildRequestOption with this one RoleId and differ only in req.Reject.
                    sc.Show(m, () =>
                    {
                        net.SendAndListen<LogicSer.ReqGuildRequestOption, LogicSer.ResGuildRequestOption>(
                            LogicSer.MsgId.GuildRequestOption,
                            (req) =>
                            {
                                req.UserId.Add(m.RoleId);
                            },
                            (a) =>
                            {
                                // On acceptance the request row is hidden rather than removed. The
                                // person is relabelled Member and appended to the member list
                                // without reloading the whole page.
                                child.gameObject.SetActive(false);
                                m.TypeOfPerson = LogicSer.GuildPersonType.Member;
                                memIndex = memberList.ReloadViewListWithOldChild(memIndex,
                                    (node) =>
                                    {
                                        node.GetComponent<GuildPersonInfo>().Show(m);
                                        Utils.Btn(node, () =>
                                        {
                                            OpenOptionPage(m.RoleId, m.Name);
                                        });
                                    });
                            }, false);
                    }, () =>
                    {
                        net.SendAndListen<LogicSer.ReqGuildRequestOption, LogicSer.ResGuildRequestOption>(
                            LogicSer.MsgId.GuildRequestOption,
                            req =>
                            {
                                req.Reject = true;
                                req.UserId.Add(m.RoleId);
                            }, (a) => { child.gameObject.SetActive(false); }, false);
                    });

                    // Request rows open the same option popup as member rows, so the rank checks
                    // in OpenOptionPage apply to them as well.
                    Utils.Btn(child, () =>
                    {
                        OpenOptionPage(m.RoleId, m.Name);
                    });
                });

                return true;
            });

            Utils.Find<Text>(guildMemberPage, "mainPage/textBg/Text").text = "行会老大:" + res.Owner;
        }, false);
    }

    /// <summary>
    /// Opens the management popup for one person. Member and Officer ranks are refused, and so is
    /// the role itself. GuilderFu gets the delete and officer actions, and GuilderPlus also sees
    /// guildMan and giveMaster.
    /// </summary>
    public void OpenOptionPage(long userId, string roleName)
    {
        if (guildPersonSelfType == LogicSer.GuildPersonType.Member ||
            guildPersonSelfType == LogicSer.GuildPersonType.Officer)
        {
            ExtentOfTips.Fly("没有管理权限");
            return;
        }

        if (userId == ServerData.GetRoleUid())
        {
            ExtentOfTips.Fly("不允许操作自己");
            return;
        }

        var net = LogicService.GetInstance().net;
        optionPage.gameObject.SetActive(true);

        Utils.Btn(optionPage.Find("bg"), () => { optionPage.gameObject.SetActive(false); });

        var option = optionPage.Find("option");
        Utils.Btn(option.Find("del"), () =>
        {
            net.SendDataToServer<LogicSer.ReqGuildDelPerson>(LogicSer.MsgId.GuildDelPerson,
                (req) => { req.PersonUid = userId; });
            // On success a deletion only closes the popup; unlike the rank changes below, it does
            // not reload the member list.
            net.RegistFunc<LogicSer.ResGuildDelPerson>(LogicSer.MsgId.GuildDelPerson,
                (res) =>
                {
                    ExtentOfTips.Fly("操作成功");
                    optionPage.gameObject.SetActive(false);
                });
        });

        var guildMan = option.Find("guildMan");
        if (guildPersonSelfType == LogicSer.GuildPersonType.GuilderPlus)
        {
            guildMan.gameObject.SetActive(true);
        }
        else
        {
            guildMan.gameObject.SetActive(false);
        }

        // guildMan, officer and giveMaster all send GuildSetOfficer for the same PersonUid and
        // differ only in req.Tp: GuilderFu, Officer or GuilderPlus. Each success reloads the page,
        // which refreshes the rows and guildPersonSelfType.
        Utils.Btn(guildMan, () =>
        {
            net.SendDataToServer<LogicSer.ReqGuildSetOfficer>(LogicSer.MsgId.GuildSetOfficer,
                (req) =>
                {
                    req.PersonUid = userId;
                    req.Tp = LogicSer.GuildPersonType.GuilderFu;
                });
            net.RegistFunc<LogicSer.ResGuildSetOfficer>(LogicSer.MsgId.GuildSetOfficer,
                (res) =>
                {
                    ExtentOfTips.Fly("设置成功");
                    optionPage.gameObject.SetActive(false);
                    loadGuildPage();
                });
        });

        Utils.Btn(option.Find("officer"), () =>
        {
            net.SendDataToServer<LogicSer.ReqGuildSetOfficer>(LogicSer.MsgId.GuildSetOfficer,
                (req) =>
                {
                    req.PersonUid = userId;
                    req.Tp = LogicSer.GuildPersonType.Officer;
                });
            net.RegistFunc<LogicSer.ResGuildSetOfficer>(LogicSer.MsgId.GuildSetOfficer,
                (res) =>
                {
                    ExtentOfTips.Fly("设置成功");
                    optionPage.gameObject.SetActive(false);
                    loadGuildPage();
                });
        });


        var giveMaster = option.Find("giveMaster");
        // Hidden first, so the transfer button stays off for every rank except GuilderPlus, which
        // re-enables it below.
        giveMaster.gameObject.SetActive(false);
        Utils.Btn(giveMaster, () =>
        {
            TipsManager.GetInstance().Confirm("是否确定将行会转让给" + roleName,
                () =>
                {
                    net.SendDataToServer<LogicSer.ReqGuildSetOfficer>(LogicSer.MsgId.GuildSetOfficer,
                        (req) =>
                        {
                            req.PersonUid = userId;
                            req.Tp = LogicSer.GuildPersonType.GuilderPlus;
                        });
                    net.RegistFunc<LogicSer.ResGuildSetOfficer>(LogicSer.MsgId.GuildSetOfficer,
                        (res) =>
                        {
                            ExtentOfTips.Fly("设置成功");
                            optionPage.gameObject.SetActive(false);
                            loadGuildPage();
                        });
                });
        });

        if (guildPersonSelfType == LogicSer.GuildPersonType.GuilderPlus)
        {
            giveMaster.gameObject.SetActive(true);
        }

        Utils.Find<Text>(option, "roleName").text = roleName;
    }
}
