// Stand-in for the game's prefabs: which of the project's components sits at which child path of each prefab the code loads.
using System.Collections.Generic;
using System.Linq;

static class Prefabs
{
    const string Host = "ILRuntimeAdapter.ILRuntimeMonoBehaviour";

    // prefab -> lines "PATH=HotFixType" (a hot-fix component through its ILRuntimeMonoBehaviour host) or "PATH|!inactive"
    public static readonly Dictionary<string, string[]> Table = new Dictionary<string, string[]>
    {
        ["hotupdate"] = new[] { ".=ILRuntimeAdapter.HotUpdate", "Dialog|!inactive" },
        ["root"] = new[] { "countPage=CountPage", "countPage|!inactive", "stateUI=TopUI", "question|!inactive", "loading|!inactive" },
        ["login/login"] = new[] { ".=Login", "serverList/listOfSer/Viewport/Content/server=ServerInfo",
            "serverList|!inactive", "assign|!inactive", "pwdPage|!inactive", "bulletin|!inactive" },
        ["createRole/createRole"] = new string[0],
        ["redCard"] = new string[0],
        ["item/itemShow"] = new[] { ".=ItemShow", "view/Viewport/Content/cell=ItemShowCell" },
        ["item/itemSlot"] = new[] { ".=ItemSlot" },
        ["battle/battlePage"] = new[] { ".=BattlePage", "battle=BattleInstance" },
        ["battle/role"] = new[] { ".=Game.Role" },
        ["battle/battle_hit"] = new string[0],
        ["fly"] = new string[0],
        ["map/mapPage"] = new[] { ".=GameMap", "town=TownPage",
            "town/contentView/shopList=ShopPage", "town/contentView/shopList/view/con/item=ShopItem",
            "town/contentView/storagePage=StoragePage",
            "town/contentView/MailBoxPage=MailBoxPage", "town/contentView/MailBoxPage/MailBox/Viewport/Content/item=MailItem",
            "town/contentView/strength=StrengthEquip", "town/contentView/equipRefine=EquipRefine" },
        ["role/rolePage"] = new[] { ".=RolePage", "page/roleWearing=WearingEquip", "page/roleWearing/statePage=RoleState",
            "page/package=RolePackage", "page/package/itemSellPage=ItemSell", "page/package/equipTakePartPage=TakePartPage",
            "page/skillPage=SkillPage", "page/skillPage/skillList/view/Content/slot=SkillSlot", "page/suitPage=SuitPage" },
        ["gamePlay/GamePlay"] = new[] { ".=GamePlay",
            "pageBg/pageContent/rewardPage=RewardTakePage", "pageBg/pageContent/rewardPage/signSys=SignPage",
            "pageBg/pageContent/rewardPage/sevenDay=SevenDayPage",
            "pageBg/pageContent/achieve=AchievementPage", "pageBg/pageContent/achieve/page/view/Content/slot=AchieveSlot",
            "pageBg/pageContent/tujian=TuJian",
            "pageBg/pageContent/equipCollection=EquipCollection",
            "pageBg/pageContent/taskPage=TaskPage", "pageBg/pageContent/taskPage/list/port/content/cell=TaskCell",
            "pageBg/pageContent/lotteryPage=LotteryPage", "pageBg/pageContent/instancePage=InstancePage",
            "pageBg/pageContent/guild=Guild", "pageBg/pageContent/guild/guildMemberPage/instancePage=InstancePage",
            "pageBg/pageContent/guild/guildMemberPage/memberList/view/Content/member=GuildPersonInfo",
            "pageBg/pageContent/guild/guildMemberPage/requestList/view/Content/request=GuildPersonInfo",
            "pageBg/pageContent/worldBossBattle=WorldBossPage", "pageBg/pageContent/worldBossBattle/roundBattle=RoundBattleInstance",
            "pageBg/pageContent/rebirth=Rebirth", "pageBg/pageContent/strengthen=Strengthen",
            "pageBg/pageContent/practice=Practice",
            "pageBg/pageContent/tower=Tower", "pageBg/pageContent/tower/roundBattle=RoundBattleInstance",
            "instanceBattlePage/battle=BattleInstance", "instanceBattlePage/guilder=GuilderPage", "instanceBattlePage/touxi=GuilderTouXi" },
        ["page/gameShop"] = new[] { ".=GameStore" },
        ["page/rank"] = new[] { ".=RankPage", "list=RankContent" },
        ["page/option"] = new[] { ".=OptionPage", "rank=Rank", "rank/page/list=RankContent" },
        ["tips/tipPage"] = new string[0],
        ["tips/floatMsg"] = new string[0],
    };

    // the prefab description of the stand-in's AssetBundle: "PATH|Type|field=value" and "PATH|!inactive"
    public static string Describe(string[] lines)
    {
        return string.Join("\n", lines.Select(l => l.Contains("|") ? l : l.Substring(0, l.IndexOf('=')) + "|" + Host + "|Name=" + l.Substring(l.IndexOf('=') + 1)));
    }
}
