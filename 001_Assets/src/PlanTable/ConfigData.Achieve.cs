/*
 * Builds the achievement table in memory and stores it in the shared classDataMap under the key
 * "Achieve". The one static method creates 105 Achieve records with ids 1 to 105. Each record is
 * keyed by its own Id in a Dictionary<int, ConfigBase>. Records sharing a Group also share one
 * Type value, and within a group Count rises from entry to entry, so each group reads as a ladder
 * of tiers. The reward fields are lists of strings of the form "a#b" that this code stores but
 * never parses. Any lookup of "Achieve" in classDataMap finds nothing until this method has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Takes no input and returns nothing; its only visible effect is the final Add into
        /// classDataMap. Each call builds a new dictionary and new Achieve objects, so no record
        /// instance is shared with an earlier call. A second call tries to add the same "Achieve"
        /// key again.
        /// </summary>
        public static void Achieve()
        {
            // The capacity of 105 equals the number of Add calls below (ids 1 to 105), so the
            // dictionary never has to grow while it fills. Adding rows means raising this figure
            // to keep that property. A capacity that is too small still works, but it costs a
            // resize.
            Dictionary<int, ConfigBase> dic = new Dictionary<int, ConfigBase>(105);
            // The key and the Id are both 1, and every entry repeats its Id as the key.
            // Dictionary.Add throws ArgumentException when a key is used twice, so a copied block
            // must get a new key. Group 27 holds only this entry. The trailing commas inside the
            // list initializers are legal C#, and {  } produces an empty list, not null.
            dic.Add(1, new Achieve
            {
                Id = 1,
                Group = 27,
                Type = "7",
                NeedLevel = 5,
                Count = 1,
                AchieveName = "逐鹿中原",
                AchieveDesc = "角色伤害提升5%",
                CompleteDesc = "加入一次行会",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "7#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 1: sixteen entries (ids 2 to 17), all with Type "1" and icon hz_jingyan.
            // Count rises strictly from 500 here to 100000000 at id 17, and NeedLevel never falls
            // along the way.
            dic.Add(2, new Achieve
            {
                Id = 2,
                Group = 1,
                Type = "1",
                NeedLevel = 5,
                Count = 500,
                AchieveName = "你追我赶",
                AchieveDesc = "人物经验加成1%",
                CompleteDesc = "击杀任意怪物500只",
                RewardItem = new List<string>() { "1#10000",  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_jingyan",  });
            // Second tier of Group 1. Count goes from 500 to 800, and the RewardItem pair's second
            // number doubles from 10000 to 20000. RewardAttribute stays at 14#1.
            dic.Add(3, new Achieve
            {
                Id = 3,
                Group = 1,
                Type = "1",
                NeedLevel = 10,
                Count = 800,
                AchieveName = "妙趣横生",
                AchieveDesc = "人物经验加成1%",
                CompleteDesc = "击杀任意怪物800只",
                RewardItem = new List<string>() { "1#20000",  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_jingyan",  });
            // Third tier: NeedLevel 15, Count 1000. The RewardAttribute second number steps to 2
            // here. In Group 1 it rises in pairs (1,1,2,2,3,3 …), not on every entry.
            dic.Add(4, new Achieve
            {
                Id = 4,
                Group = 1,
                Type = "1",
                NeedLevel = 15,
                Count = 1000,
                AchieveName = "精彩纷呈",
                AchieveDesc = "人物经验加成2%",
                CompleteDesc = "击杀任意怪物1000只",
                RewardItem = new List<string>() { "1#30000",  },
                RewardAttribute = new List<string>() { "14#2",  },
                AchieveIcon = "hz_jingyan",  });
            // NeedLevel 20 appears on this entry and the next two (ids 5 to 7), so NeedLevel alone
            // does not separate these tiers. Count does: 2000, 5000, 10000.
            dic.Add(5, new Achieve
            {
                Id = 5,
                Group = 1,
                Type = "1",
                NeedLevel = 20,
                Count = 2000,
                AchieveName = "浑水摸鱼",
                AchieveDesc = "人物经验加成2%",
                CompleteDesc = "击杀任意怪物2000只",
                RewardItem = new List<string>() { "1#40000",  },
                RewardAttribute = new List<string>() { "14#2",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 5000 with RewardItem 1#50000. The item's second number grows by 10000 per tier
            // from id 2 to id 6 (10000, 20000, 30000, 40000, 50000), then jumps to 80000 at id 7.
            dic.Add(6, new Achieve
            {
                Id = 6,
                Group = 1,
                Type = "1",
                NeedLevel = 20,
                Count = 5000,
                AchieveName = "浮尘问世",
                AchieveDesc = "人物经验加成3%",
                CompleteDesc = "击杀任意怪物5000只",
                RewardItem = new List<string>() { "1#50000",  },
                RewardAttribute = new List<string>() { "14#3",  },
                AchieveIcon = "hz_jingyan",  });
            // Last of the three NeedLevel 20 entries. Its RewardAttribute 14#3 repeats id 6's
            // value, which fits the paired step pattern of this group.
            dic.Add(7, new Achieve
            {
                Id = 7,
                Group = 1,
                Type = "1",
                NeedLevel = 20,
                Count = 10000,
                AchieveName = "万中无一",
                AchieveDesc = "人物经验加成3%",
                CompleteDesc = "击杀任意怪物10000只",
                RewardItem = new List<string>() { "1#80000",  },
                RewardAttribute = new List<string>() { "14#3",  },
                AchieveIcon = "hz_jingyan",  });
            // Count doubles from 10000 to 20000, and the RewardItem figure nearly doubles, from
            // 80000 to 150000. RewardAttribute moves up to 14#4 and is held for one more tier.
            dic.Add(8, new Achieve
            {
                Id = 8,
                Group = 1,
                Type = "1",
                NeedLevel = 25,
                Count = 20000,
                AchieveName = "十步夺魂",
                AchieveDesc = "人物经验加成4%",
                CompleteDesc = "击杀任意怪物20000只",
                RewardItem = new List<string>() { "1#150000",  },
                RewardAttribute = new List<string>() { "14#4",  },
                AchieveIcon = "hz_jingyan",  });
            // NeedLevel 30, Count 50000. The CompleteDesc text repeats the Count figure in digits.
            // Changing Count without editing that text leaves the two disagreeing, and nothing
            // here checks them against each other.
            dic.Add(9, new Achieve
            {
                Id = 9,
                Group = 1,
                Type = "1",
                NeedLevel = 30,
                Count = 50000,
                AchieveName = "一骑绝尘",
                AchieveDesc = "人物经验加成4%",
                CompleteDesc = "击杀任意怪物50000只",
                RewardItem = new List<string>() { "1#200000",  },
                RewardAttribute = new List<string>() { "14#4",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 100000 pairs with 14#5, and the same attribute value appears again at id 11
            // before rising.
            dic.Add(10, new Achieve
            {
                Id = 10,
                Group = 1,
                Type = "1",
                NeedLevel = 35,
                Count = 100000,
                AchieveName = "左顾右盼",
                AchieveDesc = "人物经验加成5%",
                CompleteDesc = "击杀任意怪物100000只",
                RewardItem = new List<string>() { "1#300000",  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 200000 at NeedLevel 40. RewardItem 1#400000 continues the 100000 step that
            // started at id 9: 200000, 300000, 400000, then 500000 at id 12.
            dic.Add(11, new Achieve
            {
                Id = 11,
                Group = 1,
                Type = "1",
                NeedLevel = 40,
                Count = 200000,
                AchieveName = "燎原殆尽",
                AchieveDesc = "人物经验加成5%",
                CompleteDesc = "击杀任意怪物200000只",
                RewardItem = new List<string>() { "1#400000",  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_jingyan",  });
            // NeedLevel 46. From here the level requirement climbs by one per entry (46, 47, 48,
            // 49) instead of by five.
            dic.Add(12, new Achieve
            {
                Id = 12,
                Group = 1,
                Type = "1",
                NeedLevel = 46,
                Count = 500000,
                AchieveName = "死灰复燃",
                AchieveDesc = "人物经验加成6%",
                CompleteDesc = "击杀任意怪物500000只",
                RewardItem = new List<string>() { "1#500000",  },
                RewardAttribute = new List<string>() { "14#6",  },
                AchieveIcon = "hz_jingyan",  });
            // Count reaches 1000000, and CompleteDesc writes out the same digits. RewardAttribute
            // repeats the previous entry's 14#6.
            dic.Add(13, new Achieve
            {
                Id = 13,
                Group = 1,
                Type = "1",
                NeedLevel = 47,
                Count = 1000000,
                AchieveName = "同仇敌忾",
                AchieveDesc = "人物经验加成6%",
                CompleteDesc = "击杀任意怪物1000000只",
                RewardItem = new List<string>() { "1#800000",  },
                RewardAttribute = new List<string>() { "14#6",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 5000000 at NeedLevel 48, with RewardItem 1#1000000 and RewardAttribute 14#7.
            dic.Add(14, new Achieve
            {
                Id = 14,
                Group = 1,
                Type = "1",
                NeedLevel = 48,
                Count = 5000000,
                AchieveName = "遁入空门",
                AchieveDesc = "人物经验加成7%",
                CompleteDesc = "击杀任意怪物5000000只",
                RewardItem = new List<string>() { "1#1000000",  },
                RewardAttribute = new List<string>() { "14#7",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 10000000 at NeedLevel 49. The next entry shares this level, so the two
            // highest-but-one tiers need the same level and differ only by Count.
            dic.Add(15, new Achieve
            {
                Id = 15,
                Group = 1,
                Type = "1",
                NeedLevel = 49,
                Count = 10000000,
                AchieveName = "虚空轮回",
                AchieveDesc = "人物经验加成7%",
                CompleteDesc = "击杀任意怪物10000000只",
                RewardItem = new List<string>() { "1#2000000",  },
                RewardAttribute = new List<string>() { "14#7",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 50000000 with 14#8. The step to the final entry skips 9 and goes straight to
            // 10.
            dic.Add(16, new Achieve
            {
                Id = 16,
                Group = 1,
                Type = "1",
                NeedLevel = 49,
                Count = 50000000,
                AchieveName = "末世一战",
                AchieveDesc = "人物经验加成8%",
                CompleteDesc = "击杀任意怪物50000000只",
                RewardItem = new List<string>() { "1#3000000",  },
                RewardAttribute = new List<string>() { "14#8",  },
                AchieveIcon = "hz_jingyan",  });
            // Final entry of Group 1, with its largest Count, 100000000. RewardItem 1#5000000 is
            // the biggest item figure in the group.
            dic.Add(17, new Achieve
            {
                Id = 17,
                Group = 1,
                Type = "1",
                NeedLevel = 50,
                Count = 100000000,
                AchieveName = "英雄战歌",
                AchieveDesc = "人物经验加成10%",
                CompleteDesc = "击杀任意怪物100000000只",
                RewardItem = new List<string>() { "1#5000000",  },
                RewardAttribute = new List<string>() { "14#10",  },
                AchieveIcon = "hz_jingyan",  });
            // Group 2 has only this entry. Its Type is the two-part string "2#1" rather than a
            // bare number; Groups 2 to 6 all use this form, with a different part after # in each
            // group. The whole string is stored as is, so any split on # is left to whoever reads
            // it.
            dic.Add(18, new Achieve
            {
                Id = 18,
                Group = 2,
                Type = "2#1",
                NeedLevel = 10,
                Count = 10000,
                AchieveName = "唧唧复唧唧",
                AchieveDesc = "经验增强20%",
                CompleteDesc = "击杀鸡10000个",
                RewardItem = new List<string>() { "108#1",  },
                RewardAttribute = new List<string>() { "14#20",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 3: twelve entries (ids 19 to 30) sharing Type "2#49". Each carries two
            // RewardAttribute pairs with equal second numbers, here 1#15 and 2#15. The bracketed
            // number in AchieveName gives the tier position, [1] here.
            dic.Add(19, new Achieve
            {
                Id = 19,
                Group = 3,
                Type = "2#49",
                NeedLevel = 26,
                Count = 1,
                AchieveName = "乾为天卦[1]",
                AchieveDesc = "装备抽奖券3张,血蓝15点",
                CompleteDesc = "击杀尸王1只",
                RewardItem = new List<string>() { "429#3",  },
                RewardAttribute = new List<string>() { "1#15", "2#15",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 10, RewardItem 429#5. The item count in Group 3 rises by 2 per tier (3, 5, 7 …
            // 25), so tier n gives 2n+1; here n = 2 gives 5.
            dic.Add(20, new Achieve
            {
                Id = 20,
                Group = 3,
                Type = "2#49",
                NeedLevel = 28,
                Count = 10,
                AchieveName = "坤为地卦[2]",
                AchieveDesc = "装备抽奖券5张,血蓝30点",
                CompleteDesc = "击杀尸王10只",
                RewardItem = new List<string>() { "429#5",  },
                RewardAttribute = new List<string>() { "1#30", "2#30",  },
                AchieveIcon = "hz_shanghai",  });
            // From this tier on, the attribute value is 30 × (n − 1) for tier n. Tier 3 gives 60,
            // tier 4 gives 90, and tier 12 gives 330. Tier 1's value of 15 does not follow this
            // formula.
            dic.Add(21, new Achieve
            {
                Id = 21,
                Group = 3,
                Type = "2#49",
                NeedLevel = 30,
                Count = 50,
                AchieveName = "水雷屯卦[3]",
                AchieveDesc = "装备抽奖券7张,血蓝60点",
                CompleteDesc = "击杀尸王50只",
                RewardItem = new List<string>() { "429#7",  },
                RewardAttribute = new List<string>() { "1#60", "2#60",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 4: NeedLevel 32 continues the step of +2 per tier that runs 26, 28 … 48 across
            // the group. The attribute is 90 = 30 × 3.
            dic.Add(22, new Achieve
            {
                Id = 22,
                Group = 3,
                Type = "2#49",
                NeedLevel = 32,
                Count = 100,
                AchieveName = "山水蒙卦[4]",
                AchieveDesc = "装备抽奖券9张,血蓝90点",
                CompleteDesc = "击杀尸王100只",
                RewardItem = new List<string>() { "429#9",  },
                RewardAttribute = new List<string>() { "1#90", "2#90",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 5: Count 500, item 429#11 = 2×5+1, and attribute 120 = 30 × 4.
            dic.Add(23, new Achieve
            {
                Id = 23,
                Group = 3,
                Type = "2#49",
                NeedLevel = 34,
                Count = 500,
                AchieveName = "水天需卦[5]",
                AchieveDesc = "装备抽奖券11张,血蓝120点",
                CompleteDesc = "击杀尸王500只",
                RewardItem = new List<string>() { "429#11",  },
                RewardAttribute = new List<string>() { "1#120", "2#120",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 6. AchieveDesc spells out the same 13 and 150 that appear in RewardItem and
            // RewardAttribute. Editing any one of the three means matching the others by hand.
            dic.Add(24, new Achieve
            {
                Id = 24,
                Group = 3,
                Type = "2#49",
                NeedLevel = 36,
                Count = 1000,
                AchieveName = "天水讼卦[6]",
                AchieveDesc = "装备抽奖券13张,血蓝150点",
                CompleteDesc = "击杀尸王1000只",
                RewardItem = new List<string>() { "429#13",  },
                RewardAttribute = new List<string>() { "1#150", "2#150",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 7: NeedLevel 38, Count 5000, attribute pairs 1#180 and 2#180, item 429#15.
            dic.Add(25, new Achieve
            {
                Id = 25,
                Group = 3,
                Type = "2#49",
                NeedLevel = 38,
                Count = 5000,
                AchieveName = "地水师卦[7]",
                AchieveDesc = "装备抽奖券15张,血蓝180点",
                CompleteDesc = "击杀尸王5000只",
                RewardItem = new List<string>() { "429#15",  },
                RewardAttribute = new List<string>() { "1#180", "2#180",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 8: Count 10000. The item count 17 is 2×8+1, and the attribute 210 is 30 × 7.
            dic.Add(26, new Achieve
            {
                Id = 26,
                Group = 3,
                Type = "2#49",
                NeedLevel = 40,
                Count = 10000,
                AchieveName = "水地比卦[8]",
                AchieveDesc = "装备抽奖券17张,血蓝210点",
                CompleteDesc = "击杀尸王10000只",
                RewardItem = new List<string>() { "429#17",  },
                RewardAttribute = new List<string>() { "1#210", "2#210",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 9: Count 50000 at NeedLevel 42, and the attribute is 240 = 30 × 8.
            dic.Add(27, new Achieve
            {
                Id = 27,
                Group = 3,
                Type = "2#49",
                NeedLevel = 42,
                Count = 50000,
                AchieveName = "风天小畜卦[9]",
                AchieveDesc = "装备抽奖券19张,血蓝240点",
                CompleteDesc = "击杀尸王50000只",
                RewardItem = new List<string>() { "429#19",  },
                RewardAttribute = new List<string>() { "1#240", "2#240",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 10: Count 100000 at NeedLevel 44, with item 429#21 and attribute 270.
            dic.Add(28, new Achieve
            {
                Id = 28,
                Group = 3,
                Type = "2#49",
                NeedLevel = 44,
                Count = 100000,
                AchieveName = "天泽覆卦[10]",
                AchieveDesc = "装备抽奖券21张,血蓝270点",
                CompleteDesc = "击杀尸王100000只",
                RewardItem = new List<string>() { "429#21",  },
                RewardAttribute = new List<string>() { "1#270", "2#270",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 11: Count 500000, item 429#23, and attribute 300 for both pairs.
            dic.Add(29, new Achieve
            {
                Id = 29,
                Group = 3,
                Type = "2#49",
                NeedLevel = 46,
                Count = 500000,
                AchieveName = "地天泰卦[11]",
                AchieveDesc = "装备抽奖券23张,血蓝300点",
                CompleteDesc = "击杀尸王500000只",
                RewardItem = new List<string>() { "429#23",  },
                RewardAttribute = new List<string>() { "1#300", "2#300",  },
                AchieveIcon = "hz_shanghai",  });
            // Last entry of Group 3 (tier 12): Count 1000000, RewardItem 429#25 and attribute 330,
            // the largest values in the group.
            dic.Add(30, new Achieve
            {
                Id = 30,
                Group = 3,
                Type = "2#49",
                NeedLevel = 48,
                Count = 1000000,
                AchieveName = "天地否卦[12]",
                AchieveDesc = "装备抽奖券25张,血蓝330点",
                CompleteDesc = "击杀尸王1000000只",
                RewardItem = new List<string>() { "429#25",  },
                RewardAttribute = new List<string>() { "1#330", "2#330",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 4: five entries (ids 31 to 35) with Type "2#114". It reuses Group 3's
            // 429 item pairs and its item counts of 3, 5, 7, 9, 11. Its attribute values climb
            // faster, though: 60, 150, 300, 600, 1500.
            dic.Add(31, new Achieve
            {
                Id = 31,
                Group = 4,
                Type = "2#114",
                NeedLevel = 26,
                Count = 1,
                AchieveName = "天火同人卦[1]",
                AchieveDesc = "装备抽奖券3张,血蓝60点",
                CompleteDesc = "击杀沃玛教主1只",
                RewardItem = new List<string>() { "429#3",  },
                RewardAttribute = new List<string>() { "1#60", "2#60",  },
                AchieveIcon = "hz_shanghai",  });
            // Count jumps from 1 straight to 50. Group 4's Counts are 1, 50, 100, 500, 1000, a
            // different ladder from Group 3's 1, 10, 50.
            dic.Add(32, new Achieve
            {
                Id = 32,
                Group = 4,
                Type = "2#114",
                NeedLevel = 28,
                Count = 50,
                AchieveName = "火天大有卦[2]",
                AchieveDesc = "装备抽奖券5张,血蓝150点",
                CompleteDesc = "击杀沃玛教主50只",
                RewardItem = new List<string>() { "429#5",  },
                RewardAttribute = new List<string>() { "1#150", "2#150",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 3 doubles tier 2's attribute, from 150 to 300, at NeedLevel 30 and Count 100.
            dic.Add(33, new Achieve
            {
                Id = 33,
                Group = 4,
                Type = "2#114",
                NeedLevel = 30,
                Count = 100,
                AchieveName = "地山谦卦[3]",
                AchieveDesc = "装备抽奖券7张,血蓝300点",
                CompleteDesc = "击杀沃玛教主100只",
                RewardItem = new List<string>() { "429#7",  },
                RewardAttribute = new List<string>() { "1#300", "2#300",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 4: attribute 600, again double the previous tier, with item 429#9.
            dic.Add(34, new Achieve
            {
                Id = 34,
                Group = 4,
                Type = "2#114",
                NeedLevel = 32,
                Count = 500,
                AchieveName = "雷地豫卦[4]",
                AchieveDesc = "装备抽奖券9张,血蓝600点",
                CompleteDesc = "击杀沃玛教主500只",
                RewardItem = new List<string>() { "429#9",  },
                RewardAttribute = new List<string>() { "1#600", "2#600",  },
                AchieveIcon = "hz_shanghai",  });
            // Last entry of Group 4. The attribute of 1500 is 2.5 times tier 4's, and Count 1000
            // is the group's ceiling.
            dic.Add(35, new Achieve
            {
                Id = 35,
                Group = 4,
                Type = "2#114",
                NeedLevel = 34,
                Count = 1000,
                AchieveName = "泽雷随卦[5]",
                AchieveDesc = "装备抽奖券11张,血蓝1500点",
                CompleteDesc = "击杀沃玛教主1000只",
                RewardItem = new List<string>() { "429#11",  },
                RewardAttribute = new List<string>() { "1#1500", "2#1500",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 5: seven entries (ids 36 to 42) with Type "2#128". RewardItem switches
            // to pairs starting with 434, and the second number equals the tier: 1 here, 7 at id
            // 42.
            dic.Add(36, new Achieve
            {
                Id = 36,
                Group = 5,
                Type = "2#128",
                NeedLevel = 26,
                Count = 1,
                AchieveName = "山风蛊卦[1]",
                AchieveDesc = "高级抽奖券1张,血蓝30点",
                CompleteDesc = "击杀祖玛教主1只",
                RewardItem = new List<string>() { "434#1",  },
                RewardAttribute = new List<string>() { "1#30", "2#30",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 2: item 434#2 and attribute 60, twice tier 1's 30.
            dic.Add(37, new Achieve
            {
                Id = 37,
                Group = 5,
                Type = "2#128",
                NeedLevel = 28,
                Count = 50,
                AchieveName = "地泽临卦[2]",
                AchieveDesc = "高级抽奖券2张,血蓝60点",
                CompleteDesc = "击杀祖玛教主50只",
                RewardItem = new List<string>() { "434#2",  },
                RewardAttribute = new List<string>() { "1#60", "2#60",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 3: Count 100, item 434#3, attribute 150.
            dic.Add(38, new Achieve
            {
                Id = 38,
                Group = 5,
                Type = "2#128",
                NeedLevel = 30,
                Count = 100,
                AchieveName = "风地观卦[3]",
                AchieveDesc = "高级抽奖券3张,血蓝150点",
                CompleteDesc = "击杀祖玛教主100只",
                RewardItem = new List<string>() { "434#3",  },
                RewardAttribute = new List<string>() { "1#150", "2#150",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 4: item 434#4, attribute 300, Count 500.
            dic.Add(39, new Achieve
            {
                Id = 39,
                Group = 5,
                Type = "2#128",
                NeedLevel = 32,
                Count = 500,
                AchieveName = "火雷噬嗑卦[4]",
                AchieveDesc = "高级抽奖券4张,血蓝300点",
                CompleteDesc = "击杀祖玛教主500只",
                RewardItem = new List<string>() { "434#4",  },
                RewardAttribute = new List<string>() { "1#300", "2#300",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 5: NeedLevel 34. Up to here NeedLevel steps by 2 (26 … 34); it then steps by 1
            // for the last two entries.
            dic.Add(40, new Achieve
            {
                Id = 40,
                Group = 5,
                Type = "2#128",
                NeedLevel = 34,
                Count = 1000,
                AchieveName = "山火贲卦[5]",
                AchieveDesc = "高级抽奖券5张,血蓝600点",
                CompleteDesc = "击杀祖玛教主1000只",
                RewardItem = new List<string>() { "434#5",  },
                RewardAttribute = new List<string>() { "1#600", "2#600",  },
                AchieveIcon = "hz_shanghai",  });
            // Tier 6: NeedLevel 35, Count 5000, attribute 1500.
            dic.Add(41, new Achieve
            {
                Id = 41,
                Group = 5,
                Type = "2#128",
                NeedLevel = 35,
                Count = 5000,
                AchieveName = "山地剥卦[6]",
                AchieveDesc = "高级抽奖券6张,血蓝1500点",
                CompleteDesc = "击杀祖玛教主5000只",
                RewardItem = new List<string>() { "434#6",  },
                RewardAttribute = new List<string>() { "1#1500", "2#1500",  },
                AchieveIcon = "hz_shanghai",  });
            // Last entry of Group 5: Count 10000 and attribute 3000, the largest values in the
            // group.
            dic.Add(42, new Achieve
            {
                Id = 42,
                Group = 5,
                Type = "2#128",
                NeedLevel = 36,
                Count = 10000,
                AchieveName = "地雷复卦[7]",
                AchieveDesc = "高级抽奖券7张,血蓝3000点",
                CompleteDesc = "击杀祖玛教主10000只",
                RewardItem = new List<string>() { "434#7",  },
                RewardAttribute = new List<string>() { "1#3000", "2#3000",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 6: ten entries (ids 43 to 52) with Type "2#144". NeedLevel rises by
            // exactly 1 per tier, from 35 to 44. The item count rises by 2 per tier, so tier n
            // gives 434#(2n). AchieveIcon is an empty string throughout this group.
            dic.Add(43, new Achieve
            {
                Id = 43,
                Group = 6,
                Type = "2#144",
                NeedLevel = 35,
                Count = 1,
                AchieveName = "天雷无妄卦[1]",
                AchieveDesc = "高级抽奖券2张,血蓝60点",
                CompleteDesc = "击杀赤月恶魔1只",
                RewardItem = new List<string>() { "434#2",  },
                RewardAttribute = new List<string>() { "1#60", "2#60",  },
                AchieveIcon = "",  });
            // Tier 2: item 434#4 = 2×2, attribute 150, Count 10.
            dic.Add(44, new Achieve
            {
                Id = 44,
                Group = 6,
                Type = "2#144",
                NeedLevel = 36,
                Count = 10,
                AchieveName = "山天大畜卦[2]",
                AchieveDesc = "高级抽奖券4张,血蓝150点",
                CompleteDesc = "击杀赤月恶魔10只",
                RewardItem = new List<string>() { "434#4",  },
                RewardAttribute = new List<string>() { "1#150", "2#150",  },
                AchieveIcon = "",  });
            // Tier 3: NeedLevel 37, Count 50, attribute 240.
            dic.Add(45, new Achieve
            {
                Id = 45,
                Group = 6,
                Type = "2#144",
                NeedLevel = 37,
                Count = 50,
                AchieveName = "山雷颐卦[3]",
                AchieveDesc = "高级抽奖券6张,血蓝240点",
                CompleteDesc = "击杀赤月恶魔50只",
                RewardItem = new List<string>() { "434#6",  },
                RewardAttribute = new List<string>() { "1#240", "2#240",  },
                AchieveIcon = "",  });
            // Tier 4: Count 100, item 434#8, attribute 300.
            dic.Add(46, new Achieve
            {
                Id = 46,
                Group = 6,
                Type = "2#144",
                NeedLevel = 38,
                Count = 100,
                AchieveName = "泽风大过卦[4]",
                AchieveDesc = "高级抽奖券8张,血蓝300点",
                CompleteDesc = "击杀赤月恶魔100只",
                RewardItem = new List<string>() { "434#8",  },
                RewardAttribute = new List<string>() { "1#300", "2#300",  },
                AchieveIcon = "",  });
            // Tier 5: item 434#10, attribute 450, Count 500.
            dic.Add(47, new Achieve
            {
                Id = 47,
                Group = 6,
                Type = "2#144",
                NeedLevel = 39,
                Count = 500,
                AchieveName = "坎为水卦[5]",
                AchieveDesc = "高级抽奖券10张,血蓝450点",
                CompleteDesc = "击杀赤月恶魔500只",
                RewardItem = new List<string>() { "434#10",  },
                RewardAttribute = new List<string>() { "1#450", "2#450",  },
                AchieveIcon = "",  });
            // Tier 6: Count 1000, item 434#12, attribute 600.
            dic.Add(48, new Achieve
            {
                Id = 48,
                Group = 6,
                Type = "2#144",
                NeedLevel = 40,
                Count = 1000,
                AchieveName = "离为火卦[6]",
                AchieveDesc = "高级抽奖券12张,血蓝600点",
                CompleteDesc = "击杀赤月恶魔1000只",
                RewardItem = new List<string>() { "434#12",  },
                RewardAttribute = new List<string>() { "1#600", "2#600",  },
                AchieveIcon = "",  });
            // Tier 7: the attribute doubles from 600 to 1200 at Count 5000.
            dic.Add(49, new Achieve
            {
                Id = 49,
                Group = 6,
                Type = "2#144",
                NeedLevel = 41,
                Count = 5000,
                AchieveName = "雷风恒卦[7]",
                AchieveDesc = "高级抽奖券14张,血蓝1200点",
                CompleteDesc = "击杀赤月恶魔5000只",
                RewardItem = new List<string>() { "434#14",  },
                RewardAttribute = new List<string>() { "1#1200", "2#1200",  },
                AchieveIcon = "",  });
            // Tier 8: item 434#16, attribute 1500, Count 10000.
            dic.Add(50, new Achieve
            {
                Id = 50,
                Group = 6,
                Type = "2#144",
                NeedLevel = 42,
                Count = 10000,
                AchieveName = "天山遁卦[8]",
                AchieveDesc = "高级抽奖券16张,血蓝1500点",
                CompleteDesc = "击杀赤月恶魔10000只",
                RewardItem = new List<string>() { "434#16",  },
                RewardAttribute = new List<string>() { "1#1500", "2#1500",  },
                AchieveIcon = "",  });
            // Tier 9: Count 50000, attribute 2400, item 434#18.
            dic.Add(51, new Achieve
            {
                Id = 51,
                Group = 6,
                Type = "2#144",
                NeedLevel = 43,
                Count = 50000,
                AchieveName = "雷天大壮卦[9]",
                AchieveDesc = "高级抽奖券18张,血蓝2400点",
                CompleteDesc = "击杀赤月恶魔50000只",
                RewardItem = new List<string>() { "434#18",  },
                RewardAttribute = new List<string>() { "1#2400", "2#2400",  },
                AchieveIcon = "",  });
            // Last entry of Group 6 (tier 10): item 434#20 = 2×10 and attribute 3000, at Count
            // 100000.
            dic.Add(52, new Achieve
            {
                Id = 52,
                Group = 6,
                Type = "2#144",
                NeedLevel = 44,
                Count = 100000,
                AchieveName = "火地晋卦[10]",
                AchieveDesc = "高级抽奖券20张,血蓝3000点",
                CompleteDesc = "击杀赤月恶魔100000只",
                RewardItem = new List<string>() { "434#20",  },
                RewardAttribute = new List<string>() { "1#3000", "2#3000",  },
                AchieveIcon = "",  });
            // Opens Group 7: ten entries (ids 53 to 62) with Type "3" and icon hz_huishou. In
            // every entry of this group, Count equals NeedLevel + 5; here NeedLevel is 5 and Count
            // is 10. NeedLevel steps by 5, from 5 to 50.
            dic.Add(53, new Achieve
            {
                Id = 53,
                Group = 7,
                Type = "3",
                NeedLevel = 5,
                Count = 10,
                AchieveName = "地火明夷卦",
                AchieveDesc = "伤害提升1%,以及抽奖券2张",
                CompleteDesc = "等级达到5级",
                RewardItem = new List<string>() { "429#1",  },
                RewardAttribute = new List<string>() { "7#1",  },
                AchieveIcon = "hz_huishou",  });
            // RewardItem stays at 429#1 for the first three entries of the group. After that it
            // rises 2, 3, 4, 5, 6, 7, 7.
            dic.Add(54, new Achieve
            {
                Id = 54,
                Group = 7,
                Type = "3",
                NeedLevel = 10,
                Count = 15,
                AchieveName = "风火家人卦",
                AchieveDesc = "伤害提升2%,以及抽奖券4张",
                CompleteDesc = "等级达到10级",
                RewardItem = new List<string>() { "429#1",  },
                RewardAttribute = new List<string>() { "7#2",  },
                AchieveIcon = "hz_huishou",  });
            // Third entry: NeedLevel 15, Count 20. RewardAttribute 7#2 repeats the previous
            // entry's value.
            dic.Add(55, new Achieve
            {
                Id = 55,
                Group = 7,
                Type = "3",
                NeedLevel = 15,
                Count = 20,
                AchieveName = "火泽睽卦",
                AchieveDesc = "伤害提升2%,以及抽奖券6张",
                CompleteDesc = "等级达到15级",
                RewardItem = new List<string>() { "429#1",  },
                RewardAttribute = new List<string>() { "7#2",  },
                AchieveIcon = "hz_huishou",  });
            // NeedLevel 20, Count 25. This is the first Group 7 entry with 429#2 and 7#3.
            dic.Add(56, new Achieve
            {
                Id = 56,
                Group = 7,
                Type = "3",
                NeedLevel = 20,
                Count = 25,
                AchieveName = "水山蹇卦",
                AchieveDesc = "伤害提升3%,以及抽奖券8张",
                CompleteDesc = "等级达到20级",
                RewardItem = new List<string>() { "429#2",  },
                RewardAttribute = new List<string>() { "7#3",  },
                AchieveIcon = "hz_huishou",  });
            // NeedLevel 25, Count 30, item 429#3, attribute 7#3.
            dic.Add(57, new Achieve
            {
                Id = 57,
                Group = 7,
                Type = "3",
                NeedLevel = 25,
                Count = 30,
                AchieveName = "雷水解卦",
                AchieveDesc = "伤害提升3%,以及抽奖券10张",
                CompleteDesc = "等级达到25级",
                RewardItem = new List<string>() { "429#3",  },
                RewardAttribute = new List<string>() { "7#3",  },
                AchieveIcon = "hz_huishou",  });
            // NeedLevel 30, Count 35. The attribute 7#3 is held for a third entry in a row (ids 56
            // to 58).
            dic.Add(58, new Achieve
            {
                Id = 58,
                Group = 7,
                Type = "3",
                NeedLevel = 30,
                Count = 35,
                AchieveName = "山泽损卦",
                AchieveDesc = "伤害提升3%,以及抽奖券12张",
                CompleteDesc = "等级达到30级",
                RewardItem = new List<string>() { "429#4",  },
                RewardAttribute = new List<string>() { "7#3",  },
                AchieveIcon = "hz_huishou",  });
            // NeedLevel 35, Count 40. The attribute steps up to 7#4.
            dic.Add(59, new Achieve
            {
                Id = 59,
                Group = 7,
                Type = "3",
                NeedLevel = 35,
                Count = 40,
                AchieveName = "风雷益卦",
                AchieveDesc = "伤害提升4%,以及抽奖券14张",
                CompleteDesc = "等级达到35级",
                RewardItem = new List<string>() { "429#5",  },
                RewardAttribute = new List<string>() { "7#4",  },
                AchieveIcon = "hz_huishou",  });
            // NeedLevel 40, Count 45, with item 429#6 and attribute 7#4.
            dic.Add(60, new Achieve
            {
                Id = 60,
                Group = 7,
                Type = "3",
                NeedLevel = 40,
                Count = 45,
                AchieveName = "择天夬卦",
                AchieveDesc = "伤害提升4%,以及抽奖券16张",
                CompleteDesc = "等级达到40级",
                RewardItem = new List<string>() { "429#6",  },
                RewardAttribute = new List<string>() { "7#4",  },
                AchieveIcon = "hz_huishou",  });
            // NeedLevel 45, Count 50. The attribute 7#5 is the same pair as the lone Group 27
            // entry at id 1.
            dic.Add(61, new Achieve
            {
                Id = 61,
                Group = 7,
                Type = "3",
                NeedLevel = 45,
                Count = 50,
                AchieveName = "天风姤卦",
                AchieveDesc = "伤害提升5%,以及抽奖券18张",
                CompleteDesc = "等级达到45级",
                RewardItem = new List<string>() { "429#7",  },
                RewardAttribute = new List<string>() { "7#5",  },
                AchieveIcon = "hz_huishou",  });
            // Last entry of Group 7. Its 7#10 doubles the previous attribute, while RewardItem
            // repeats 429#7 from id 61.
            dic.Add(62, new Achieve
            {
                Id = 62,
                Group = 7,
                Type = "3",
                NeedLevel = 50,
                Count = 55,
                AchieveName = "泽地萃卦",
                AchieveDesc = "伤害提升10%,以及抽奖券20张",
                CompleteDesc = "等级达到50级",
                RewardItem = new List<string>() { "429#7",  },
                RewardAttribute = new List<string>() { "7#10",  },
                AchieveIcon = "hz_huishou",  });
            // Opens Group 8: ten entries (ids 63 to 72) with Type "4" and icon hz_jianshang. Count
            // goes 2, 3, 4, 5, 6, 7, then 10, 15, 20, 30. The RewardAttribute value equals the
            // tier number, from 14#1 through 14#10.
            dic.Add(63, new Achieve
            {
                Id = 63,
                Group = 8,
                Type = "4",
                NeedLevel = 5,
                Count = 2,
                AchieveName = "登录奖励[壹]",
                AchieveDesc = "角色经验增强1%",
                CompleteDesc = "连续登录2天",
                RewardItem = new List<string>() { "1#10000",  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 2: Count 3. RewardItem 1#50000 is five times tier 1's 10000.
            dic.Add(64, new Achieve
            {
                Id = 64,
                Group = 8,
                Type = "4",
                NeedLevel = 10,
                Count = 3,
                AchieveName = "登录奖励[贰]",
                AchieveDesc = "角色经验增强2%",
                CompleteDesc = "连续登录3天",
                RewardItem = new List<string>() { "1#50000",  },
                RewardAttribute = new List<string>() { "14#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 3: item 1#100000, attribute 14#3, NeedLevel 15.
            dic.Add(65, new Achieve
            {
                Id = 65,
                Group = 8,
                Type = "4",
                NeedLevel = 15,
                Count = 4,
                AchieveName = "登录奖励[叁]",
                AchieveDesc = "角色经验增强3%",
                CompleteDesc = "连续登录4天",
                RewardItem = new List<string>() { "1#100000",  },
                RewardAttribute = new List<string>() { "14#3",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 4: NeedLevel 20, Count 5. RewardItem doubles to 200000.
            dic.Add(66, new Achieve
            {
                Id = 66,
                Group = 8,
                Type = "4",
                NeedLevel = 20,
                Count = 5,
                AchieveName = "登录奖励[肆]",
                AchieveDesc = "角色经验增强4%",
                CompleteDesc = "连续登录5天",
                RewardItem = new List<string>() { "1#200000",  },
                RewardAttribute = new List<string>() { "14#4",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 5: item 1#400000, doubling again, with Count 6.
            dic.Add(67, new Achieve
            {
                Id = 67,
                Group = 8,
                Type = "4",
                NeedLevel = 25,
                Count = 6,
                AchieveName = "登录奖励[伍]",
                AchieveDesc = "角色经验增强5%",
                CompleteDesc = "连续登录6天",
                RewardItem = new List<string>() { "1#400000",  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 6: Count 7 at NeedLevel 30. The next level step is 15, up to 45.
            dic.Add(68, new Achieve
            {
                Id = 68,
                Group = 8,
                Type = "4",
                NeedLevel = 30,
                Count = 7,
                AchieveName = "登录奖励[陆]",
                AchieveDesc = "角色经验增强6%",
                CompleteDesc = "连续登录7天",
                RewardItem = new List<string>() { "1#600000",  },
                RewardAttribute = new List<string>() { "14#6",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 7: NeedLevel 45 is shared by the last four entries (ids 69 to 72), so only
            // Count (10, 15, 20, 30) separates them.
            dic.Add(69, new Achieve
            {
                Id = 69,
                Group = 8,
                Type = "4",
                NeedLevel = 45,
                Count = 10,
                AchieveName = "登录奖励[柒]",
                AchieveDesc = "角色经验增强7%",
                CompleteDesc = "连续登录10天",
                RewardItem = new List<string>() { "1#800000",  },
                RewardAttribute = new List<string>() { "14#7",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 8. Its AchieveName is exactly the same text as id 69's, and ids 71 and 72 use
            // it too. AchieveName therefore cannot serve as a unique key; Id can.
            dic.Add(70, new Achieve
            {
                Id = 70,
                Group = 8,
                Type = "4",
                NeedLevel = 45,
                Count = 15,
                AchieveName = "登录奖励[柒]",
                AchieveDesc = "角色经验增强8%",
                CompleteDesc = "连续登录15天",
                RewardItem = new List<string>() { "1#1000000",  },
                RewardAttribute = new List<string>() { "14#8",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 9: Count 20, attribute 14#9, RewardItem 1#2000000.
            dic.Add(71, new Achieve
            {
                Id = 71,
                Group = 8,
                Type = "4",
                NeedLevel = 45,
                Count = 20,
                AchieveName = "登录奖励[柒]",
                AchieveDesc = "角色经验增强9%",
                CompleteDesc = "连续登录20天",
                RewardItem = new List<string>() { "1#2000000",  },
                RewardAttribute = new List<string>() { "14#9",  },
                AchieveIcon = "hz_jianshang",  });
            // Last entry of Group 8: Count 30, 14#10 and 1#5000000, the largest figures in the
            // group.
            dic.Add(72, new Achieve
            {
                Id = 72,
                Group = 8,
                Type = "4",
                NeedLevel = 45,
                Count = 30,
                AchieveName = "登录奖励[柒]",
                AchieveDesc = "角色经验增强10%",
                CompleteDesc = "连续登录30天",
                RewardItem = new List<string>() { "1#5000000",  },
                RewardAttribute = new List<string>() { "14#10",  },
                AchieveIcon = "hz_jianshang",  });
            // Opens Group 9: twelve entries (ids 73 to 84) with Type "5". NeedLevel 1 here is the
            // lowest in the whole table. RewardItem's second number goes up by one per entry, from
            // 429#1 to 429#12, so entry n gives 429#n.
            dic.Add(73, new Achieve
            {
                Id = 73,
                Group = 9,
                Type = "5",
                NeedLevel = 1,
                Count = 1,
                AchieveName = "一点小伤",
                AchieveDesc = "角色受到的伤害减少1%",
                CompleteDesc = "死亡1次",
                RewardItem = new List<string>() { "429#1",  },
                RewardAttribute = new List<string>() { "8#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 2: Count 20. RewardAttribute stays at 8#1 for the first six entries (ids 73 to
            // 78).
            dic.Add(74, new Achieve
            {
                Id = 74,
                Group = 9,
                Type = "5",
                NeedLevel = 10,
                Count = 20,
                AchieveName = "浴血奋战",
                AchieveDesc = "角色受到的伤害减少1%",
                CompleteDesc = "死亡20次",
                RewardItem = new List<string>() { "429#2",  },
                RewardAttribute = new List<string>() { "8#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 3: Count 100, item 429#3, NeedLevel 20.
            dic.Add(75, new Achieve
            {
                Id = 75,
                Group = 9,
                Type = "5",
                NeedLevel = 20,
                Count = 100,
                AchieveName = "身经百战",
                AchieveDesc = "角色受到的伤害减少1%",
                CompleteDesc = "死亡100次",
                RewardItem = new List<string>() { "429#3",  },
                RewardAttribute = new List<string>() { "8#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 4: NeedLevel 30, Count 200, item 429#4.
            dic.Add(76, new Achieve
            {
                Id = 76,
                Group = 9,
                Type = "5",
                NeedLevel = 30,
                Count = 200,
                AchieveName = "越战越勇",
                AchieveDesc = "角色受到的伤害减少1%",
                CompleteDesc = "死亡200次",
                RewardItem = new List<string>() { "429#4",  },
                RewardAttribute = new List<string>() { "8#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 5: Count 500, item 429#5, NeedLevel 35.
            dic.Add(77, new Achieve
            {
                Id = 77,
                Group = 9,
                Type = "5",
                NeedLevel = 35,
                Count = 500,
                AchieveName = "死得其所",
                AchieveDesc = "角色受到的伤害减少1%",
                CompleteDesc = "死亡500次",
                RewardItem = new List<string>() { "429#5",  },
                RewardAttribute = new List<string>() { "8#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 6: Count 1000. This is the last entry with 8#1.
            dic.Add(78, new Achieve
            {
                Id = 78,
                Group = 9,
                Type = "5",
                NeedLevel = 40,
                Count = 1000,
                AchieveName = "阎王不收我",
                AchieveDesc = "角色受到的伤害减少1%",
                CompleteDesc = "死亡1000次",
                RewardItem = new List<string>() { "429#6",  },
                RewardAttribute = new List<string>() { "8#1",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 7: Count 4444, written the same way in CompleteDesc. The attribute moves up to
            // 8#2 and stays there through id 84.
            dic.Add(79, new Achieve
            {
                Id = 79,
                Group = 9,
                Type = "5",
                NeedLevel = 45,
                Count = 4444,
                AchieveName = "不灭之握",
                AchieveDesc = "角色受到的伤害减少2%",
                CompleteDesc = "死亡4444次",
                RewardItem = new List<string>() { "429#7",  },
                RewardAttribute = new List<string>() { "8#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 8: Count 6666 at NeedLevel 46, item 429#8.
            dic.Add(80, new Achieve
            {
                Id = 80,
                Group = 9,
                Type = "5",
                NeedLevel = 46,
                Count = 6666,
                AchieveName = "死既是生",
                AchieveDesc = "角色受到的伤害减少2%",
                CompleteDesc = "死亡6666次",
                RewardItem = new List<string>() { "429#8",  },
                RewardAttribute = new List<string>() { "8#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 9: Count 8888, item 429#9, NeedLevel 47.
            dic.Add(81, new Achieve
            {
                Id = 81,
                Group = 9,
                Type = "5",
                NeedLevel = 47,
                Count = 8888,
                AchieveName = "悟透生死",
                AchieveDesc = "角色受到的伤害减少2%",
                CompleteDesc = "死亡8888次",
                RewardItem = new List<string>() { "429#9",  },
                RewardAttribute = new List<string>() { "8#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 10: Count 20000 at NeedLevel 48, item 429#10.
            dic.Add(82, new Achieve
            {
                Id = 82,
                Group = 9,
                Type = "5",
                NeedLevel = 48,
                Count = 20000,
                AchieveName = "人间不值",
                AchieveDesc = "角色受到的伤害减少2%",
                CompleteDesc = "死亡20000次",
                RewardItem = new List<string>() { "429#10",  },
                RewardAttribute = new List<string>() { "8#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Tier 11: Count 30000, item 429#11.
            dic.Add(83, new Achieve
            {
                Id = 83,
                Group = 9,
                Type = "5",
                NeedLevel = 49,
                Count = 30000,
                AchieveName = "伤痕累累",
                AchieveDesc = "角色受到的伤害减少2%",
                CompleteDesc = "死亡30000次",
                RewardItem = new List<string>() { "429#11",  },
                RewardAttribute = new List<string>() { "8#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Last entry of Group 9: Count 50000 and NeedLevel 50, with 429#12 and 8#2.
            dic.Add(84, new Achieve
            {
                Id = 84,
                Group = 9,
                Type = "5",
                NeedLevel = 50,
                Count = 50000,
                AchieveName = "死了都要爱",
                AchieveDesc = "角色受到的伤害减少2%",
                CompleteDesc = "死亡50000次",
                RewardItem = new List<string>() { "429#12",  },
                RewardAttribute = new List<string>() { "8#2",  },
                AchieveIcon = "hz_jianshang",  });
            // Opens Group 10: six entries (ids 85 to 90) with Type "6". Every RewardItem list in
            // this group is empty but not null, so a loop over it runs zero times. Every entry
            // gives the same RewardAttribute, 14#1.
            dic.Add(85, new Achieve
            {
                Id = 85,
                Group = 10,
                Type = "6",
                NeedLevel = 5,
                Count = 1000000,
                AchieveName = "盆满钵满",
                AchieveDesc = "角色经验提升1%",
                CompleteDesc = "获得100W金币",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_shanghai",  });
            // Count is 5000000. CompleteDesc writes it as 500W, where W counts units of 10000: 500
            // × 10000 = 5000000.
            dic.Add(86, new Achieve
            {
                Id = 86,
                Group = 10,
                Type = "6",
                NeedLevel = 10,
                Count = 5000000,
                AchieveName = "财大气粗",
                AchieveDesc = "角色经验提升1%",
                CompleteDesc = "获得500W金币",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 10000000, written as 1000W (1000 × 10000).
            dic.Add(87, new Achieve
            {
                Id = 87,
                Group = 10,
                Type = "6",
                NeedLevel = 20,
                Count = 10000000,
                AchieveName = "富可敌国",
                AchieveDesc = "角色经验提升1%",
                CompleteDesc = "获得1000W金币",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 100000000 appears as 1Y in CompleteDesc, where Y counts units of 100000000.
            dic.Add(88, new Achieve
            {
                Id = 88,
                Group = 10,
                Type = "6",
                NeedLevel = 30,
                Count = 100000000,
                AchieveName = "小目标",
                AchieveDesc = "角色经验提升1%",
                CompleteDesc = "获得1Y金币",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 1000000000, written as 10Y, at NeedLevel 40.
            dic.Add(89, new Achieve
            {
                Id = 89,
                Group = 10,
                Type = "6",
                NeedLevel = 40,
                Count = 1000000000,
                AchieveName = "华尔街之狼",
                AchieveDesc = "角色经验提升1%",
                CompleteDesc = "获得10Y金币",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_shanghai",  });
            // Last entry of Group 10. Count 2000000000 (20Y) is the largest value in the table. It
            // stays below Int32.MaxValue (2147483647), so it fits if Count is an int, but a tier
            // of 30Y would not.
            dic.Add(90, new Achieve
            {
                Id = 90,
                Group = 10,
                Type = "6",
                NeedLevel = 45,
                Count = 2000000000,
                AchieveName = "迪拜王子",
                AchieveDesc = "角色经验提升1%",
                CompleteDesc = "获得20Y金币",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#1",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 11: seven entries (ids 91 to 97) with Type "10". All seven share the
            // same AchieveName, AchieveDesc and RewardAttribute 14#5, and all have empty
            // RewardItem lists. Only Count (100 to 4000) and NeedLevel vary.
            dic.Add(91, new Achieve
            {
                Id = 91,
                Group = 11,
                Type = "10",
                NeedLevel = 10,
                Count = 100,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到100",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 200 at NeedLevel 15, double the previous tier.
            dic.Add(92, new Achieve
            {
                Id = 92,
                Group = 11,
                Type = "10",
                NeedLevel = 15,
                Count = 200,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到200",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 500 at NeedLevel 20.
            dic.Add(93, new Achieve
            {
                Id = 93,
                Group = 11,
                Type = "10",
                NeedLevel = 20,
                Count = 500,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到500",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 1000 at NeedLevel 30.
            dic.Add(94, new Achieve
            {
                Id = 94,
                Group = 11,
                Type = "10",
                NeedLevel = 30,
                Count = 1000,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到1000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 2000 at NeedLevel 40. From here Count grows by a flat 1000 per entry instead
            // of multiplying.
            dic.Add(95, new Achieve
            {
                Id = 95,
                Group = 11,
                Type = "10",
                NeedLevel = 40,
                Count = 2000,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到2000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Count 3000 at NeedLevel 45.
            dic.Add(96, new Achieve
            {
                Id = 96,
                Group = 11,
                Type = "10",
                NeedLevel = 45,
                Count = 3000,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到3000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Last entry of Group 11: Count 4000 at NeedLevel 50.
            dic.Add(97, new Achieve
            {
                Id = 97,
                Group = 11,
                Type = "10",
                NeedLevel = 50,
                Count = 4000,
                AchieveName = "任务达人",
                AchieveDesc = "经验倍数提升5%",
                CompleteDesc = "任务积分达到4000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#5",  },
                AchieveIcon = "hz_shanghai",  });
            // Opens Group 12: eight entries (ids 98 to 105) with Type "12" and empty RewardItem
            // lists. The RewardAttribute value runs 2, 2, 3, 3, 4, 6, 10, 20 and rises steeply at
            // the end.
            dic.Add(98, new Achieve
            {
                Id = 98,
                Group = 12,
                Type = "12",
                NeedLevel = 5,
                Count = 5,
                AchieveName = "初尝快感",
                AchieveDesc = "人物经验加成2%",
                CompleteDesc = "击杀人头达到5",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#2",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 50, ten times the previous 5, still with 14#2.
            dic.Add(99, new Achieve
            {
                Id = 99,
                Group = 12,
                Type = "12",
                NeedLevel = 10,
                Count = 50,
                AchieveName = "惹是生非",
                AchieveDesc = "人物经验加成2%",
                CompleteDesc = "击杀人头达到50",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#2",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 100 at NeedLevel 15; the attribute moves to 14#3.
            dic.Add(100, new Achieve
            {
                Id = 100,
                Group = 12,
                Type = "12",
                NeedLevel = 15,
                Count = 100,
                AchieveName = "丧失理性",
                AchieveDesc = "人物经验加成3%",
                CompleteDesc = "击杀人头达到100",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#3",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 200 at NeedLevel 20, repeating 14#3.
            dic.Add(101, new Achieve
            {
                Id = 101,
                Group = 12,
                Type = "12",
                NeedLevel = 20,
                Count = 200,
                AchieveName = "人人厌恶",
                AchieveDesc = "人物经验加成3%",
                CompleteDesc = "击杀人头达到200",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#3",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 500 at NeedLevel 30, with 14#4.
            dic.Add(102, new Achieve
            {
                Id = 102,
                Group = 12,
                Type = "12",
                NeedLevel = 30,
                Count = 500,
                AchieveName = "无法收手",
                AchieveDesc = "人物经验加成4%",
                CompleteDesc = "击杀人头达到500",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#4",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 1000 at NeedLevel 40, with 14#6.
            dic.Add(103, new Achieve
            {
                Id = 103,
                Group = 12,
                Type = "12",
                NeedLevel = 40,
                Count = 1000,
                AchieveName = "罪恶至极",
                AchieveDesc = "人物经验加成6%",
                CompleteDesc = "击杀人头达到1000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#6",  },
                AchieveIcon = "hz_jingyan",  });
            // Count 5000 at NeedLevel 45. The attribute 14#10 matches the top of Groups 1 and 8.
            dic.Add(104, new Achieve
            {
                Id = 104,
                Group = 12,
                Type = "12",
                NeedLevel = 45,
                Count = 5000,
                AchieveName = "铜锣湾乌鸦哥",
                AchieveDesc = "人物经验加成10%",
                CompleteDesc = "击杀人头达到5000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#10",  },
                AchieveIcon = "hz_jingyan",  });
            // Last entry of Group 12 and last Add in the method. Id 105 matches the capacity of
            // 105 set at the start. Its 14#20 equals the 14-pair value of id 18, the highest such
            // value in the table.
            dic.Add(105, new Achieve
            {
                Id = 105,
                Group = 12,
                Type = "12",
                NeedLevel = 50,
                Count = 10000,
                AchieveName = "尖沙咀扛把子",
                AchieveDesc = "人物经验加成20%",
                CompleteDesc = "击杀人头达到10000",
                RewardItem = new List<string>() {  },
                RewardAttribute = new List<string>() { "14#20",  },
                AchieveIcon = "hz_jingyan",  });
            // Registers the finished table under "Achieve"; until this line runs, nothing in
            // classDataMap refers to these records. The dictionary's values are typed as
            // ConfigBase, so any reader that needs Achieve fields must cast each value.
            classDataMap.Add("Achieve", dic);
        }

    }
}
