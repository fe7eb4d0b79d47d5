/*
 * Builds three fixed configuration tables and registers each one in the shared
 * ConfigData.classDataMap under a string key. Each method creates a dictionary sized to its number
 * of entries and fills it with records whose key repeats the record's Id. It then adds the
 * finished table to classDataMap. The methods share nothing except classDataMap, and none reads
 * another's table, so their relative order does not matter here.
 */
using System.Collections.Generic;

namespace PlanTable
{

	internal partial class ConfigData
	{
		/// <summary>
		/// Fills 31 Sign records with Ids 1 to 31. Each record has one Reward string made of two
		/// numbers joined by '#'.
		/// </summary>
		public static void Sign()
		{
			// The initial capacity of 31 equals the number of Add calls below, so the dictionary
			// never resizes while it fills. Adding a row without raising this number still works,
			// but the dictionary then resizes.
			Dictionary<int,ConfigBase> dictionary = new Dictionary<int, ConfigBase>(31);
			// The key given to Add must equal the Id set in the record. Dictionary.Add throws
			// ArgumentException on a repeated key, so a copied row with an unchanged key stops the
			// whole method before the table is registered.
			dictionary.Add(1,new Sign{Id=1,Reward="108#1"});
			dictionary.Add(2,new Sign{Id=2,Reward="44#1"});
			dictionary.Add(3,new Sign{Id=3,Reward="429#20"});
			dictionary.Add(4,new Sign{Id=4,Reward="45#5"});
			dictionary.Add(5,new Sign{Id=5,Reward="431#5"});
			dictionary.Add(6,new Sign{Id=6,Reward="2#200"});
			dictionary.Add(7,new Sign{Id=7,Reward="430#10"});
			dictionary.Add(8,new Sign{Id=8,Reward="72#10"});
			dictionary.Add(9,new Sign{Id=9,Reward="75#10"});
			dictionary.Add(10,new Sign{Id=10,Reward="108#20"});
			dictionary.Add(11,new Sign{Id=11,Reward="45#20"});
			dictionary.Add(12,new Sign{Id=12,Reward="431#8"});
			dictionary.Add(13,new Sign{Id=13,Reward="429#20"});
			dictionary.Add(14,new Sign{Id=14,Reward="430#10"});
			dictionary.Add(15,new Sign{Id=15,Reward="108#2"});
			dictionary.Add(16,new Sign{Id=16,Reward="44#2"});
			dictionary.Add(17,new Sign{Id=17,Reward="429#20"});
			dictionary.Add(18,new Sign{Id=18,Reward="45#5"});
			dictionary.Add(19,new Sign{Id=19,Reward="431#10"});
			dictionary.Add(20,new Sign{Id=20,Reward="2#200"});
			dictionary.Add(21,new Sign{Id=21,Reward="430#10"});
			dictionary.Add(22,new Sign{Id=22,Reward="72#10"});
			dictionary.Add(23,new Sign{Id=23,Reward="75#10"});
			dictionary.Add(24,new Sign{Id=24,Reward="108#20"});
			dictionary.Add(25,new Sign{Id=25,Reward="45#20"});
			dictionary.Add(26,new Sign{Id=26,Reward="431#10"});
			dictionary.Add(27,new Sign{Id=27,Reward="429#30"});
			dictionary.Add(28,new Sign{Id=28,Reward="430#15"});
			dictionary.Add(29,new Sign{Id=29,Reward="2#300"});
			dictionary.Add(30,new Sign{Id=30,Reward="2#500"});
			dictionary.Add(31,new Sign{Id=31,Reward="2#800"});
			ConfigData.classDataMap.Add("Sign",dictionary);
		}
		
		/// <summary>
		/// Fills seven Sevenday records with Ids 1 to 7. Each record holds a list of four Reward
		/// strings in the same number#number form used by Sign.
		/// </summary>
		public static void Sevenday()
		{
			Dictionary<int,ConfigBase> dictionary = new Dictionary<int, ConfigBase>(7);
			dictionary.Add(1,new Sevenday{Id=1,Reward=new List<string>
			{
				"432#1",
				"9#1",
				"1000#1",
				"431#1000"
			}});
			// Entries in a list are kept separately even when their first number matches. Here
			// "108#1" and "108#2" are two distinct list items, not one merged "108#3".
			dictionary.Add(2,new Sevenday{Id=2,Reward=new List<string>
			{
				"108#1",
				"1291#10",
				"55#20",
				"108#2"
			}});
			dictionary.Add(3,new Sevenday{Id=3,Reward=new List<string>
			{
				"431#2000",
				"429#50",
				"55#30",
				"72#20"
			}});
			dictionary.Add(4,new Sevenday{Id=4,Reward=new List<string>
			{
				"105#1",
				"1001#1",
				"434#15",
				"106#2"
			}});
			dictionary.Add(5,new Sevenday{Id=5,Reward=new List<string>
			{
				"430#200",
				"1001#2",
				"434#30",
				"114#1"
			}});
			dictionary.Add(6,new Sevenday{Id=6,Reward=new List<string>
			{
				"2#1000",
				"1290#10",
				"1291#25",
				"996#1"
			}});
			dictionary.Add(7,new Sevenday{Id=7,Reward=new List<string>
			{
				"45#2000",
				"1328#1",
				"1290#20",
				"1291#50"
			}});
			// The table is registered only after all seven records are added, so a failing Add
			// above leaves no "Sevenday" entry.
			ConfigData.classDataMap.Add("Sevenday",dictionary);
		}
		
		/// <summary>
		/// Fills 18 SystemUnlock records. Each has a name, a Content text, an OpenCross number and
		/// an UnlockDesc text.
		/// </summary>
		public static void SystemUnlock()
		{
			Dictionary<int,ConfigBase> dictionary = new Dictionary<int, ConfigBase>(18);
			// OpenCross and the number written inside UnlockDesc are separate fields that hold the
			// same value, here 3. Changing a threshold therefore means editing both. Ids do not
			// follow OpenCross order: Id 3 has OpenCross 2, lower than this entry's 3.
			dictionary.Add(1,new SystemUnlock{Id=1,name="新手村",Content="你可以进入新手村购买一些必需品",OpenCross=3,UnlockDesc="等级达到3级后解锁"});
			dictionary.Add(2,new SystemUnlock{Id=2,name="多人副本",Content="激情在燃烧，多人副本已经开启（前期地图为安全区域）",OpenCross=10,UnlockDesc="等级到达10级后解锁"});
			dictionary.Add(3,new SystemUnlock{Id=3,name="装备图鉴",Content="该功能在玩法内，可以收集一些装备获得属性。",OpenCross=2,UnlockDesc="等级到达2级后解锁"});
			dictionary.Add(4,new SystemUnlock{Id=4,name="成就奖励",Content="你已经渐入佳境，开启了解锁成就之旅（玩法内）",OpenCross=5,UnlockDesc="等级达到5级后解锁"});
			dictionary.Add(5,new SystemUnlock{Id=5,name="任务功能",Content="每日任务可以获得金币和材料，每周任务获得稀有材料（玩法内）",OpenCross=7,UnlockDesc="等级达到7级后解锁"});
			dictionary.Add(6,new SystemUnlock{Id=6,name="金币抽奖",Content="你可以把获取到的金币用于抽奖，这个完全看人品，请量力而行。",OpenCross=35,UnlockDesc="等级达到35级后解锁"});
			dictionary.Add(7,new SystemUnlock{Id=7,name="元宝抽奖",Content="元宝抽奖可以获得更好的装备和材料，助力你快人一步。",OpenCross=42,UnlockDesc="等级达到42级后解锁"});
			dictionary.Add(8,new SystemUnlock{Id=8,name="装备栏强化",Content="盟重土城的铁匠铺可以强化装备栏属性（换装不消失）快去看看吧",OpenCross=30,UnlockDesc="等级达到30级后解锁"});
			// Content is an empty string for this entry and for Id 10, while every other field is
			// filled.
			dictionary.Add(9,new SystemUnlock{Id=9,name="聊天",Content="",OpenCross=30,UnlockDesc="等级达到30级后解锁"});
			dictionary.Add(10,new SystemUnlock{Id=10,name="拆解",Content="",OpenCross=6,UnlockDesc="等级达到6级后解锁"});
			// This entry has the largest OpenCross in the table, 200. Several other entries share
			// a value, for example 30 for Ids 8, 9, 13 and 18.
			dictionary.Add(11,new SystemUnlock{Id=11,name="一键合成",Content="装备可以一键合成（确保低级图鉴已经完成再使用）",OpenCross=200,UnlockDesc="等级达到200级后解锁"});
			dictionary.Add(12,new SystemUnlock{Id=12,name="工会",Content="解锁工会",OpenCross=35,UnlockDesc="等级达到35级后解锁"});
			dictionary.Add(13,new SystemUnlock{Id=13,name="炼体",Content="通过不断修炼增强自身的血量体质和防御体质，甚至还有经验增幅哟",OpenCross=30,UnlockDesc="等级达到30级后解锁"});
			dictionary.Add(14,new SystemUnlock{Id=14,name="首饰盒",Content="收纳不同种类的神兵和特戒，为接下来的战斗增添异彩",OpenCross=50,UnlockDesc="等级达到50级后解锁"});
			dictionary.Add(15,new SystemUnlock{Id=15,name="爬塔",Content="每天爬塔验证自己的实力，争当全服最靓的仔",OpenCross=35,UnlockDesc="等级达到35级后解锁"});
			dictionary.Add(16,new SystemUnlock{Id=16,name="世界BOSS",Content="每日都可以参加击杀世界BOSS，快来做周排行王者吧",OpenCross=45,UnlockDesc="等级达到45级后解锁"});
			dictionary.Add(17,new SystemUnlock{Id=17,name="交易所",Content="自由交易",OpenCross=45,UnlockDesc="等级达到45级后解锁"});
			dictionary.Add(18,new SystemUnlock{Id=18,name="排行榜",Content="排行榜",OpenCross=30,UnlockDesc="等级达到30级后解锁"});
			// Registered under the key "SystemUnlock", matching the record type's name as the
			// other two methods do.
			ConfigData.classDataMap.Add("SystemUnlock",dictionary);
		}
		
	}
}
