/*
 * Builds the EquipSuperBuff configuration table in memory and registers it for lookup. A single
 * static method creates 65 EquipSuperBuff records and stores each one in a local dictionary keyed
 * by its Id. The finished dictionary is then added to ConfigData.classDataMap under the string key
 * "EquipSuperBuff". Each record holds a Type group (2, 3, 4 or 5), a Describe text, an Odds number
 * and a list of Entry strings in the form code#amount. Within each run of rows that raise the same
 * code, the Odds figure falls as the amount rises, so larger bonuses carry smaller Odds values.
 * Nothing is read from disk, and the registration is the last step, so the map only ever receives
 * a fully built dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Takes no input and returns nothing; its only lasting effect is the classDataMap.Add call
        /// at the end. The values are stored as ConfigBase, the table's shared value type, while
        /// EquipSuperBuff is the concrete type each value actually holds.
        /// </summary>
        public static void EquipSuperBuff()
        {
            // Capacity 65 equals the number of rows added below, so the dictionary is sized once
            // and does not resize while it is filled. Adding rows past 65 still works and only
            // causes a resize. The keys are Ids 1 to 65, and Dictionary.Add throws
            // ArgumentException on a repeated key, so a new row needs an unused Id. Each key is
            // written separately from the record's Id property, and the two match in every row.
            Dictionary<int, ConfigBase> dictionary = new Dictionary<int, ConfigBase>(65);
            // Type 2 block, Ids 1 to 9: each row has one entry with code 1 and a flat amount
            // matching its Describe text (maximum life +N). For example, Id 1 is "1#160" with Odds
            // 15000, the highest Odds in the table, while Id 9 is "1#2880" with Odds 500.
            dictionary.Add(1, new EquipSuperBuff
            {
                Id = 1,
                Name = "",
                Type = 2,
                Describe = "最大生命+160",
                Odds = 15000,
                Entry = new List<string>
                {
                    "1#160"
                }
            });
            dictionary.Add(2, new EquipSuperBuff
            {
                Id = 2,
                Name = "",
                Type = 2,
                Describe = "最大生命+240",
                Odds = 12000,
                Entry = new List<string>
                {
                    "1#240"
                }
            });
            // From Id 3 to Id 7 the Odds drop by 2000 per step (10000, 8000, 6000, 4000, 2000).
            // Then they halve twice, to 1000 for Id 8 and 500 for Id 9.
            dictionary.Add(3, new EquipSuperBuff
            {
                Id = 3,
                Name = "",
                Type = 2,
                Describe = "最大生命+360",
                Odds = 10000,
                Entry = new List<string>
                {
                    "1#360"
                }
            });
            dictionary.Add(4, new EquipSuperBuff
            {
                Id = 4,
                Name = "",
                Type = 2,
                Describe = "最大生命+480",
                Odds = 8000,
                Entry = new List<string>
                {
                    "1#480"
                }
            });
            // Amounts here rise by a factor of 1.5 per step: 480 × 1.5 = 720 and 720 × 1.5 = 1080.
            // The later steps (1560, 2180, 2880) grow by smaller factors.
            dictionary.Add(5, new EquipSuperBuff
            {
                Id = 5,
                Name = "",
                Type = 2,
                Describe = "最大生命+720",
                Odds = 6000,
                Entry = new List<string>
                {
                    "1#720"
                }
            });
            dictionary.Add(6, new EquipSuperBuff
            {
                Id = 6,
                Name = "",
                Type = 2,
                Describe = "最大生命+1080",
                Odds = 4000,
                Entry = new List<string>
                {
                    "1#1080"
                }
            });
            dictionary.Add(7, new EquipSuperBuff
            {
                Id = 7,
                Name = "",
                Type = 2,
                Describe = "最大生命+1560",
                Odds = 2000,
                Entry = new List<string>
                {
                    "1#1560"
                }
            });
            dictionary.Add(8, new EquipSuperBuff
            {
                Id = 8,
                Name = "",
                Type = 2,
                Describe = "最大生命+2180",
                Odds = 1000,
                Entry = new List<string>
                {
                    "1#2180"
                }
            });
            dictionary.Add(9, new EquipSuperBuff
            {
                Id = 9,
                Name = "",
                Type = 2,
                Describe = "最大生命+2880",
                Odds = 500,
                Entry = new List<string>
                {
                    "1#2880"
                }
            });
            // Ids 10 to 13 carry two entries each, codes 5 and 6 with the same amount, matching
            // the text for minimum and maximum defence +N, so one row adds to both codes. Their
            // Ids are not in amount order: 10 is +75 and 11 is +150, while 12 is +25 and 13 is
            // +50. Sorted by amount, the Odds run 10000, 8000, 5000, 2000 and still fall as the
            // bonus grows.
            dictionary.Add(10, new EquipSuperBuff
            {
                Id = 10,
                Name = "",
                Type = 2,
                Describe = "最小防御/最大防御+75",
                Odds = 5000,
                Entry = new List<string>
                {
                    "5#75",
                    "6#75"
                }
            });
            dictionary.Add(11, new EquipSuperBuff
            {
                Id = 11,
                Name = "",
                Type = 2,
                Describe = "最小防御/最大防御+150",
                Odds = 2000,
                Entry = new List<string>
                {
                    "5#150",
                    "6#150"
                }
            });
            dictionary.Add(12, new EquipSuperBuff
            {
                Id = 12,
                Name = "",
                Type = 2,
                Describe = "最小防御/最大防御+25",
                Odds = 10000,
                Entry = new List<string>
                {
                    "5#25",
                    "6#25"
                }
            });
            dictionary.Add(13, new EquipSuperBuff
            {
                Id = 13,
                Name = "",
                Type = 2,
                Describe = "最小防御/最大防御+50",
                Odds = 8000,
                Entry = new List<string>
                {
                    "5#50",
                    "6#50"
                }
            });
            // Type 3 block, Ids 14 to 29: percentage-style bonuses with one entry per row. By
            // their Describe texts the codes are 19 (lifesteal), 26 (cooldown reduction), 9
            // (critical rate), 15 (maximum life percent), 23 (ignore defence) and 14 (experience).
            dictionary.Add(14, new EquipSuperBuff
            {
                Id = 14,
                Name = "",
                Type = 3,
                Describe = "攻击吸血1%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "19#1"
                }
            });
            // The cooldown series in this group has only two rows: amount 1 at Odds 10000 and
            // amount 2 at Odds 2000.
            dictionary.Add(15, new EquipSuperBuff
            {
                Id = 15,
                Name = "",
                Type = 3,
                Describe = "冷却缩减增加1%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "26#1"
                }
            });
            dictionary.Add(16, new EquipSuperBuff
            {
                Id = 16,
                Name = "",
                Type = 3,
                Describe = "冷却缩减增加2%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "26#2"
                }
            });
            dictionary.Add(17, new EquipSuperBuff
            {
                Id = 17,
                Name = "",
                Type = 3,
                Describe = "暴击率增加1%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "9#1"
                }
            });
            dictionary.Add(18, new EquipSuperBuff
            {
                Id = 18,
                Name = "",
                Type = 3,
                Describe = "暴击率增加2%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "9#2"
                }
            });
            // The critical rate rows 17 to 19 step Odds 5000, 2000, then 200 for +3%, a tenfold
            // drop between the last two steps.
            dictionary.Add(19, new EquipSuperBuff
            {
                Id = 19,
                Name = "",
                Type = 3,
                Describe = "暴击率增加3%",
                Odds = 200,
                Entry = new List<string>
                {
                    "9#3"
                }
            });
            // Code 15 is the percentage form of maximum life, separate from the flat code 1 used
            // in Ids 1 to 9. Its amounts 5, 7 and 10 carry Odds 10000, 5000 and 2000.
            dictionary.Add(20, new EquipSuperBuff
            {
                Id = 20,
                Name = "",
                Type = 3,
                Describe = "最大生命增强5%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "15#5"
                }
            });
            dictionary.Add(21, new EquipSuperBuff
            {
                Id = 21,
                Name = "",
                Type = 3,
                Describe = "最大生命增强7%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "15#7"
                }
            });
            dictionary.Add(22, new EquipSuperBuff
            {
                Id = 22,
                Name = "",
                Type = 3,
                Describe = "最大生命增强10%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "15#10"
                }
            });
            // Ignore defence runs four steps, amounts 1 to 4, with Odds 10000, 5000, 2000 and 200.
            dictionary.Add(23, new EquipSuperBuff
            {
                Id = 23,
                Name = "",
                Type = 3,
                Describe = "忽视防御1%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "23#1"
                }
            });
            dictionary.Add(24, new EquipSuperBuff
            {
                Id = 24,
                Name = "",
                Type = 3,
                Describe = "忽视防御2%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "23#2"
                }
            });
            dictionary.Add(25, new EquipSuperBuff
            {
                Id = 25,
                Name = "",
                Type = 3,
                Describe = "忽视防御3%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "23#3"
                }
            });
            dictionary.Add(26, new EquipSuperBuff
            {
                Id = 26,
                Name = "",
                Type = 3,
                Describe = "忽视防御4%",
                Odds = 200,
                Entry = new List<string>
                {
                    "23#4"
                }
            });
            // Ids 27 to 29 all use code 14, with Odds stepping 10000, 5000, 2000. Ids 64 and 65
            // later reuse the entries of Ids 27 and 28.
            dictionary.Add(27, new EquipSuperBuff
            {
                Id = 27,
                Name = "",
                Type = 3,
                Describe = "经验增强5%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "14#2"
                }
            });
            dictionary.Add(28, new EquipSuperBuff
            {
                Id = 28,
                Name = "",
                Type = 3,
                Describe = "经验增强10%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "14#4"
                }
            });
            dictionary.Add(29, new EquipSuperBuff
            {
                Id = 29,
                Name = "",
                Type = 3,
                Describe = "经验增强15%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "14#6"
                }
            });
            // Type 4 block, Ids 30 to 39: by their texts, code 7 is damage increase, code 8 is
            // damage reduction and code 24 is combo chance. The damage increase rows start at Odds
            // 5000, while the reduction and combo rows start at 10000.
            dictionary.Add(30, new EquipSuperBuff
            {
                Id = 30,
                Name = "",
                Type = 4,
                Describe = "伤害加深2%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "7#2"
                }
            });
            dictionary.Add(31, new EquipSuperBuff
            {
                Id = 31,
                Name = "",
                Type = 4,
                Describe = "伤害加深3%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "7#3"
                }
            });
            dictionary.Add(32, new EquipSuperBuff
            {
                Id = 32,
                Name = "",
                Type = 4,
                Describe = "伤害加深4%",
                Odds = 500,
                Entry = new List<string>
                {
                    "7#4"
                }
            });
            // Odds 200 is the lowest value in the table. It is shared by Ids 19, 26, 33, 51, 55
            // and 60, each the top step of its series.
            dictionary.Add(33, new EquipSuperBuff
            {
                Id = 33,
                Name = "",
                Type = 4,
                Describe = "伤害加深5%",
                Odds = 200,
                Entry = new List<string>
                {
                    "7#5"
                }
            });
            // The damage reduction amounts go 2, 3, 5 with Odds 10000, 5000 and 1000.
            dictionary.Add(34, new EquipSuperBuff
            {
                Id = 34,
                Name = "",
                Type = 4,
                Describe = "伤害减免2%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "8#2"
                }
            });
            dictionary.Add(35, new EquipSuperBuff
            {
                Id = 35,
                Name = "",
                Type = 4,
                Describe = "伤害减免3%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "8#3"
                }
            });
            dictionary.Add(36, new EquipSuperBuff
            {
                Id = 36,
                Name = "",
                Type = 4,
                Describe = "伤害减免5%",
                Odds = 1000,
                Entry = new List<string>
                {
                    "8#5"
                }
            });
            // The combo chance starts here at amounts 1 to 3. Type 5 continues the same code 24
            // from amount 4 (Id 49).
            dictionary.Add(37, new EquipSuperBuff
            {
                Id = 37,
                Name = "",
                Type = 4,
                Describe = "连击概率1%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "24#1"
                }
            });
            dictionary.Add(38, new EquipSuperBuff
            {
                Id = 38,
                Name = "",
                Type = 4,
                Describe = "连击概率2%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "24#2"
                }
            });
            dictionary.Add(39, new EquipSuperBuff
            {
                Id = 39,
                Name = "",
                Type = 4,
                Describe = "连击概率3%",
                Odds = 500,
                Entry = new List<string>
                {
                    "24#3"
                }
            });
            // Type 5 block, Ids 40 to 55: reuses codes from the lower Type groups, mostly with
            // larger amounts. Id 40 repeats Id 14's entry "19#1" and its Odds 10000 under Type 5,
            // so the same bonus can exist in two Type groups as separate records with distinct
            // Ids.
            dictionary.Add(40, new EquipSuperBuff
            {
                Id = 40,
                Name = "",
                Type = 5,
                Describe = "攻击吸血1%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "19#1"
                }
            });
            // "19#2" and "19#3" extend the lifesteal series that Type 3 stops at amount 1, with
            // Odds 2000 and 500.
            dictionary.Add(41, new EquipSuperBuff
            {
                Id = 41,
                Name = "",
                Type = 5,
                Describe = "攻击吸血2%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "19#2"
                }
            });
            dictionary.Add(42, new EquipSuperBuff
            {
                Id = 42,
                Name = "",
                Type = 5,
                Describe = "攻击吸血3%",
                Odds = 500,
                Entry = new List<string>
                {
                    "19#3"
                }
            });
            // Code 15 runs 12, 15, 20 here, against 5, 7, 10 in Type 3. The Odds pattern 10000,
            // 5000, 2000 is identical in both groups.
            dictionary.Add(43, new EquipSuperBuff
            {
                Id = 43,
                Name = "",
                Type = 5,
                Describe = "最大生命增加12%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "15#12"
                }
            });
            dictionary.Add(44, new EquipSuperBuff
            {
                Id = 44,
                Name = "",
                Type = 5,
                Describe = "最大生命增加15%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "15#15"
                }
            });
            dictionary.Add(45, new EquipSuperBuff
            {
                Id = 45,
                Name = "",
                Type = 5,
                Describe = "最大生命增加20%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "15#20"
                }
            });
            // The code 14 amounts here are 10, 15, 20 with Odds 10000, 5000, 2000.
            dictionary.Add(46, new EquipSuperBuff
            {
                Id = 46,
                Name = "",
                Type = 5,
                Describe = "经验增强10%",
                Odds = 10000,
                Entry = new List<string>
                {
                    "14#10"
                }
            });
            dictionary.Add(47, new EquipSuperBuff
            {
                Id = 47,
                Name = "",
                Type = 5,
                Describe = "经验增强15%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "14#15"
                }
            });
            dictionary.Add(48, new EquipSuperBuff
            {
                Id = 48,
                Name = "",
                Type = 5,
                Describe = "经验增强20%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "14#20"
                }
            });
            // The combo rows continue code 24 with amounts 4, 5, 6, one above the top Type 4 combo
            // row (Id 39, amount 3). Their Odds are 5000, 2000 and 200.
            dictionary.Add(49, new EquipSuperBuff
            {
                Id = 49,
                Name = "",
                Type = 5,
                Describe = "连击概率4%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "24#4"
                }
            });
            dictionary.Add(50, new EquipSuperBuff
            {
                Id = 50,
                Name = "",
                Type = 5,
                Describe = "连击概率5%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "24#5"
                }
            });
            dictionary.Add(51, new EquipSuperBuff
            {
                Id = 51,
                Name = "",
                Type = 5,
                Describe = "连击概率6%",
                Odds = 200,
                Entry = new List<string>
                {
                    "24#6"
                }
            });
            // The defence pairs again write codes 5 and 6 with identical amounts: Odds 10000 for
            // 275 and 5000 for 585. Both amounts exceed the largest Type 2 defence amount of 150.
            dictionary.Add(52, new EquipSuperBuff
            {
                Id = 52,
                Name = "",
                Type = 5,
                Describe = "最小防御/最大防御+275",
                Odds = 10000,
                Entry = new List<string>
                {
                    "5#275",
                    "6#275"
                }
            });
            dictionary.Add(53, new EquipSuperBuff
            {
                Id = 53,
                Name = "",
                Type = 5,
                Describe = "最小防御/最大防御+585",
                Odds = 5000,
                Entry = new List<string>
                {
                    "5#585",
                    "6#585"
                }
            });
            // The cooldown rows 54 and 55 continue Type 3's code 26 series (amounts 1 and 2) with
            // amounts 3 and 4, at Odds 500 and 200.
            dictionary.Add(54, new EquipSuperBuff
            {
                Id = 54,
                Name = "",
                Type = 5,
                Describe = "冷却缩减增加3%",
                Odds = 500,
                Entry = new List<string>
                {
                    "26#3"
                }
            });
            dictionary.Add(55, new EquipSuperBuff
            {
                Id = 55,
                Name = "",
                Type = 5,
                Describe = "冷却缩减增加4%",
                Odds = 200,
                Entry = new List<string>
                {
                    "26#4"
                }
            });
            // Ids 56 to 65 return to Type 2, so a Type group's rows are not contiguous in Id, and
            // a lookup by group has to read Type rather than an Id range. These rows copy entries
            // from Type 3 with equal or lower Odds. For example, Id 56 "26#1" has Odds 5000
            // against Id 15's 10000.
            dictionary.Add(56, new EquipSuperBuff
            {
                Id = 56,
                Name = "",
                Type = 2,
                Describe = "冷却缩减增加1%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "26#1"
                }
            });
            dictionary.Add(57, new EquipSuperBuff
            {
                Id = 57,
                Name = "",
                Type = 2,
                Describe = "冷却缩减增加2%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "26#2"
                }
            });
            dictionary.Add(58, new EquipSuperBuff
            {
                Id = 58,
                Name = "",
                Type = 2,
                Describe = "暴击率增加1%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "9#1"
                }
            });
            dictionary.Add(59, new EquipSuperBuff
            {
                Id = 59,
                Name = "",
                Type = 2,
                Describe = "暴击率增加2%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "9#2"
                }
            });
            // Id 60 matches Id 19 exactly in entry and Odds ("9#3", 200); only the Id and Type
            // differ.
            dictionary.Add(60, new EquipSuperBuff
            {
                Id = 60,
                Name = "",
                Type = 2,
                Describe = "暴击率增加3%",
                Odds = 200,
                Entry = new List<string>
                {
                    "9#3"
                }
            });
            // Id 61 "23#1" carries Odds 8000, against 10000 for the same entry at Id 23. Ids 62
            // and 63 keep Id 24 and 25's Odds of 5000 and 2000.
            dictionary.Add(61, new EquipSuperBuff
            {
                Id = 61,
                Name = "",
                Type = 2,
                Describe = "忽视防御1%",
                Odds = 8000,
                Entry = new List<string>
                {
                    "23#1"
                }
            });
            dictionary.Add(62, new EquipSuperBuff
            {
                Id = 62,
                Name = "",
                Type = 2,
                Describe = "忽视防御2%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "23#2"
                }
            });
            dictionary.Add(63, new EquipSuperBuff
            {
                Id = 63,
                Name = "",
                Type = 2,
                Describe = "忽视防御3%",
                Odds = 2000,
                Entry = new List<string>
                {
                    "23#3"
                }
            });
            // Ids 64 and 65 reuse the entries "14#2" and "14#4" from Ids 27 and 28. Their Odds are
            // 8000 and 5000, against 10000 and 5000 there.
            dictionary.Add(64, new EquipSuperBuff
            {
                Id = 64,
                Name = "",
                Type = 2,
                Describe = "经验增强5%",
                Odds = 8000,
                Entry = new List<string>
                {
                    "14#2"
                }
            });
            dictionary.Add(65, new EquipSuperBuff
            {
                Id = 65,
                Name = "",
                Type = 2,
                Describe = "经验增强10%",
                Odds = 5000,
                Entry = new List<string>
                {
                    "14#4"
                }
            });
            // The literal key "EquipSuperBuff" is the name other code uses to reach this table.
            // This Add runs only after all 65 rows have been inserted, so a failing row Add above
            // throws before anything is registered.
            ConfigData.classDataMap.Add("EquipSuperBuff", dictionary);
        }
    }
}
