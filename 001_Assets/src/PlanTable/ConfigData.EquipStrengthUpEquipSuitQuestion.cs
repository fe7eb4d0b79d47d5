/*
 * Builds four in-memory configuration tables and registers each one in the shared classDataMap
 * under a string that names its row type. Each static method follows the same path: it creates a
 * Dictionary<int, ConfigBase> sized to its row count, adds one object-initializer row per Id using
 * that Id as the key, then hands the finished dictionary to classDataMap. The methods read nothing
 * from each other, so their relative order is free, but classDataMap has to exist before any of
 * them is called. The list fields hold text pairs in "a#b" form, which this code stores without
 * parsing.
 */
using System.Collections.Generic;

namespace PlanTable
{
	partial class ConfigData
	{
		/// <summary>
		/// Fills the table of strengthening steps, with one row per starting Level from 0 to 14,
		/// where Id is always Level + 1.
		/// </summary>
		public static void EquipStrengthUp()
		{
			// The capacity of 15 equals the number of rows added below, so the dictionary never
			// has to grow; adding a row without raising it only costs a resize. Dictionary.Add
			// throws on a repeated key, so every Id must be unique.
			Dictionary<int, ConfigBase> EquipStrengthUpData = new Dictionary<int, ConfigBase>(15);
			// Every row keeps "1291#4" in NeedItem; only the number in the second entry rises. It
			// goes up by 10000000 per level through Level 4, then jumps to 70000000 and 90000000,
			// then doubles from 128000000 at Level 7 to 16384000000 at Level 14. Success is "17#"
			// followed by the row's Id.
			EquipStrengthUpData.Add(1, new EquipStrengthUp(){Id = 1,Level = 0,NeedItem = new List<string>{"1291#4","1#10000000"},FailedRate = 0,FailLevel = new List<string>{},Success = new List<string>{"17#1"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(2, new EquipStrengthUp(){Id = 2,Level = 1,NeedItem = new List<string>{"1291#4","1#20000000"},FailedRate = 0,FailLevel = new List<string>{},Success = new List<string>{"17#2"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(3, new EquipStrengthUp(){Id = 3,Level = 2,NeedItem = new List<string>{"1291#4","1#30000000"},FailedRate = 0,FailLevel = new List<string>{},Success = new List<string>{"17#3"},StrengthenGroup = 0,});
			// StrengthenGroup is non-zero only at Levels 3, 6, 10 and 14, where it takes 2, 3, 4
			// and 5 in turn; every other row has 0.
			EquipStrengthUpData.Add(4, new EquipStrengthUp(){Id = 4,Level = 3,NeedItem = new List<string>{"1291#4","1#40000000"},FailedRate = 0,FailLevel = new List<string>{},Success = new List<string>{"17#4"},StrengthenGroup = 2,});
			EquipStrengthUpData.Add(5, new EquipStrengthUp(){Id = 5,Level = 4,NeedItem = new List<string>{"1291#4","1#50000000"},FailedRate = 0,FailLevel = new List<string>{},Success = new List<string>{"17#5"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(6, new EquipStrengthUp(){Id = 6,Level = 5,NeedItem = new List<string>{"1291#4","1#70000000"},FailedRate = 0,FailLevel = new List<string>{},Success = new List<string>{"17#6"},StrengthenGroup = 0,});
			// From Level 6 on, FailedRate is non-zero, and FailLevel lists entries whose first
			// number is below the row's Level. For Levels 0 to 5, FailedRate is 0 and FailLevel is
			// an empty list rather than null.
			EquipStrengthUpData.Add(7, new EquipStrengthUp(){Id = 7,Level = 6,NeedItem = new List<string>{"1291#4","1#90000000"},FailedRate = 2000,FailLevel = new List<string>{"5#1000","4#500","3#200","2#100"},Success = new List<string>{"17#7"},StrengthenGroup = 3,});
			EquipStrengthUpData.Add(8, new EquipStrengthUp(){Id = 8,Level = 7,NeedItem = new List<string>{"1291#4","1#128000000"},FailedRate = 3000,FailLevel = new List<string>{"6#1000","5#500","4#200","3#100"},Success = new List<string>{"17#8"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(9, new EquipStrengthUp(){Id = 9,Level = 8,NeedItem = new List<string>{"1291#4","1#256000000"},FailedRate = 4000,FailLevel = new List<string>{"7#500","6#500","5#500"},Success = new List<string>{"17#9"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(10, new EquipStrengthUp(){Id = 10,Level = 9,NeedItem = new List<string>{"1291#4","1#512000000"},FailedRate = 5000,FailLevel = new List<string>{"8#500","6#500","5#500"},Success = new List<string>{"17#10"},StrengthenGroup = 0,});
			// FailedRate climbs by 1000 per level from 2000 at Level 6, and it stays at 7000 from
			// Level 11 through 14.
			EquipStrengthUpData.Add(11, new EquipStrengthUp(){Id = 11,Level = 10,NeedItem = new List<string>{"1291#4","1#1024000000"},FailedRate = 6000,FailLevel = new List<string>{"9#500","6#500","5#500"},Success = new List<string>{"17#11"},StrengthenGroup = 4,});
			EquipStrengthUpData.Add(12, new EquipStrengthUp(){Id = 12,Level = 11,NeedItem = new List<string>{"1291#4","1#2048000000"},FailedRate = 7000,FailLevel = new List<string>{"10#500","9#500","6#500"},Success = new List<string>{"17#12"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(13, new EquipStrengthUp(){Id = 13,Level = 12,NeedItem = new List<string>{"1291#4","1#4096000000"},FailedRate = 7000,FailLevel = new List<string>{"11#500","10#500","6#500"},Success = new List<string>{"17#13"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(14, new EquipStrengthUp(){Id = 14,Level = 13,NeedItem = new List<string>{"1291#4","1#8192000000"},FailedRate = 7000,FailLevel = new List<string>{"12#500","11#500","10#500","6#500"},Success = new List<string>{"17#14"},StrengthenGroup = 0,});
			EquipStrengthUpData.Add(15, new EquipStrengthUp(){Id = 15,Level = 14,NeedItem = new List<string>{"1291#4","1#16384000000"},FailedRate = 7000,FailLevel = new List<string>{"13#500","12#500","6#500"},Success = new List<string>{"17#15"},StrengthenGroup = 5,});

			// Registers the table under the key "EquipStrengthUp"; code that reads classDataMap
			// with that string receives this dictionary.
			classDataMap.Add("EquipStrengthUp", EquipStrengthUpData);
		}

		/// <summary>
		/// Fills the suit table, where Group equals Id in each of the 11 rows and every row carries
		/// three reward lists.
		/// </summary>
		public static void EquipSuit()
		{
			Dictionary<int, ConfigBase> EquipSuitData = new Dictionary<int, ConfigBase>(11);
			// Across the rows, Reward0 gives both of its entries the same number, which rises
			// mostly by 3 but by 4 from Id 1 to 2 and from Id 10 to 11 (18, 22, 25 … 46, 50).
			// Reward2 keeps three entries that share one number, running from 5 at Id 1 to 15 at
			// Id 11.
			EquipSuitData.Add(1, new EquipSuit(){Id = 1,Group = 1,Reward0 = new List<string>{"15#18","16#18"},Reward1 = new List<string>{"17#5","18#10"},Reward2 = new List<string>{"9#5","23#5","24#5"},});
			EquipSuitData.Add(2, new EquipSuit(){Id = 2,Group = 2,Reward0 = new List<string>{"15#22","16#22"},Reward1 = new List<string>{"17#6","18#12"},Reward2 = new List<string>{"9#6","23#6","24#6"},});
			EquipSuitData.Add(3, new EquipSuit(){Id = 3,Group = 3,Reward0 = new List<string>{"15#25","16#25"},Reward1 = new List<string>{"17#7","18#14"},Reward2 = new List<string>{"9#7","23#7","24#7"},});
			EquipSuitData.Add(4, new EquipSuit(){Id = 4,Group = 4,Reward0 = new List<string>{"15#28","16#28"},Reward1 = new List<string>{"17#8","18#16"},Reward2 = new List<string>{"9#8","23#8","24#8"},});
			EquipSuitData.Add(5, new EquipSuit(){Id = 5,Group = 5,Reward0 = new List<string>{"15#31","16#31"},Reward1 = new List<string>{"17#9","18#18"},Reward2 = new List<string>{"9#9","23#9","24#9"},});
			// From Id 6 on, Reward1 changes shape. The "18#" entry is dropped and a leading "19#"
			// entry is added, numbered 1 to 6. The "17#" entry moves to second place and rises by
			// 2 per row (10 to 20) instead of by 1 (5 to 9).
			EquipSuitData.Add(6, new EquipSuit(){Id = 6,Group = 6,Reward0 = new List<string>{"15#34","16#34"},Reward1 = new List<string>{"19#1","17#10"},Reward2 = new List<string>{"9#10","23#10","24#10"},});
			EquipSuitData.Add(7, new EquipSuit(){Id = 7,Group = 7,Reward0 = new List<string>{"15#37","16#37"},Reward1 = new List<string>{"19#2","17#12"},Reward2 = new List<string>{"9#11","23#11","24#11"},});
			EquipSuitData.Add(8, new EquipSuit(){Id = 8,Group = 8,Reward0 = new List<string>{"15#40","16#40"},Reward1 = new List<string>{"19#3","17#14"},Reward2 = new List<string>{"9#12","23#12","24#12"},});
			EquipSuitData.Add(9, new EquipSuit(){Id = 9,Group = 9,Reward0 = new List<string>{"15#43","16#43"},Reward1 = new List<string>{"19#4","17#16"},Reward2 = new List<string>{"9#13","23#13","24#13"},});
			EquipSuitData.Add(10, new EquipSuit(){Id = 10,Group = 10,Reward0 = new List<string>{"15#46","16#46"},Reward1 = new List<string>{"19#5","17#18"},Reward2 = new List<string>{"9#14","23#14","24#14"},});
			EquipSuitData.Add(11, new EquipSuit(){Id = 11,Group = 11,Reward0 = new List<string>{"15#50","16#50"},Reward1 = new List<string>{"19#6","17#20"},Reward2 = new List<string>{"9#15","23#15","24#15"},});

			// Registers the table under "EquipSuit"; because Group matches the key in every row,
			// the key and the Group value point to the same row here.
			classDataMap.Add("EquipSuit", EquipSuitData);
		}

		/// <summary>
		/// Fills the question-and-answer table; each of its 26 rows pairs a QuestionLine text with
		/// an Answer text and sets nothing else besides Id.
		/// </summary>
		public static void Question()
		{
			// The capacity of 26 matches the row count, and the Ids run from 1 to 26 without gaps,
			// so a loop over 1..Count reaches every row.
			Dictionary<int, ConfigBase> QuestionData = new Dictionary<int, ConfigBase>(26);
			QuestionData.Add(1, new Question(){Id = 1,QuestionLine = "游戏官方QQ群是多少？",Answer = "TextMir官方Q群：100000001",});
			QuestionData.Add(2, new Question(){Id = 2,QuestionLine = "游戏安装包在哪里下载？",Answer = "在官方QQ群文件下载最新安装包。",});
			QuestionData.Add(3, new Question(){Id = 3,QuestionLine = "怎么获得人物升级经验？",Answer = "战斗开荒地图和多人副本同时获取打怪经验，发红包收红包可以获得大量升级经验。",});
			QuestionData.Add(4, new Question(){Id = 4,QuestionLine = "哪里升级最快？",Answer = "挂机神殿、行会秘密柞道经验多，前期挂机神殿适合升级，后期74级多人副本升级最快。挂机神殿需要2张挂机凭证能挂8小时，土城500元宝/个卖。",});
			QuestionData.Add(5, new Question(){Id = 5,QuestionLine = "背包最高多少页？",Answer = "背包最高7页，获取物品装备自动扩容。",});
			QuestionData.Add(6, new Question(){Id = 6,QuestionLine = "月卡有什么用？",Answer = "人人有离线附加经验，月卡该经验翻倍，在魔龙城45级3000元宝购买。",});
			QuestionData.Add(7, new Question(){Id = 7,QuestionLine = "幸运有什么用？",Answer = "角色自带幸运1，可以用祝福油给武器加幸运最高9，幸运10最大几率触发最大攻击。",});
			QuestionData.Add(8, new Question(){Id = 8,QuestionLine = "勋章在哪里爆？",Answer = "10-50号勋章依次在骷髅洞、蜈蚣洞、石墓等地图爆，赤月勋章在赤月以上地图爆。",});
			QuestionData.Add(9, new Question(){Id = 9,QuestionLine = "可以召唤哪些宝宝？",Answer = "变异骷髅、神兽、白虎依次加强，不能同时召唤，白虎群攻爆率1/200。",});
			QuestionData.Add(10, new Question(){Id = 10,QuestionLine = "技能有哪些？",Answer = "爆裂火焰、幽灵盾、神圣战甲术、雷电术、火墙、召唤骷髅、魔法盾、瞬息移动、半月弯刀、治愈术、召唤神兽、冰咆哮、群体雷电术、护身真气、烈火剑法、逐日剑法、流星火雨、召唤白虎、彻地钉、狂龙紫电、灭天火、嗜血术、群体施毒术、八方魔斩。",});
			QuestionData.Add(11, new Question(){Id = 11,QuestionLine = "这游戏有职业选择吗？",Answer = "没有职业选择，人物有5个技能栏，可以自由组合任意5个技能。",});
			QuestionData.Add(12, new Question(){Id = 12,QuestionLine = "技能书哪里爆？",Answer = "尸王殿爆一切技能书，尸霸爆35级以上终极技能，尸霸每间隔1小时刷新；另外行会秘密柞道boss也爆35级以上技能。",});
			QuestionData.Add(13, new Question(){Id = 13,QuestionLine = "技能怎么升级？",Answer = "技能栏中的技能自动增加熟练度，还可以通过自杀死亡、切换地图、切换技能等方式增加技能熟练度，练熟练度只能到3级，然后需要大量书页和同样的技能书强化。",});
			QuestionData.Add(14, new Question(){Id = 14,QuestionLine = "书页有什么用？",Answer = "升级技能需要书页和技能书。",});
			QuestionData.Add(15, new Question(){Id = 15,QuestionLine = "磨血石有什么用？",Answer = "磨血石能自动恢复气血和魔法，40级苍月岛250元宝买中魔血石（恢复20/s），45级魔龙城5000元宝买大魔血石（恢复50/s）。",});
			QuestionData.Add(16, new Question(){Id = 16,QuestionLine = "磨血石可以合成？",Answer = "魔血石是不能合成的，在各大BOSS身上会有更高级的自动回血石掉落",});
			QuestionData.Add(17, new Question(){Id = 17,QuestionLine = "黑铁矿怎么获得？",Answer = "45级魔龙城商店可以购买10元宝/个，紫橙色装备通过拆解可以获得1、2个黑铁矿，行会柞道地图打怪也爆黑铁矿。",});
			QuestionData.Add(18, new Question(){Id = 18,QuestionLine = "黑铁矿有什么用？",Answer = "土城魔龙城沙巴克有铁匠铺，可以强化装备，装备强化需要大量黑铁矿和巨额金币。",});
			QuestionData.Add(19, new Question(){Id = 19,QuestionLine = "拆解功能有什么用？",Answer = "包裹中的紫色橙色装备不要卖了，通过拆解分别获得1-2和黑铁矿，是强化的重要材料。",});
			QuestionData.Add(20, new Question(){Id = 20,QuestionLine = "元宝怎么获得？",Answer = "元宝可以通过打土城药店元宝怪爆、收红包以及每日签到送，自愿赞助可以找群赞助管理员1:100。",});
			QuestionData.Add(21, new Question(){Id = 21,QuestionLine = "PK规则是什么样的？",Answer = "PK分为和平、行会、善恶3种攻击模式，战斗地图才能强行杀人，被杀掉落包裹装备，红名被杀掉落身上装备；击杀低5级以上的玩家无法爆装备，但会增加PK值",});
			QuestionData.Add(22, new Question(){Id = 22,QuestionLine = "PK值怎么增加怎么消除？",Answer = "杀人增加20，杀红名不增加，？？？？PK值为红名，每小时PK值降低5，被杀一次降低5。",});
			QuestionData.Add(23, new Question(){Id = 23,QuestionLine = "行会活秘密柞道进去就被杀死？",Answer = "秘密柞道是战斗地图，里面的玩家开启行会模式，一个人进去就会被多人集火击杀。",});
			QuestionData.Add(24, new Question(){Id = 24,QuestionLine = "抽奖券为什么卖得好贵？",Answer = "抽奖系统前期有一定的意义，后期可以无视，收红包做任务获得抽奖券才使用。",});
			QuestionData.Add(25, new Question(){Id = 25,QuestionLine = "BOSS卷有什么用？",Answer = "所在地图使用后就刷新1只该图BOSS，前期用来开荒地图，中期用来完成图鉴和成就任务，后期去最高等级地图刷装备用。",});
			QuestionData.Add(26, new Question(){Id = 26,QuestionLine = "白嫖玩家能获得积分吗？",Answer = "可以的，只要每周按时参加攻城，在攻城时间内积极击杀攻城BOSS就有机会获得大量积分",});

			// Registers the table under "Question", a key separate from the "CodeQuestion" table
			// below despite the similar names.
			classDataMap.Add("Question", QuestionData);
		}

		/// <summary>
		/// Fills a ten-row table whose rows set only Id, so any other members of CodeQuestion keep
		/// their default values.
		/// </summary>
		public static void CodeQuestion()
		{
			Dictionary<int, ConfigBase> CodeQuestionData = new Dictionary<int, ConfigBase>(10);
			CodeQuestionData.Add(1, new CodeQuestion(){Id = 1,});
			CodeQuestionData.Add(2, new CodeQuestion(){Id = 2,});
			CodeQuestionData.Add(3, new CodeQuestion(){Id = 3,});
			CodeQuestionData.Add(4, new CodeQuestion(){Id = 4,});
			CodeQuestionData.Add(5, new CodeQuestion(){Id = 5,});
			CodeQuestionData.Add(6, new CodeQuestion(){Id = 6,});
			CodeQuestionData.Add(7, new CodeQuestion(){Id = 7,});
			CodeQuestionData.Add(8, new CodeQuestion(){Id = 8,});
			CodeQuestionData.Add(9, new CodeQuestion(){Id = 9,});
			CodeQuestionData.Add(10, new CodeQuestion(){Id = 10,});

			// Registers the table under "CodeQuestion"; it carries no data beyond the keys 1 to 10
			// and the matching Id on each row.
			classDataMap.Add("CodeQuestion", CodeQuestionData);
		}

	}
}
