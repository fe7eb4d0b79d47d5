/*
 * Provides extension helpers for the game client: rank colors, item names, red-dot and lock badges
 * on UI nodes, arithmetic on LogicSer.Attribute stat blocks, position conversions, ranking keys
 * for items and guild members, and handling for socket disconnects and server errors. Each badge
 * helper finds or creates a child with a fixed name under a Transform, so repeated calls reuse one
 * object and the Off methods only hide it. Stat data arrives as "id#value" strings, whole
 * Attribute objects or item config rows. BattleCnt then folds a stat block into one weighted
 * score.
 */
using System;
using System.Collections.Generic;
using CommonProtocol;
using LogicSer;
using UnityEngine;
using UnityEngine.UI;
using WorldBattle;

public static class Extend
{
    /// <summary>
    /// Maps a star rank (0 to 6) to a Color. Ranks 5 and 6 share one value. Keep the keys in step
    /// with RankStringColor so that StarColor and StarColorText agree for every rank.
    /// </summary>
    private static Dictionary<int, Color> RankColor = new Dictionary<int, Color>
    {
        { 0, ("FBFFFE").HexToColor() },
        { 1, ("4EFF0D").HexToColor() },
        { 2, ("00BDFF").HexToColor() },
        { 3, ("BD12E0").HexToColor() },
        { 4, ("EF0C2D").HexToColor() },
        { 5, ("FFA300").HexToColor() },
        { 6, ("FFA300").HexToColor() }
    };

    /// <summary>
    /// Rich-text color strings for the same ranks as RankColor, with a leading '#' so they can go
    /// straight into markup.
    /// </summary>
    private static Dictionary<int, string> RankStringColor = new Dictionary<int, string>
    {
        { 0, "#FBFFFE" },
        { 1, "#4EFF0D" },
        { 2, "#00BDFF" },
        { 3, "#BD12E0" },
        { 4, "#EF0C2D" },
        { 5, "#FFA300" },
        { 6, "#FFA300" },
    };

    private static Vector2 redDotSize = new Vector2(25f, 25f);
    /// <summary>
    /// The inset from the parent's corner, two thirds of the dot size: (25,25)*2/3 ≈ (16.67,16.67).
    /// </summary>
    private static Vector2 offsetSize = (redDotSize * 2) / 3f;
    /// <summary>
    /// Child-object names that Find uses to locate an existing badge. Renaming either one orphans
    /// badges created under the old name.
    /// </summary>
    private static string redDotName = "red dot of this parent";
    private static string lockofParentName = "locked Mark of this node";

    public static Color StarColor(this int star)
    {
        // The Dictionary indexer throws KeyNotFoundException for any star outside 0..6.
        return RankColor[star];
    }

    public static string StarColorText(this int star)
    {
        return RankStringColor[star];
    }

    public static string ItemCnfName(this int id)
    {
        // Returns an empty string rather than null when the config has no row for the id, so
        // callers can assign the result directly to text.
        var cnf = extendOfConfig.GetConfigById<PlanTable.Item>(id);
        if (cnf != null)
        {
            return cnf.Name;
        }

        return "";
    }

    /// <summary>
    /// 设置红点
    /// </summary>
    /// <param name="parent"></param>
    public static void SetOnRedDot(this Transform parent, Sprite sp = null)
    {
        // Inactive parents get no dot at all. Unlike SetOnLock, nothing is created or re-shown
        // until the parent is active.
        if (!parent.gameObject.activeSelf)
            return;
        if (sp == null)
            sp = ResourcesLoader.Load<Sprite>("etc_p/red");

        //如果场景中已经存在红点，则跳过
        var dot = parent.Find(redDotName);
        // An existing dot is only re-shown. The sprite argument is ignored in this case, so a new
        // sprite never replaces an old one.
        if (dot != null)
        {
            dot.gameObject.SetActive(true);
            return;
        }

        // Adding Image also brings a RectTransform, which the sizeDelta line at the end relies on.
        var dotObj = new GameObject(redDotName, new Type[] { typeof(Image) });
        //将该物体加为parent的子节点
        dotObj.transform.SetParent(parent);
        //将红点默认置于父节点的右上角
        var dotRect = parent.GetComponent<RectTransform>();
        // This needs a RectTransform on the parent. With a centered pivot, a 100x60 parent gives
        // (50,30) - (16.67,16.67) ≈ (33.3,13.3), just inside the top-right corner.
        dotObj.transform.localPosition = dotRect.rect.size / 2 - offsetSize;
        //缩放默认为 1
        dotObj.transform.localScale = Vector3.one;
        //更换图片
        var dotComp = dotObj.GetComponent<Image>();
        // SetParent keeps world position by default, so the local position and scale are set
        // explicitly after parenting.
        dotComp.sprite = sp;
        dotObj.GetComponent<RectTransform>().sizeDelta = redDotSize;
    }

    public static void SetRedDotOff(this Transform parent)
    {
        parent.Find(redDotName)?.gameObject.SetActive(false);
    }

    public static void SetOnLock(this Transform parent, Sprite sp = null)
    {
        if (sp == null)
            sp = ResourcesLoader.Load<Sprite>("etc_p/locked");

        //如果已经存在锁定标记，则显示并跳过
        var dot = parent.Find(lockofParentName);
        if (dot != null)
        {
            dot.gameObject.SetActive(true);
            return;
        }


        // The lock mark is centered on the parent and sized by SetNativeSize to the sprite's own
        // pixels rather than a fixed size.
        var dotObj = new GameObject(lockofParentName, new Type[] { typeof(Image) });
        //将该物体加为parent的子节点
        dotObj.transform.SetParent(parent);
        var dotRect = dotObj.GetComponent<RectTransform>();
        dotRect.localPosition = Vector2.zero;
        dotRect.localScale = Vector3.one;
        //更换图片
        var dotComp = dotObj.GetComponent<Image>();
        dotComp.sprite = sp;
        dotComp.SetNativeSize();
    }

    public static void SetLockOff(this Transform parent)
    {
        parent.Find(lockofParentName)?.gameObject.SetActive(false);
    }

    /// <summary>
    /// 经验属性按照比例扩展
    /// </summary>
    /// <param name="attribute"></param>
    /// <param name="rate"></param>
    public static void Rate(this LogicSer.Attribute attribute, float rate)
    {
        // Each stat is multiplied and truncated toward zero by the int cast, e.g. Hpmax 105 at
        // rate 1.5 gives 157.5 and then 157. Hit, Luck, AtkSpeed and ExpUp are not touched here.
        attribute.Hpmax = (int)(attribute.Hpmax * rate);
        attribute.Mpmax = (int)(attribute.Mpmax * rate);
        attribute.Atkmin = (int)(attribute.Atkmin * rate);
        attribute.Atkmax = (int)(attribute.Atkmax * rate);
        attribute.Defmin = (int)(attribute.Defmin * rate);
        attribute.Defmax = (int)(attribute.Defmax * rate);
        attribute.DmgIncr = (int)(attribute.DmgIncr * rate);
        attribute.DmgDesc = (int)(attribute.DmgDesc * rate);
        attribute.CriticalDmg = (int)(attribute.CriticalDmg * rate);
        attribute.Critical = (int)(attribute.Critical * rate);
        attribute.HpPercent = (int)(attribute.HpPercent * rate);
        attribute.MpPercent = (int)(attribute.MpPercent * rate);
        attribute.AttackRate = (int)(attribute.AttackRate * rate);
        attribute.DefRate = (int)(attribute.DefRate * rate);
        attribute.SuckBlood = (int)(attribute.SuckBlood * rate);
        attribute.IgnoreDef = (int)(attribute.IgnoreDef * rate);
        attribute.Batter = (int)(attribute.Batter * rate);
        attribute.GoldGainUp = (int)(attribute.GoldGainUp * rate);
        attribute.SkillCdDown = (int)(attribute.SkillCdDown * rate);
    }

    /// <summary>
    /// 将属性进行累加
    /// </summary>
    /// <param name="attribute"></param>
    /// <param name="add"></param>
    public static void Add(this LogicSer.Attribute attribute, LogicSer.Attribute add)
    {
        // Adds the same nineteen fields that Rate scales, in place on the left-hand attribute.
        attribute.Hpmax += add.Hpmax;
        attribute.Mpmax += add.Mpmax;
        attribute.Atkmin += add.Atkmin;
        attribute.Atkmax += add.Atkmax;
        attribute.Defmin += add.Defmin;
        attribute.Defmax += add.Defmax;
        attribute.DmgIncr += add.DmgIncr;
        attribute.DmgDesc += add.DmgDesc;
        attribute.CriticalDmg += add.CriticalDmg;
        attribute.Critical += add.Critical;
        attribute.HpPercent += add.HpPercent;
        attribute.MpPercent += add.MpPercent;
        attribute.AttackRate += add.AttackRate;
        attribute.DefRate += add.DefRate;
        attribute.SuckBlood += add.SuckBlood;
        attribute.IgnoreDef += add.IgnoreDef;
        attribute.Batter += add.Batter;
        attribute.GoldGainUp += add.GoldGainUp;
        attribute.SkillCdDown += add.SkillCdDown;
    }

    /// <summary>
    /// 将字符串转换成属性加入到 attribute中
    /// </summary>
    /// <param name="t"></param>
    /// <param name="strings"></param>
    public static void Add(this LogicSer.Attribute t, IEnumerable<string> strings)
    {
        // Each entry must be "id#value", e.g. "3#25" adds 25 to Atkmin. Entries without exactly
        // one '#' are skipped. A failed parse leaves 0, so a bad id matches no case and a bad
        // value adds nothing.
        foreach (var line in strings)
        {
            string[] pair = line.Split('#');
            if (pair.Length == 2)
            {
                int.TryParse(pair[0], out var attId);
                int.TryParse(pair[1], out var attValue);
                t.Add(attId, attValue);
            }
        }
    }

    /// <summary>
    /// Does the same as the IEnumerable overload, for inline or array arguments.
    /// </summary>
    public static void Add(this LogicSer.Attribute t, params string[] strings)
    {
        foreach (var line in strings)
        {
            string[] pair = line.Split('#');
            if (pair.Length == 2)
            {
                int.TryParse(pair[0], out var attId);
                int.TryParse(pair[1], out var attValue);
                t.Add(attId, attValue);
            }
        }
    }

    public static void Add(this LogicSer.Attribute t, int id, int val)
    {
        // Ids 1-19 and 23-26 are mapped. Any other id, including 0 from a failed parse, is
        // silently ignored.
        switch (id)
        {
            case 1:
                t.Hpmax += val;
                break;
            case 2:
                t.Mpmax += val;
                break;
            case 3:
                t.Atkmin += val;
                break;
            case 4:
                t.Atkmax += val;
                break;
            case 5:
                t.Defmin += val;
                break;
            case 6:
                t.Defmax += val;
                break;
            case 7:
                t.DmgIncr += val;
                break;
            case 8:
                t.DmgDesc += val;
                break;
            case 9:
                t.Critical += val;
                break;
            case 10:
                t.CriticalDmg += val;
                break;
            case 11:
                t.Hit += val;
                break;
            case 12:
                t.Luck += val;
                break;
            case 13:
                t.AtkSpeed += val;
                break;
            case 14:
                t.ExpUp += val;
                break;
            case 15:
                t.HpPercent += val;
                break;
            case 16:
                t.MpPercent += val;
                break;
            case 17:
                t.AttackRate += val;
                break;
            case 18:
                t.DefRate += val;
                break;
            case 19:
                t.SuckBlood += val;
                break;
            //新增
            case 23:
                t.IgnoreDef += val;
                break;
            case 24:
                t.Batter += val;
                break;
            case 25:
                t.GoldGainUp += val;
                break;
            case 26:
                t.SkillCdDown += val;
                break;
        }
    }

    public static (int, int) SplitAttribute(this string line)
    {
        var pair = line.Split('#');
        // Unlike Add, int.Parse throws on non-numeric parts, and a line with no '#' throws when
        // indexing pair[1]. Parts after the second '#' are ignored.
        return (int.Parse(pair[0]), int.Parse(pair[1]));
    }

    public static void ReadItemCnf(this LogicSer.Attribute a, PlanTable.Item cnf)
    {
        // Overwrites these six stats from the item config rather than adding to them. Other fields
        // keep their values.
        a.Atkmin = cnf.Dc;
        a.Atkmax = cnf.Dc2;
        a.Defmin = cnf.Ac;
        a.Defmax = cnf.Ac2;
        a.Hpmax = cnf.Hp;
        a.Mpmax = cnf.Mp;
    }

    public static Vector3Int Convert(this WorldBattle.Position p)
    {
        return new Vector3Int(p.X, p.Y, 0);
    }

    public static Vector2 Convert(this LogicSer.Position p)
    {
        return new Vector2(p.X, p.Y);
    }

    public static LogicSer.Position Convert(this Vector2 p)
    {
        // The cast truncates toward zero: (2.7, -1.3) becomes (2, -1).
        return new LogicSer.Position { X = (int)p.x, Y = (int)p.y };
    }

    public static float Gap(this LogicSer.Position self, LogicSer.Position other)
    {
        var vec2 = new Vector2(self.X, self.Y);
        var otherVec2 = new Vector2(other.X, other.Y);
        // Straight-line Euclidean distance between the two grid points, as a float.
        return Vector2.Distance(vec2, otherVec2);
    }

    public static int ItemPoint(this LogicSer.Item item)
    {
        if (item == null) return 0;
        // Builds one integer key: ItemType in the hundred-thousands, then ItemId, and for
        // equipment the star in the last two digits. For example, type 2, id 345, star 3 gives
        // 200000 + 34500 + 3 = 234503. Keys stay distinct only while ItemId*100+Star (or ItemId)
        // stays below 100000.
        int prefix = (int)item.ItemType * 100000;
        if (item.IsEquip())
            return prefix + item.ItemId * 100 + item.Star;
        else
            return prefix + item.ItemId;
    }

    public static bool IsEquip(this LogicSer.Item item)
    {
        // This depends on enum order: every ItemType value at or below ItemTypeRecoverRock counts
        // as equipment.
        return item.ItemType <= EquipType.ItemTypeRecoverRock;
    }

    /// <summary>
    /// Sums stats with fixed weights into one power score. For example, Hpmax 100, Mpmax 50,
    /// AtkSpeed 800 and all else 0 gives 250 + (900-800)*10 = 1250.
    /// </summary>
    public static int BattleCnt(this LogicSer.Attribute a)
    {
        int bcnt = 0;
        bcnt += (a.Hpmax * 2) + a.Mpmax;

        bcnt += a.Atkmin * 5;

        bcnt += a.Atkmax * 4;

        bcnt += a.Defmin * 6;

        bcnt += a.Defmax * 5;

        bcnt += a.Critical * 50;

        bcnt += a.CriticalDmg * 20;

        bcnt += a.DmgIncr * 20;

        bcnt += a.DmgDesc * 30;

        bcnt += a.Luck * 50;

        // A lower AtkSpeed raises the score, and values above 900 subtract from it.
        bcnt += (900 - a.AtkSpeed) * 10;

        return bcnt;
    }

    /// <summary>
    /// Bubble sort in place, highest GuildPoint first. It swaps only on strict "less than", so
    /// equal scores keep their relative order. It runs a full n passes and recomputes GuildPoint at
    /// every comparison.
    /// </summary>
    public static void SortGuildPerson(List<GuildPerson> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            for (int j = 0; j < list.Count - 1; j++)
            {
                if (GuildPoint(list[j]) < GuildPoint(list[j + 1]))
                {
                    var temp = list[j];
                    list[j] = list[j + 1];
                    list[j + 1] = temp;
                }
            }
        }
    }

    public static int GuildPoint(this GuildPerson person)
    {
        // Rank tiers are spaced far apart so that role outranks online status: 1000 for this type
        // regardless of status, then 600/500 and 200/100 for online/offline, then 50 for other
        // online members.
        if (person.TypeOfPerson == GuildPersonType.GuilderPlus)    //会长
            return 1000;
        else if (person.TypeOfPerson == GuildPersonType.GuilderFu)  //护法
        {
            if (person.Online)
                return 600;
            else
                return 500;
        }
        else if (person.TypeOfPerson == GuildPersonType.Officer)    //官员
        {
            if (person.Online)
                return 200;
            else
                return 100;
        }
        else if (person.Online)
            return 50;
        // Other offline members score the negated LastOnlineTime, which is below every tier. Among
        // them, a smaller LastOnlineTime ranks higher.
        return -(int)person.LastOnlineTime;
    }

    public static void RegisterErrorMsg(this SocketTcp net, Action reconnectCall = null, bool needConfirm = true)
    {
        // Shared by every disconnect callback from this registration. It keeps a second confirm
        // dialog from opening while one is still up, and resets when the user chooses to
        // reconnect.
        bool show = false;
        net.OnDisconnected(() =>
        {
            if (needConfirm)
            {
                if (!show)
                {
                    show = true;
                    TipsManager.GetInstance().Confirm("链接断开，是否重新链接", () =>
                    {
                        show = false;
                        try
                        {
                            // If Reconnect throws, the user sees the exception in an alert whose
                            // only action quits the application. Declining the confirm also quits.
                            net.Reconnect(reconnectCall);
                        }
                        catch (Exception e)
                        {
                            TipsManager.GetInstance().Alert($"连接失败，请重新登录\n{e}", () =>
                            {
                                Application.Quit();
                            }, false);
                        }
                    }, () => { Application.Quit(); });
                }
            }
            else
            {
                // Without confirmation, a loading tip is shown, and the task scheduled with 5000
                // removes it and reconnects with no user input.
                TipsNode node = TipsManager.GetInstance().Loading("链接服务器中...", 5);

                UIManager.NewTask(5000, () =>
                {
                    node.EndMask();
                    net.Reconnect(() => reconnectCall?.Invoke());
                });
            }
        });
        net.RegistFunc<ErrorCode>(MsgIdCommonProtocol.MsgIdErrorInfo,
            (res) =>
            {
                // The error's RpcCode goes to InvokeWaitingEvent before any message, whatever the
                // level, including levels that show nothing.
                net.InvokeWaitingEvent(res.RpcCode, true);
                switch (res.Level)
                {
                    case 1:
                        ExtentOfTips.Fly(res.Info.ColorText("red"));
                        break;
                    case 2:
                        ExtentOfTips.Alert(res.Info.ColorText("red"));
                        break;
                    case 3:
                        // Level 3 closes every connection before asking. Confirming reconnects
                        // without the reconnect callback, and cancelling quits. Level 4 only
                        // allows quitting.
                        net.CloseAll();
                        TipsManager.GetInstance().Confirm(res.Info, () =>
                        {
                            net.Reconnect(null);
                        }, () => { Application.Quit(); });
                        break;
                    case 4:
                        TipsManager.GetInstance().Alert(res.Info, () =>
                        {
                            Application.Quit();
                        }, false);
                        break;
                    default:
                        break;
                }
            });
    }
}
