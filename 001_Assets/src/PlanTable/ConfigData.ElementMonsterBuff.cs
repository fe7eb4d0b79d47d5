/*
 * Builds fixed configuration tables and registers each one in the shared classDataMap under its
 * table name. Each method fills a Dictionary keyed by row Id, where the key matches the row's own
 * Id field. It adds the table to classDataMap only as its last step, after every row is in place.
 * The two methods share only that map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlanTable
{
	internal partial class ConfigData
	{
		public static void Element()
		{
			// The capacity of 8 matches the eight rows, so the dictionary never resizes; tab.Add
			// throws on a repeated key, so Ids must stay unique.
			var tab = new Dictionary<int, ConfigBase>(8);
			// Rows 1–4 are Type 1 and have Entry codes ending in "#0". Rows 5–8 are Type 2 and
			// reuse the same leading code with "#1" and the same six-hex-digit Color, so row 5
			// pairs with row 1, row 6 with row 2, and so on.
			tab.Add(1, new Element{Id=1, Type=1, Describe=@"毒素攻击", Entry=new List<string>(1){"106#0"}, Color=@"09fb31"});
			tab.Add(2, new Element{Id=2, Type=1, Describe=@"雷电攻击", Entry=new List<string>(1){"107#0"}, Color=@"ae09fb"});
			tab.Add(3, new Element{Id=3, Type=1, Describe=@"寒冰攻击", Entry=new List<string>(1){"108#0"}, Color=@"0396fd"});
			tab.Add(4, new Element{Id=4, Type=1, Describe=@"火焰攻击", Entry=new List<string>(1){"109#0"}, Color=@"fd3e03"});
			tab.Add(5, new Element{Id=5, Type=2, Describe=@"【特效】攻击附加%毒素攻击", Entry=new List<string>(1){"106#1"}, Color=@"09fb31"});
			tab.Add(6, new Element{Id=6, Type=2, Describe=@"【特效】攻击附加%雷电攻击", Entry=new List<string>(1){"107#1"}, Color=@"ae09fb"});
			tab.Add(7, new Element{Id=7, Type=2, Describe=@"【特效】攻击附加%寒冰攻击", Entry=new List<string>(1){"108#1"}, Color=@"0396fd"});
			tab.Add(8, new Element{Id=8, Type=2, Describe=@"【特效】攻击附加%火焰攻击", Entry=new List<string>(1){"109#1"}, Color=@"fd3e03"});
			classDataMap.Add("Element", tab);
		}
		public static void MonsterBuff()
		{
			// The capacity of 16 matches the sixteen rows below.
			var tab = new Dictionary<int, ConfigBase>(16);
			// Type equals the number of Entry strings: rows 1–4 hold one, 5–8 two, 9–12 three and
			// 13–16 four. Every row from 5 on starts with "105#-50", and every entry ends in
			// "#-50".
			tab.Add(1, new MonsterBuff{Id=1, Type=1, Describe=@"毒抗", Entry=new List<string>(1){"101#-50"}});
			tab.Add(2, new MonsterBuff{Id=2, Type=1, Describe=@"电抗", Entry=new List<string>(1){"102#-50"}});
			tab.Add(3, new MonsterBuff{Id=3, Type=1, Describe=@"冰抗", Entry=new List<string>(1){"103#-50"}});
			tab.Add(4, new MonsterBuff{Id=4, Type=1, Describe=@"火抗", Entry=new List<string>(1){"104#-50"}});
			tab.Add(5, new MonsterBuff{Id=5, Type=2, Describe=@"物抗 毒抗", Entry=new List<string>(2){"105#-50","101#-50"}});
			tab.Add(6, new MonsterBuff{Id=6, Type=2, Describe=@"物抗 电抗", Entry=new List<string>(2){"105#-50","102#-50"}});
			tab.Add(7, new MonsterBuff{Id=7, Type=2, Describe=@"物抗 冰抗", Entry=new List<string>(2){"105#-50","103#-50"}});
			tab.Add(8, new MonsterBuff{Id=8, Type=2, Describe=@"物抗 火抗", Entry=new List<string>(2){"105#-50","104#-50"}});
			tab.Add(9, new MonsterBuff{Id=9, Type=3, Describe=@"物抗 毒抗 电抗", Entry=new List<string>(3){"105#-50","101#-50","102#-50"}});
			tab.Add(10, new MonsterBuff{Id=10, Type=3, Describe=@"物抗 电抗 冰抗", Entry=new List<string>(3){"105#-50","102#-50","103#-50"}});
			tab.Add(11, new MonsterBuff{Id=11, Type=3, Describe=@"物抗 冰抗 火抗", Entry=new List<string>(3){"105#-50","103#-50","104#-50"}});
			tab.Add(12, new MonsterBuff{Id=12, Type=3, Describe=@"物抗 火抗 毒抗", Entry=new List<string>(3){"105#-50","104#-50","101#-50"}});
			tab.Add(13, new MonsterBuff{Id=13, Type=4, Describe=@"物抗 毒抗 电抗 火抗", Entry=new List<string>(4){"105#-50","101#-50","102#-50","104#-50"}});
			tab.Add(14, new MonsterBuff{Id=14, Type=4, Describe=@"物抗 电抗 冰抗 毒抗", Entry=new List<string>(4){"105#-50","102#-50","103#-50","101#-50"}});
			tab.Add(15, new MonsterBuff{Id=15, Type=4, Describe=@"物抗 冰抗 火抗 电抗", Entry=new List<string>(4){"105#-50","103#-50","104#-50","102#-50"}});
			tab.Add(16, new MonsterBuff{Id=16, Type=4, Describe=@"物抗 火抗 毒抗 冰抗", Entry=new List<string>(4){"105#-50","104#-50","101#-50","103#-50"}});
			// As in Element, the table is registered only after all its rows are added.
			classDataMap.Add("MonsterBuff", tab);
		}
	}
}
