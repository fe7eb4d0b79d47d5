/*
 * Builds the EquipSlotStrength table in memory and registers it. One static method creates 99 rows
 * keyed 1 to 99 and passes the filled dictionary to classDataMap under the name
 * "EquipSlotStrength". Each row holds four values: a NeedGold amount, an Item string written as
 * "431#n", an integer Attribute, and a RewardAttribute list of "key#value" strings. The values
 * grow with the key. NeedGold and the count after "431#" rise on every row. Attribute stays 0
 * through Id 10 and rises on every row after it. The rows come only from literals, so every call
 * produces the same table.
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
        /// Takes no input and reads no state before the final registration. Each call builds a new
        /// dictionary and registers it again under the same name, so how a second call behaves
        /// depends on how classDataMap treats a name it already holds.
        /// </summary>
        public static void EquipSlotStrength()
        {
            // The capacity of 99 equals the number of rows added below, so the dictionary does not
            // have to grow while it is filled. Values are typed ConfigBase. A caller reading a row
            // back must cast it to EquipSlotStrength to reach NeedGold, Item, Attribute or
            // RewardAttribute.
            Dictionary<int, ConfigBase> keyId = new Dictionary<int, ConfigBase>(99);

            // Every row keeps its dictionary key equal to its own Id. Dictionary.Add throws
            // ArgumentException on a repeated key, so a copied row whose key was not changed stops
            // the method before the table is registered. In Ids 1 to 10, RewardAttribute has four
            // entries with keys 3 to 6. The value of key 3 always equals key 5, and key 4 always
            // equals key 6: here 0, 1, 0, 1.
            keyId.Add(1, new EquipSlotStrength { Id = 1, NeedGold = 100, Item = "431#1", Attribute = 0 ,RewardAttribute = new List<string> { "3#0", "4#1", "5#0" ,"6#1" } });
            // Keys 3 and 4 alternate in a fixed rhythm. On even Ids they are equal; on odd Ids key
            // 4 is one above key 3. For example, Id 2 gives 1 and 1, Id 3 gives 1 and 2, and Id 4
            // gives 2 and 2. Through Id 80, key 3 on an even Id is half the Id, so Id 80 gives 40.
            keyId.Add(2, new EquipSlotStrength { Id = 2, NeedGold = 500, Item = "431#2", Attribute = 0 ,RewardAttribute = new List<string>{"3#1","4#1","5#1","6#1"} });
            keyId.Add(3, new EquipSlotStrength { Id = 3, NeedGold = 1000, Item = "431#5", Attribute = 0 ,RewardAttribute = new List<string>{"3#1","4#2","5#1","6#2"} });
            keyId.Add(4, new EquipSlotStrength { Id = 4, NeedGold = 3000, Item = "431#10", Attribute = 0 ,RewardAttribute = new List<string>{"3#2","4#2","5#2","6#2"} });
            keyId.Add(5, new EquipSlotStrength { Id = 5, NeedGold = 8000, Item = "431#15", Attribute = 0 ,RewardAttribute = new List<string> { "3#2", "4#3", "5#2", "6#3" } });
            keyId.Add(6, new EquipSlotStrength { Id = 6, NeedGold = 15000, Item = "431#20", Attribute = 0 ,RewardAttribute = new List<string> { "3#3", "4#3", "5#3", "6#3" } });
            keyId.Add(7, new EquipSlotStrength { Id = 7, NeedGold = 30000, Item = "431#30", Attribute = 0 ,RewardAttribute = new List<string> { "3#3", "4#4", "5#3", "6#4" } });
            keyId.Add(8, new EquipSlotStrength { Id = 8, NeedGold = 60000, Item = "431#40", Attribute = 0 ,RewardAttribute = new List<string> { "3#4", "4#4", "5#4", "6#4" } });
            keyId.Add(9, new EquipSlotStrength { Id = 9, NeedGold = 100000, Item = "431#50", Attribute = 0 ,RewardAttribute = new List<string> { "3#4", "4#5", "5#4", "6#5" } });
            keyId.Add(10, new EquipSlotStrength { Id = 10, NeedGold = 200000, Item = "431#80", Attribute = 0 ,RewardAttribute = new List<string> { "3#5", "4#5", "5#5", "6#5" } });
            // From Id 11 on, RewardAttribute gains two leading entries with keys 1 and 2, always
            // equal to each other, and Attribute becomes non-zero. Code that reads the list by
            // position instead of by key finds key 3 at index 0 in Ids 1 to 10 but at index 2 from
            // here on. Keys 1 and 2 start at 20 here and rise by 20 a row, reaching 300 at Id 25.
            keyId.Add(11, new EquipSlotStrength { Id = 11, NeedGold = 500000, Item = "431#100", Attribute = 1 ,RewardAttribute = new List<string> { "1#20", "2#20","3#5","4#6","5#5","6#6" } });
            keyId.Add(12, new EquipSlotStrength { Id = 12, NeedGold = 1000000, Item = "431#150", Attribute = 2 ,RewardAttribute = new List<string> { "1#40", "2#40", "3#6", "4#6", "5#6", "6#6" } });
            keyId.Add(13, new EquipSlotStrength { Id = 13, NeedGold = 2000000, Item = "431#200", Attribute = 3 ,RewardAttribute = new List<string> { "1#60", "2#60", "3#6", "4#7", "5#6", "6#7" } });
            keyId.Add(14, new EquipSlotStrength { Id = 14, NeedGold = 3000000, Item = "431#300", Attribute = 4 ,RewardAttribute = new List<string> { "1#80", "2#80", "3#7", "4#7", "5#7", "6#7" } });
            keyId.Add(15, new EquipSlotStrength { Id = 15, NeedGold = 4000000, Item = "431#400", Attribute = 5 ,RewardAttribute = new List<string> { "1#100", "2#100", "3#7", "4#8", "5#7", "6#8" } });
            keyId.Add(16, new EquipSlotStrength { Id = 16, NeedGold = 5000000, Item = "431#450", Attribute = 6 ,RewardAttribute = new List<string> { "1#120", "2#120", "3#8", "4#8", "5#8", "6#8" } });
            keyId.Add(17, new EquipSlotStrength { Id = 17, NeedGold = 6000000, Item = "431#500", Attribute = 7 ,RewardAttribute = new List<string> { "1#140", "2#140", "3#8", "4#9", "5#8", "6#9" } });
            keyId.Add(18, new EquipSlotStrength { Id = 18, NeedGold = 7000000, Item = "431#550", Attribute = 8 ,RewardAttribute = new List<string> { "1#160", "2#160", "3#9", "4#9", "5#9", "6#9" } });
            keyId.Add(19, new EquipSlotStrength { Id = 19, NeedGold = 8000000, Item = "431#600", Attribute = 9 ,RewardAttribute = new List<string> { "1#180", "2#180", "3#9", "4#10", "5#9", "6#10" } });
            keyId.Add(20, new EquipSlotStrength { Id = 20, NeedGold = 10000000, Item = "431#650", Attribute = 10 ,RewardAttribute = new List<string> { "1#200", "2#200", "3#10", "4#10", "5#10", "6#10" } });
            // Attribute rises by a step that widens in bands. It goes up 1 a row through Id 20,
            // reaching 10. It then goes up 2 a row through Id 30, so 12 here and 30 at Id 30.
            // After that the step is 3 through Id 40 (60), 4 through Id 50 (100) and 5 through Id
            // 60 (150). The step is then 10 through Id 70 (250), 20 through Id 83 (510) and 30
            // through Id 99 (990).
            keyId.Add(21, new EquipSlotStrength { Id = 21, NeedGold = 15000000, Item = "431#700", Attribute = 12 ,RewardAttribute = new List<string> { "1#220", "2#220", "3#10", "4#11", "5#10", "6#11" } });
            keyId.Add(22, new EquipSlotStrength { Id = 22, NeedGold = 20000000, Item = "431#750", Attribute = 14 ,RewardAttribute = new List<string> { "1#240", "2#240", "3#11", "4#11", "5#11", "6#11"} });
            keyId.Add(23, new EquipSlotStrength { Id = 23, NeedGold = 30000000, Item = "431#800", Attribute = 16 ,RewardAttribute = new List<string> { "1#260", "2#260", "3#11", "4#12", "5#11", "6#12" } });
            keyId.Add(24, new EquipSlotStrength { Id = 24, NeedGold = 40000000, Item = "431#850", Attribute = 18 ,RewardAttribute = new List<string> { "1#280", "2#280", "3#12", "4#12", "5#12", "6#12" } });
            keyId.Add(25, new EquipSlotStrength { Id = 25, NeedGold = 60000000, Item = "431#900", Attribute = 20 ,RewardAttribute = new List<string> { "1#300", "2#300", "3#12", "4#13", "5#12", "6#13" } });
            // Keys 1 and 2 widen their step here. They move from 300 at Id 25 to 340, then go up
            // 40 a row to 540 at Id 31. After that the step is 60 a row to 900 at Id 37, and 100 a
            // row to 3200 at Id 60.
            keyId.Add(26, new EquipSlotStrength { Id = 26, NeedGold = 80000000, Item = "431#950", Attribute = 22 ,RewardAttribute = new List<string> { "1#340", "2#340", "3#13", "4#13", "5#13", "6#13" } });
            keyId.Add(27, new EquipSlotStrength { Id = 27, NeedGold = 100000000, Item = "431#1000", Attribute = 24 ,RewardAttribute = new List<string> { "1#380", "2#380", "3#13", "4#14", "5#13", "6#14" } });
            keyId.Add(28, new EquipSlotStrength { Id = 28, NeedGold = 150000000, Item = "431#1100", Attribute = 26 ,RewardAttribute = new List<string> { "1#420", "2#420", "3#14", "4#14", "5#14", "6#14" } });
            keyId.Add(29, new EquipSlotStrength { Id = 29, NeedGold = 200000000, Item = "431#1200", Attribute = 28 ,RewardAttribute = new List<string> { "1#460", "2#460", "3#14", "4#15", "5#14", "6#15" } });
            keyId.Add(30, new EquipSlotStrength { Id = 30, NeedGold = 300000000, Item = "431#1300", Attribute = 30 ,RewardAttribute = new List<string> { "1#500", "2#500", "3#15", "4#15", "5#15", "6#15" } });
            keyId.Add(31, new EquipSlotStrength { Id = 31, NeedGold = 400000000, Item = "431#1400", Attribute = 33 ,RewardAttribute = new List<string> { "1#540", "2#540", "3#15", "4#16", "5#15", "6#16" } });
            keyId.Add(32, new EquipSlotStrength { Id = 32, NeedGold = 500000000, Item = "431#1500", Attribute = 36 ,RewardAttribute = new List<string> { "1#600", "2#600", "3#16", "4#16", "5#16", "6#16" } });
            keyId.Add(33, new EquipSlotStrength { Id = 33, NeedGold = 600000000, Item = "431#1700", Attribute = 39 ,RewardAttribute = new List<string> { "1#660", "2#660", "3#16", "4#17", "5#16", "6#17" } });
            keyId.Add(34, new EquipSlotStrength { Id = 34, NeedGold = 800000000, Item = "431#1900", Attribute = 42 ,RewardAttribute = new List<string> { "1#720", "2#720", "3#17", "4#17", "5#17", "6#17" } });
            keyId.Add(35, new EquipSlotStrength { Id = 35, NeedGold = 1800000000, Item = "431#2100", Attribute = 45 ,RewardAttribute = new List<string> { "1#780", "2#780", "3#17", "4#18", "5#17", "6#18" } });
            keyId.Add(36, new EquipSlotStrength { Id = 36, NeedGold = 2000000000, Item = "431#2300", Attribute = 48 ,RewardAttribute = new List<string> { "1#840", "2#840", "3#18", "4#18", "5#18", "6#18" } });
            // Id 37 is the first NeedGold above the int maximum of 2147483647; Id 36's 2000000000
            // still fits. From Id 42, with 5000000000, the values also pass the uint maximum of
            // 4294967295. NeedGold therefore needs a type that holds long values, and any cast of
            // it to int gives a wrapped number for these rows.
            keyId.Add(37, new EquipSlotStrength { Id = 37, NeedGold = 2200000000, Item = "431#2500", Attribute = 51 ,RewardAttribute = new List<string> { "1#900", "2#900", "3#18", "4#19", "5#18", "6#19" } });
            keyId.Add(38, new EquipSlotStrength { Id = 38, NeedGold = 2400000000, Item = "431#2700", Attribute = 54 ,RewardAttribute = new List<string> { "1#1000", "2#1000", "3#19", "4#19", "5#19", "6#19" } });
            keyId.Add(39, new EquipSlotStrength { Id = 39, NeedGold = 2600000000, Item = "431#2900", Attribute = 57 ,RewardAttribute = new List<string> { "1#1100", "2#1100", "3#19", "4#20", "5#19", "6#20" } });
            // From Id 40 to Id 99, NeedGold rises by exactly 1000000000 a row. This gives
            // 3000000000 here, 13000000000 at Id 50 and 62000000000 at Id 99.
            keyId.Add(40, new EquipSlotStrength { Id = 40, NeedGold = 3000000000, Item = "431#3100", Attribute = 60 ,RewardAttribute = new List<string> { "1#1200", "2#1200", "3#20", "4#20", "5#20", "6#20" } });
            keyId.Add(41, new EquipSlotStrength { Id = 41, NeedGold = 4000000000, Item = "431#3300", Attribute = 64 ,RewardAttribute = new List<string> { "1#1300", "2#1300", "3#20", "4#21", "5#20", "6#21" } });
            keyId.Add(42, new EquipSlotStrength { Id = 42, NeedGold = 5000000000, Item = "431#3500", Attribute = 68 ,RewardAttribute = new List<string> { "1#1400", "2#1400", "3#21", "4#21", "5#21", "6#21" } });
            // The count after "431#" grows in bands. It goes up 50 a row from Id 16 to Id 27 (450
            // to 1000), then 100 a row to Id 32 (1500), then 200 a row to Id 42 (3500). From here
            // it goes up 500 a row, reaching 15000 at Id 65.
            keyId.Add(43, new EquipSlotStrength { Id = 43, NeedGold = 6000000000, Item = "431#4000", Attribute = 72 ,RewardAttribute = new List<string> { "1#1500", "2#1500", "3#21", "4#22", "5#21", "6#22" } });
            keyId.Add(44, new EquipSlotStrength { Id = 44, NeedGold = 7000000000, Item = "431#4500", Attribute = 76 ,RewardAttribute = new List<string> { "1#1600", "2#1600", "3#22", "4#22", "5#22", "6#22" } });
            keyId.Add(45, new EquipSlotStrength { Id = 45, NeedGold = 8000000000, Item = "431#5000", Attribute = 80 ,RewardAttribute = new List<string> { "1#1700", "2#1700", "3#22", "4#23", "5#22", "6#23" } });
            keyId.Add(46, new EquipSlotStrength { Id = 46, NeedGold = 9000000000, Item = "431#5500", Attribute = 84 ,RewardAttribute = new List<string> { "1#1800", "2#1800", "3#23", "4#23", "5#23", "6#23" } });
            keyId.Add(47, new EquipSlotStrength { Id = 47, NeedGold = 10000000000, Item = "431#6000", Attribute = 88 ,RewardAttribute = new List<string> { "1#1900", "2#1900", "3#23", "4#24", "5#23", "6#24" } });
            keyId.Add(48, new EquipSlotStrength { Id = 48, NeedGold = 11000000000, Item = "431#6500", Attribute = 92 ,RewardAttribute = new List<string> { "1#2000", "2#2000", "3#24", "4#24", "5#24", "6#24" } });
            keyId.Add(49, new EquipSlotStrength { Id = 49, NeedGold = 12000000000, Item = "431#7000", Attribute = 96 ,RewardAttribute = new List<string> { "1#2100", "2#2100", "3#24", "4#25", "5#24", "6#25" } });
            keyId.Add(50, new EquipSlotStrength { Id = 50, NeedGold = 13000000000, Item = "431#7500", Attribute = 100 ,RewardAttribute = new List<string> { "1#2200", "2#2200", "3#25", "4#25", "5#25", "6#25" } });
            keyId.Add(51, new EquipSlotStrength { Id = 51, NeedGold = 14000000000, Item = "431#8000", Attribute = 105 ,RewardAttribute = new List<string> { "1#2300", "2#2300", "3#25", "4#26", "5#25", "6#26" } });
            keyId.Add(52, new EquipSlotStrength { Id = 52, NeedGold = 15000000000, Item = "431#8500", Attribute = 110 ,RewardAttribute = new List<string> { "1#2400", "2#2400", "3#26", "4#26", "5#26", "6#26" } });
            keyId.Add(53, new EquipSlotStrength { Id = 53, NeedGold = 16000000000, Item = "431#9000", Attribute = 115 ,RewardAttribute = new List<string> { "1#2500", "2#2500", "3#26", "4#27", "5#26", "6#27" } });
            keyId.Add(54, new EquipSlotStrength { Id = 54, NeedGold = 17000000000, Item = "431#9500", Attribute = 120 ,RewardAttribute = new List<string> { "1#2600", "2#2600", "3#27", "4#27", "5#27", "6#27" } });
            keyId.Add(55, new EquipSlotStrength { Id = 55, NeedGold = 18000000000, Item = "431#10000", Attribute = 125 ,RewardAttribute = new List<string> { "1#2700", "2#2700", "3#27", "4#28", "5#27", "6#28" } });
            keyId.Add(56, new EquipSlotStrength { Id = 56, NeedGold = 19000000000, Item = "431#10500", Attribute = 130 ,RewardAttribute = new List<string> { "1#2800", "2#2800", "3#28", "4#28", "5#28", "6#28" } });
            keyId.Add(57, new EquipSlotStrength { Id = 57, NeedGold = 20000000000, Item = "431#11000", Attribute = 135 ,RewardAttribute = new List<string> { "1#2900", "2#2900", "3#28", "4#29", "5#28", "6#29" } });
            keyId.Add(58, new EquipSlotStrength { Id = 58, NeedGold = 21000000000, Item = "431#11500", Attribute = 140 ,RewardAttribute = new List<string> { "1#3000", "2#3000", "3#29", "4#29", "5#29", "6#29" } });
            keyId.Add(59, new EquipSlotStrength { Id = 59, NeedGold = 22000000000, Item = "431#12000", Attribute = 145 ,RewardAttribute = new List<string> { "1#3100", "2#3100", "3#29", "4#30", "5#29", "6#30" } });
            keyId.Add(60, new EquipSlotStrength { Id = 60, NeedGold = 23000000000, Item = "431#12500", Attribute = 150 ,RewardAttribute = new List<string> { "1#3200", "2#3200", "3#30", "4#30", "5#30", "6#30" } });
            // Keys 1 and 2 jump from 3200 at Id 60 to 3500 and then rise by 300 a row, reaching
            // 6800 at Id 72. From Id 73 (8000) they rise by 1200 a row to 39200 at Id 99.
            keyId.Add(61, new EquipSlotStrength { Id = 61, NeedGold = 24000000000, Item = "431#13000", Attribute = 160 ,RewardAttribute = new List<string> { "1#3500", "2#3500", "3#30", "4#31", "5#30", "6#31" } });
            keyId.Add(62, new EquipSlotStrength { Id = 62, NeedGold = 25000000000, Item = "431#13500", Attribute = 170 ,RewardAttribute = new List<string> { "1#3800", "2#3800", "3#31", "4#31", "5#31", "6#31" } });
            keyId.Add(63, new EquipSlotStrength { Id = 63, NeedGold = 26000000000, Item = "431#14000", Attribute = 180 ,RewardAttribute = new List<string> { "1#4100", "2#4100", "3#31", "4#32", "5#31", "6#32" } });
            keyId.Add(64, new EquipSlotStrength { Id = 64, NeedGold = 27000000000, Item = "431#14500", Attribute = 190 ,RewardAttribute = new List<string> { "1#4400", "2#4400", "3#32", "4#32", "5#32", "6#32" } });
            keyId.Add(65, new EquipSlotStrength { Id = 65, NeedGold = 28000000000, Item = "431#15000", Attribute = 200 ,RewardAttribute = new List<string> { "1#4700", "2#4700", "3#32", "4#33", "5#32", "6#33" } });
            // The Item count now goes up 1000 a row, from 16000 here to 25000 at Id 75. It then
            // goes up 5000 a row from Id 76, reaching 100000 at Id 90.
            keyId.Add(66, new EquipSlotStrength { Id = 66, NeedGold = 29000000000, Item = "431#16000", Attribute = 210 ,RewardAttribute = new List<string> { "1#5000", "2#5000", "3#33", "4#33", "5#33", "6#33" } });
            keyId.Add(67, new EquipSlotStrength { Id = 67, NeedGold = 30000000000, Item = "431#17000", Attribute = 220 ,RewardAttribute = new List<string> { "1#5300", "2#5300", "3#33", "4#34", "5#33", "6#34" } });
            keyId.Add(68, new EquipSlotStrength { Id = 68, NeedGold = 31000000000, Item = "431#18000", Attribute = 230 ,RewardAttribute = new List<string> { "1#5600", "2#5600", "3#34", "4#34", "5#34", "6#34" } });
            keyId.Add(69, new EquipSlotStrength { Id = 69, NeedGold = 32000000000, Item = "431#19000", Attribute = 240 ,RewardAttribute = new List<string> { "1#5900", "2#5900", "3#34", "4#35", "5#34", "6#35" } });
            keyId.Add(70, new EquipSlotStrength { Id = 70, NeedGold = 33000000000, Item = "431#20000", Attribute = 250 ,RewardAttribute = new List<string> { "1#6200", "2#6200", "3#35", "4#35", "5#35", "6#35" } });
            keyId.Add(71, new EquipSlotStrength { Id = 71, NeedGold = 34000000000, Item = "431#21000", Attribute = 270 ,RewardAttribute = new List<string> { "1#6500", "2#6500", "3#35", "4#36", "5#35", "6#36" } });
            keyId.Add(72, new EquipSlotStrength { Id = 72, NeedGold = 35000000000, Item = "431#22000", Attribute = 290 ,RewardAttribute = new List<string> { "1#6800", "2#6800", "3#36", "4#36", "5#36", "6#36" } });
            keyId.Add(73, new EquipSlotStrength { Id = 73, NeedGold = 36000000000, Item = "431#23000", Attribute = 310 ,RewardAttribute = new List<string> { "1#8000", "2#8000", "3#36", "4#37", "5#36", "6#37" } });
            keyId.Add(74, new EquipSlotStrength { Id = 74, NeedGold = 37000000000, Item = "431#24000", Attribute = 330 ,RewardAttribute = new List<string> { "1#9200", "2#9200", "3#37", "4#37", "5#37", "6#37" } });
            keyId.Add(75, new EquipSlotStrength { Id = 75, NeedGold = 38000000000, Item = "431#25000", Attribute = 350 ,RewardAttribute = new List<string> { "1#10400", "2#10400", "3#37", "4#38", "5#37", "6#38" } });
            keyId.Add(76, new EquipSlotStrength { Id = 76, NeedGold = 39000000000, Item = "431#30000", Attribute = 370 ,RewardAttribute = new List<string> { "1#11600", "2#11600", "3#38", "4#38", "5#38", "6#38" } });
            keyId.Add(77, new EquipSlotStrength { Id = 77, NeedGold = 40000000000, Item = "431#35000", Attribute = 390 ,RewardAttribute = new List<string> { "1#12800", "2#12800", "3#38", "4#39", "5#38", "6#39" } });
            keyId.Add(78, new EquipSlotStrength { Id = 78, NeedGold = 41000000000, Item = "431#40000", Attribute = 410 ,RewardAttribute = new List<string> { "1#14000", "2#14000", "3#39", "4#39", "5#39", "6#39" } });
            keyId.Add(79, new EquipSlotStrength { Id = 79, NeedGold = 42000000000, Item = "431#45000", Attribute = 430 ,RewardAttribute = new List<string> { "1#15200", "2#15200", "3#39", "4#40", "5#39", "6#40" } });
            keyId.Add(80, new EquipSlotStrength { Id = 80, NeedGold = 43000000000, Item = "431#50000", Attribute = 450 ,RewardAttribute = new List<string> { "1#16400", "2#16400", "3#40", "4#40", "5#40", "6#40" } });
            keyId.Add(81, new EquipSlotStrength { Id = 81, NeedGold = 44000000000, Item = "431#55000", Attribute = 470 ,RewardAttribute = new List<string> { "1#17600", "2#17600", "3#40", "4#41", "5#40", "6#41" } });
            // Keys 3 to 6 jump here, from 40 and 41 at Id 81 to 50 on all four. They then rise by
            // 10 on each even Id: 60 at Id 84, 70 at Id 86 and 80 at Id 88. The odd Id after each
            // still adds one to keys 4 and 6. Id 90 moves only one step, to 81. From Id 92 the
            // even-Id step is 10 again: 91, 101, 111 and 121.
            keyId.Add(82, new EquipSlotStrength { Id = 82, NeedGold = 45000000000, Item = "431#60000", Attribute = 490 ,RewardAttribute = new List<string> { "1#18800", "2#18800", "3#50", "4#50", "5#50", "6#50" } });
            keyId.Add(83, new EquipSlotStrength { Id = 83, NeedGold = 46000000000, Item = "431#65000", Attribute = 510 ,RewardAttribute = new List<string> { "1#20000", "2#20000", "3#50", "4#51", "5#50", "6#51" } });
            keyId.Add(84, new EquipSlotStrength { Id = 84, NeedGold = 47000000000, Item = "431#70000", Attribute = 540 ,RewardAttribute = new List<string> { "1#21200", "2#21200", "3#60", "4#60", "5#60", "6#60" } });
            keyId.Add(85, new EquipSlotStrength { Id = 85, NeedGold = 48000000000, Item = "431#75000", Attribute = 570 ,RewardAttribute = new List<string> { "1#22400", "2#22400", "3#60", "4#61", "5#60", "6#61" } });
            keyId.Add(86, new EquipSlotStrength { Id = 86, NeedGold = 49000000000, Item = "431#80000", Attribute = 600 ,RewardAttribute = new List<string> { "1#23600", "2#23600", "3#70", "4#70", "5#70", "6#70" } });
            keyId.Add(87, new EquipSlotStrength { Id = 87, NeedGold = 50000000000, Item = "431#85000", Attribute = 630 ,RewardAttribute = new List<string> { "1#24800", "2#24800", "3#70", "4#71", "5#70", "6#71" } });
            keyId.Add(88, new EquipSlotStrength { Id = 88, NeedGold = 51000000000, Item = "431#90000", Attribute = 660 ,RewardAttribute = new List<string> { "1#26000", "2#26000", "3#80", "4#80", "5#80", "6#80" } });
            keyId.Add(89, new EquipSlotStrength { Id = 89, NeedGold = 52000000000, Item = "431#95000", Attribute = 690 ,RewardAttribute = new List<string> { "1#27200", "2#27200", "3#80", "4#81", "5#80", "6#81" } });
            keyId.Add(90, new EquipSlotStrength { Id = 90, NeedGold = 53000000000, Item = "431#100000", Attribute = 720 ,RewardAttribute = new List<string> { "1#28400", "2#28400", "3#81", "4#81", "5#81", "6#81" } });
            // The Item count moves from 100000 at Id 90 to 120000 here. It then goes up 30000 a
            // row, so Id 92 holds 150000 and Id 99 holds 360000.
            keyId.Add(91, new EquipSlotStrength { Id = 91, NeedGold = 54000000000, Item = "431#120000", Attribute = 750 ,RewardAttribute = new List<string> { "1#29600", "2#29600", "3#81", "4#82", "5#81", "6#82" } });
            keyId.Add(92, new EquipSlotStrength { Id = 92, NeedGold = 55000000000, Item = "431#150000", Attribute = 780,RewardAttribute = new List<string> { "1#30800", "2#30800", "3#91", "4#91", "5#91", "6#91" } });
            keyId.Add(93, new EquipSlotStrength { Id = 93, NeedGold = 56000000000, Item = "431#180000", Attribute = 810 ,RewardAttribute = new List<string> { "1#32000", "2#32000", "3#91", "4#92", "5#91", "6#92" } });
            keyId.Add(94, new EquipSlotStrength { Id = 94, NeedGold = 57000000000, Item = "431#210000", Attribute = 840 ,RewardAttribute = new List<string> { "1#33200", "2#33200", "3#101", "4#101", "5#101", "6#101" } });
            keyId.Add(95, new EquipSlotStrength { Id = 95, NeedGold = 58000000000, Item = "431#240000", Attribute = 870 ,RewardAttribute = new List<string> { "1#34400", "2#34400", "3#101", "4#102", "5#101", "6#102" } });
            keyId.Add(96, new EquipSlotStrength { Id = 96, NeedGold = 59000000000, Item = "431#270000", Attribute = 900 ,RewardAttribute = new List<string> { "1#35600", "2#35600", "3#111", "4#111", "5#111", "6#111" } });
            keyId.Add(97, new EquipSlotStrength { Id = 97, NeedGold = 60000000000, Item = "431#300000", Attribute = 930 ,RewardAttribute = new List<string> { "1#36800", "2#36800", "3#111", "4#112", "5#111", "6#112" } });
            keyId.Add(98, new EquipSlotStrength { Id = 98, NeedGold = 61000000000, Item = "431#330000", Attribute = 960 ,RewardAttribute = new List<string> { "1#38000", "2#38000", "3#121", "4#121", "5#121", "6#121" } });
            keyId.Add(99, new EquipSlotStrength { Id = 99, NeedGold = 62000000000, Item = "431#360000", Attribute = 990 ,RewardAttribute = new List<string> { "1#39200", "2#39200", "3#121", "4#122", "5#121", "6#122" } });
            // This runs only after all 99 Add calls have succeeded, so the table is registered
            // complete or not at all. The name passed here is the same text as the row type's
            // name.
            classDataMap.Add("EquipSlotStrength", keyId);
        }
    }
}
