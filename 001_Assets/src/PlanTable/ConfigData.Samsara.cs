/*
 * Builds a fixed lookup table of 99 PlanTable.Saṃsāra rows and registers it in the shared
 * classDataMap under the key "Saṃsāra". Each row is keyed by its own Id from 1 to 99. Each row
 * carries a 64-bit NeedGold amount, one Item string and a five-entry RewardAttribute list, and
 * every string holds two integers joined by '#'. Nothing is parsed here; the strings are stored as
 * written, so whatever reads the table splits them. The only state shared with the rest of
 * ConfigData is classDataMap, and it is touched once, after all rows have been added.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Takes no input and returns nothing. Its only lasting effect is the single insertion into
        /// classDataMap at the end, so callers reach the rows through classDataMap rather than
        /// through a return value. Each call builds a new dictionary and new row objects. Whether
        /// calling it a second time succeeds depends on how classDataMap treats a key it already
        /// holds.
        /// </summary>
        public static void Saṃsāra ()
        {
            // The capacity of 99 equals the number of Add calls below, so the dictionary never has
            // to grow while it is filled. The value type is ConfigBase, not Saṃsāra, so code that
            // reads a row must cast it back to PlanTable.Saṃsāra to reach NeedGold, Item and
            // RewardAttribute. If rows are added or removed, keep this number in step to keep the
            // no-resize behaviour; a mismatch only costs a regrow, not correctness.
            Dictionary<int, ConfigBase> dataMap = new Dictionary<int, ConfigBase>(99);
            dataMap.Add(1, new PlanTable.Saṃsāra() { Id = 1, NeedGold = 1000L, Item = @"431#10", RewardAttribute = new List<string>() { @"1#440", @"2#440", @"14#2", @"5#50", @"6#50" } });
            // The first two reward entries always carry the same number in every row, here 880 for
            // both. The value after 14# is twice the Id for Ids 1 through 98, so Id 2 gives 14#4.
            // Code that reads by position can rely on the order 1, 2, 14, 5, 6 throughout the
            // table.
            dataMap.Add(2, new PlanTable.Saṃsāra() { Id = 2, NeedGold = 5000L, Item = @"431#20", RewardAttribute = new List<string>() { @"1#880", @"2#880", @"14#4", @"5#50", @"6#50" } });
            // From this row on, the 5# and 6# values climb in alternation. Odd Ids raise 6 by 50,
            // and the next even Id raises 5 to match. Here Id 3 lifts 6 to 100 while 5 stays at
            // 50, and Id 4 then sets both to 100.
            dataMap.Add(3, new PlanTable.Saṃsāra() { Id = 3, NeedGold = 10000L, Item = @"431#50", RewardAttribute = new List<string>() { @"1#1320", @"2#1320", @"14#6", @"5#50", @"6#100" } });
            dataMap.Add(4, new PlanTable.Saṃsāra() { Id = 4, NeedGold = 30000L, Item = @"431#100", RewardAttribute = new List<string>() { @"1#1760", @"2#1760", @"14#8", @"5#100", @"6#100" } });
            // Worked step for the 440 rule: Id 5 gives 5 × 440 = 2200 for the first two entries.
            // The 14# value is 5 × 2 = 10. The alternation puts 5 at 100 and 6 at 150.
            dataMap.Add(5, new PlanTable.Saṃsāra() { Id = 5, NeedGold = 80000L, Item = @"431#150", RewardAttribute = new List<string>() { @"1#2200", @"2#2200", @"14#10", @"5#100", @"6#150" } });
            dataMap.Add(6, new PlanTable.Saṃsāra() { Id = 6, NeedGold = 150000L, Item = @"431#200", RewardAttribute = new List<string>() { @"1#2640", @"2#2640", @"14#12", @"5#150", @"6#150" } });
            dataMap.Add(7, new PlanTable.Saṃsāra() { Id = 7, NeedGold = 300000L, Item = @"431#300", RewardAttribute = new List<string>() { @"1#3080", @"2#3080", @"14#14", @"5#150", @"6#200" } });
            dataMap.Add(8, new PlanTable.Saṃsāra() { Id = 8, NeedGold = 600000L, Item = @"431#400", RewardAttribute = new List<string>() { @"1#3520", @"2#3520", @"14#16", @"5#200", @"6#200" } });
            dataMap.Add(9, new PlanTable.Saṃsāra() { Id = 9, NeedGold = 1000000L, Item = @"431#500", RewardAttribute = new List<string>() { @"1#3960", @"2#3960", @"14#18", @"5#200", @"6#250" } });
            // The Item count after 431# is not derived from the Id. It is listed row by row, and
            // here it reaches 800 at Id 10 after 500 at Id 9. It must be edited directly in each
            // row.
            dataMap.Add(10, new PlanTable.Saṃsāra() { Id = 10, NeedGold = 2000000L, Item = @"431#800", RewardAttribute = new List<string>() { @"1#4400", @"2#4400", @"14#20", @"5#250", @"6#250" } });
            dataMap.Add(11, new PlanTable.Saṃsāra() { Id = 11, NeedGold = 5000000L, Item = @"431#1000", RewardAttribute = new List<string>() { @"1#4840", @"2#4840", @"14#22", @"5#250", @"6#300" } });
            dataMap.Add(12, new PlanTable.Saṃsāra() { Id = 12, NeedGold = 10000000L, Item = @"431#1500", RewardAttribute = new List<string>() { @"1#5280", @"2#5280", @"14#24", @"5#300", @"6#300" } });
            dataMap.Add(13, new PlanTable.Saṃsāra() { Id = 13, NeedGold = 20000000L, Item = @"431#2000", RewardAttribute = new List<string>() { @"1#5720", @"2#5720", @"14#26", @"5#300", @"6#350" } });
            dataMap.Add(14, new PlanTable.Saṃsāra() { Id = 14, NeedGold = 30000000L, Item = @"431#3000", RewardAttribute = new List<string>() { @"1#6160", @"2#6160", @"14#28", @"5#350", @"6#350" } });
            dataMap.Add(15, new PlanTable.Saṃsāra() { Id = 15, NeedGold = 40000000L, Item = @"431#4000", RewardAttribute = new List<string>() { @"1#6600", @"2#6600", @"14#30", @"5#350", @"6#400" } });
            dataMap.Add(16, new PlanTable.Saṃsāra() { Id = 16, NeedGold = 50000000L, Item = @"431#4500", RewardAttribute = new List<string>() { @"1#7040", @"2#7040", @"14#32", @"5#400", @"6#400" } });
            dataMap.Add(17, new PlanTable.Saṃsāra() { Id = 17, NeedGold = 60000000L, Item = @"431#5000", RewardAttribute = new List<string>() { @"1#7480", @"2#7480", @"14#34", @"5#400", @"6#450" } });
            dataMap.Add(18, new PlanTable.Saṃsāra() { Id = 18, NeedGold = 70000000L, Item = @"431#5500", RewardAttribute = new List<string>() { @"1#7920", @"2#7920", @"14#36", @"5#450", @"6#450" } });
            dataMap.Add(19, new PlanTable.Saṃsāra() { Id = 19, NeedGold = 80000000L, Item = @"431#6000", RewardAttribute = new List<string>() { @"1#8360", @"2#8360", @"14#38", @"5#450", @"6#500" } });
            dataMap.Add(20, new PlanTable.Saṃsāra() { Id = 20, NeedGold = 100000000L, Item = @"431#6500", RewardAttribute = new List<string>() { @"1#8800", @"2#8800", @"14#40", @"5#500", @"6#500" } });
            dataMap.Add(21, new PlanTable.Saṃsāra() { Id = 21, NeedGold = 150000000L, Item = @"431#7000", RewardAttribute = new List<string>() { @"1#9240", @"2#9240", @"14#42", @"5#500", @"6#550" } });
            dataMap.Add(22, new PlanTable.Saṃsāra() { Id = 22, NeedGold = 200000000L, Item = @"431#7500", RewardAttribute = new List<string>() { @"1#9680", @"2#9680", @"14#44", @"5#550", @"6#550" } });
            dataMap.Add(23, new PlanTable.Saṃsāra() { Id = 23, NeedGold = 300000000L, Item = @"431#8000", RewardAttribute = new List<string>() { @"1#10120", @"2#10120", @"14#46", @"5#550", @"6#600" } });
            dataMap.Add(24, new PlanTable.Saṃsāra() { Id = 24, NeedGold = 400000000L, Item = @"431#8500", RewardAttribute = new List<string>() { @"1#10560", @"2#10560", @"14#48", @"5#600", @"6#600" } });
            // Id 25 is the last row on the 440-per-Id rule, giving 25 × 440 = 11000. From Id 26
            // the first two entries grow by 880 per row, so Id 26 has 11880 and Id 27 has 12760,
            // and the step changes again at Id 32.
            dataMap.Add(25, new PlanTable.Saṃsāra() { Id = 25, NeedGold = 600000000L, Item = @"431#9000", RewardAttribute = new List<string>() { @"1#11000", @"2#11000", @"14#50", @"5#600", @"6#650" } });
            dataMap.Add(26, new PlanTable.Saṃsāra() { Id = 26, NeedGold = 800000000L, Item = @"431#9500", RewardAttribute = new List<string>() { @"1#11880", @"2#11880", @"14#52", @"5#650", @"6#650" } });
            dataMap.Add(27, new PlanTable.Saṃsāra() { Id = 27, NeedGold = 1000000000L, Item = @"431#10000", RewardAttribute = new List<string>() { @"1#12760", @"2#12760", @"14#54", @"5#650", @"6#700" } });
            dataMap.Add(28, new PlanTable.Saṃsāra() { Id = 28, NeedGold = 1500000000L, Item = @"431#11000", RewardAttribute = new List<string>() { @"1#13640", @"2#13640", @"14#56", @"5#700", @"6#700" } });
            // NeedGold here is 2000000000, still under Int32.MaxValue of 2147483647. The L suffix
            // on every literal keeps all of them typed as long, so the next row's larger value
            // needs no special handling.
            dataMap.Add(29, new PlanTable.Saṃsāra() { Id = 29, NeedGold = 2000000000L, Item = @"431#12000", RewardAttribute = new List<string>() { @"1#14520", @"2#14520", @"14#58", @"5#700", @"6#750" } });
            // At Id 30 NeedGold reaches 3000000000, which passes Int32.MaxValue (2147483647). From
            // here on the amounts would not fit in a 32-bit int, so any code that copies NeedGold
            // into an int would truncate them.
            dataMap.Add(30, new PlanTable.Saṃsāra() { Id = 30, NeedGold = 3000000000L, Item = @"431#13000", RewardAttribute = new List<string>() { @"1#15400", @"2#15400", @"14#60", @"5#750", @"6#750" } });
            dataMap.Add(31, new PlanTable.Saṃsāra() { Id = 31, NeedGold = 4000000000L, Item = @"431#14000", RewardAttribute = new List<string>() { @"1#16280", @"2#16280", @"14#62", @"5#750", @"6#800" } });
            dataMap.Add(32, new PlanTable.Saṃsāra() { Id = 32, NeedGold = 5000000000L, Item = @"431#15000", RewardAttribute = new List<string>() { @"1#17600", @"2#17600", @"14#64", @"5#800", @"6#800" } });
            dataMap.Add(33, new PlanTable.Saṃsāra() { Id = 33, NeedGold = 6000000000L, Item = @"431#17000", RewardAttribute = new List<string>() { @"1#18920", @"2#18920", @"14#66", @"5#800", @"6#850" } });
            dataMap.Add(34, new PlanTable.Saṃsāra() { Id = 34, NeedGold = 8000000000L, Item = @"431#19000", RewardAttribute = new List<string>() { @"1#20240", @"2#20240", @"14#68", @"5#850", @"6#850" } });
            dataMap.Add(35, new PlanTable.Saṃsāra() { Id = 35, NeedGold = 18000000000L, Item = @"431#21000", RewardAttribute = new List<string>() { @"1#21560", @"2#21560", @"14#70", @"5#850", @"6#900" } });
            dataMap.Add(36, new PlanTable.Saṃsāra() { Id = 36, NeedGold = 20000000000L, Item = @"431#23000", RewardAttribute = new List<string>() { @"1#22880", @"2#22880", @"14#72", @"5#900", @"6#900" } });
            dataMap.Add(37, new PlanTable.Saṃsāra() { Id = 37, NeedGold = 22000000000L, Item = @"431#25000", RewardAttribute = new List<string>() { @"1#23760", @"2#23760", @"14#74", @"5#900", @"6#950" } });
            dataMap.Add(38, new PlanTable.Saṃsāra() { Id = 38, NeedGold = 24000000000L, Item = @"431#27000", RewardAttribute = new List<string>() { @"1#24200", @"2#24200", @"14#76", @"5#950", @"6#950" } });
            dataMap.Add(39, new PlanTable.Saṃsāra() { Id = 39, NeedGold = 26000000000L, Item = @"431#29000", RewardAttribute = new List<string>() { @"1#26400", @"2#26400", @"14#78", @"5#950", @"6#1000" } });
            // From Id 39 through Id 60 the first two entries rise by a steady 2200 per row. Id 40
            // has 28600 and Id 60 has 28600 + 20 × 2200 = 72600. The 14# value stays at twice the
            // Id, 80 here.
            dataMap.Add(40, new PlanTable.Saṃsāra() { Id = 40, NeedGold = 30000000000L, Item = @"431#31000", RewardAttribute = new List<string>() { @"1#28600", @"2#28600", @"14#80", @"5#1000", @"6#1000" } });
            dataMap.Add(41, new PlanTable.Saṃsāra() { Id = 41, NeedGold = 40000000000L, Item = @"431#33000", RewardAttribute = new List<string>() { @"1#30800", @"2#30800", @"14#82", @"5#1000", @"6#1050" } });
            dataMap.Add(42, new PlanTable.Saṃsāra() { Id = 42, NeedGold = 50000000000L, Item = @"431#35000", RewardAttribute = new List<string>() { @"1#33000", @"2#33000", @"14#84", @"5#1050", @"6#1050" } });
            dataMap.Add(43, new PlanTable.Saṃsāra() { Id = 43, NeedGold = 60000000000L, Item = @"431#40000", RewardAttribute = new List<string>() { @"1#35200", @"2#35200", @"14#86", @"5#1050", @"6#1100" } });
            dataMap.Add(44, new PlanTable.Saṃsāra() { Id = 44, NeedGold = 70000000000L, Item = @"431#45000", RewardAttribute = new List<string>() { @"1#37400", @"2#37400", @"14#88", @"5#1100", @"6#1100" } });
            dataMap.Add(45, new PlanTable.Saṃsāra() { Id = 45, NeedGold = 80000000000L, Item = @"431#50000", RewardAttribute = new List<string>() { @"1#39600", @"2#39600", @"14#90", @"5#1100", @"6#1150" } });
            dataMap.Add(46, new PlanTable.Saṃsāra() { Id = 46, NeedGold = 90000000000L, Item = @"431#55000", RewardAttribute = new List<string>() { @"1#41800", @"2#41800", @"14#92", @"5#1150", @"6#1150" } });
            dataMap.Add(47, new PlanTable.Saṃsāra() { Id = 47, NeedGold = 100000000000L, Item = @"431#60000", RewardAttribute = new List<string>() { @"1#44000", @"2#44000", @"14#94", @"5#1150", @"6#1200" } });
            dataMap.Add(48, new PlanTable.Saṃsāra() { Id = 48, NeedGold = 110000000000L, Item = @"431#65000", RewardAttribute = new List<string>() { @"1#46200", @"2#46200", @"14#96", @"5#1200", @"6#1200" } });
            dataMap.Add(49, new PlanTable.Saṃsāra() { Id = 49, NeedGold = 120000000000L, Item = @"431#70000", RewardAttribute = new List<string>() { @"1#48400", @"2#48400", @"14#98", @"5#1200", @"6#1250" } });
            // Id 60 closes the 2200-per-row run at 72600. In the next row the step widens.
            dataMap.Add(50, new PlanTable.Saṃsāra() { Id = 50, NeedGold = 130000000000L, Item = @"431#75000", RewardAttribute = new List<string>() { @"1#50600", @"2#50600", @"14#100", @"5#1250", @"6#1250" } });
            dataMap.Add(51, new PlanTable.Saṃsāra() { Id = 51, NeedGold = 140000000000L, Item = @"431#80000", RewardAttribute = new List<string>() { @"1#52800", @"2#52800", @"14#102", @"5#1250", @"6#1300" } });
            dataMap.Add(52, new PlanTable.Saṃsāra() { Id = 52, NeedGold = 150000000000L, Item = @"431#85000", RewardAttribute = new List<string>() { @"1#55000", @"2#55000", @"14#104", @"5#1300", @"6#1300" } });
            dataMap.Add(53, new PlanTable.Saṃsāra() { Id = 53, NeedGold = 160000000000L, Item = @"431#90000", RewardAttribute = new List<string>() { @"1#57200", @"2#57200", @"14#106", @"5#1300", @"6#1350" } });
            dataMap.Add(54, new PlanTable.Saṃsāra() { Id = 54, NeedGold = 170000000000L, Item = @"431#95000", RewardAttribute = new List<string>() { @"1#59400", @"2#59400", @"14#108", @"5#1350", @"6#1350" } });
            dataMap.Add(55, new PlanTable.Saṃsāra() { Id = 55, NeedGold = 180000000000L, Item = @"431#100000", RewardAttribute = new List<string>() { @"1#61600", @"2#61600", @"14#110", @"5#1350", @"6#1400" } });
            dataMap.Add(56, new PlanTable.Saṃsāra() { Id = 56, NeedGold = 190000000000L, Item = @"431#105000", RewardAttribute = new List<string>() { @"1#63800", @"2#63800", @"14#112", @"5#1400", @"6#1400" } });
            dataMap.Add(57, new PlanTable.Saṃsāra() { Id = 57, NeedGold = 200000000000L, Item = @"431#110000", RewardAttribute = new List<string>() { @"1#66000", @"2#66000", @"14#114", @"5#1400", @"6#1450" } });
            dataMap.Add(58, new PlanTable.Saṃsāra() { Id = 58, NeedGold = 210000000000L, Item = @"431#115000", RewardAttribute = new List<string>() { @"1#68200", @"2#68200", @"14#116", @"5#1450", @"6#1450" } });
            dataMap.Add(59, new PlanTable.Saṃsāra() { Id = 59, NeedGold = 220000000000L, Item = @"431#120000", RewardAttribute = new List<string>() { @"1#70400", @"2#70400", @"14#118", @"5#1450", @"6#1500" } });
            dataMap.Add(60, new PlanTable.Saṃsāra() { Id = 60, NeedGold = 230000000000L, Item = @"431#125000", RewardAttribute = new List<string>() { @"1#72600", @"2#72600", @"14#120", @"5#1500", @"6#1500" } });
            // From Id 61 through Id 72 the first two entries rise by 6600 per row. Id 61 has 72600
            // + 6600 = 79200 and Id 72 has 72600 + 12 × 6600 = 151800.
            dataMap.Add(61, new PlanTable.Saṃsāra() { Id = 61, NeedGold = 240000000000L, Item = @"431#130000", RewardAttribute = new List<string>() { @"1#79200", @"2#79200", @"14#122", @"5#1500", @"6#1550" } });
            dataMap.Add(62, new PlanTable.Saṃsāra() { Id = 62, NeedGold = 250000000000L, Item = @"431#135000", RewardAttribute = new List<string>() { @"1#85800", @"2#85800", @"14#124", @"5#1550", @"6#1550" } });
            dataMap.Add(63, new PlanTable.Saṃsāra() { Id = 63, NeedGold = 260000000000L, Item = @"431#140000", RewardAttribute = new List<string>() { @"1#92400", @"2#92400", @"14#126", @"5#1550", @"6#1600" } });
            dataMap.Add(64, new PlanTable.Saṃsāra() { Id = 64, NeedGold = 270000000000L, Item = @"431#145000", RewardAttribute = new List<string>() { @"1#99000", @"2#99000", @"14#128", @"5#1600", @"6#1600" } });
            // From this row on, NeedGold switches between 150000000000 and 100000000000 on
            // alternate Ids instead of rising with the Id. A reader should not assume that a
            // higher Id needs more gold.
            dataMap.Add(65, new PlanTable.Saṃsāra() { Id = 65, NeedGold = 150000000000L, Item = @"431#150000", RewardAttribute = new List<string>() { @"1#105600", @"2#105600", @"14#130", @"5#1600", @"6#1650" } });
            dataMap.Add(66, new PlanTable.Saṃsāra() { Id = 66, NeedGold = 100000000000L, Item = @"431#160000", RewardAttribute = new List<string>() { @"1#112200", @"2#112200", @"14#132", @"5#1650", @"6#1650" } });
            dataMap.Add(67, new PlanTable.Saṃsāra() { Id = 67, NeedGold = 150000000000L, Item = @"431#170000", RewardAttribute = new List<string>() { @"1#118800", @"2#118800", @"14#134", @"5#1650", @"6#1700" } });
            dataMap.Add(68, new PlanTable.Saṃsāra() { Id = 68, NeedGold = 100000000000L, Item = @"431#180000", RewardAttribute = new List<string>() { @"1#125400", @"2#125400", @"14#136", @"5#1700", @"6#1700" } });
            dataMap.Add(69, new PlanTable.Saṃsāra() { Id = 69, NeedGold = 150000000000L, Item = @"431#190000", RewardAttribute = new List<string>() { @"1#132000", @"2#132000", @"14#138", @"5#1700", @"6#1750" } });
            dataMap.Add(70, new PlanTable.Saṃsāra() { Id = 70, NeedGold = 100000000000L, Item = @"431#200000", RewardAttribute = new List<string>() { @"1#138600", @"2#138600", @"14#140", @"5#1750", @"6#1750" } });
            dataMap.Add(71, new PlanTable.Saṃsāra() { Id = 71, NeedGold = 150000000000L, Item = @"431#210000", RewardAttribute = new List<string>() { @"1#145200", @"2#145200", @"14#142", @"5#1750", @"6#1800" } });
            dataMap.Add(72, new PlanTable.Saṃsāra() { Id = 72, NeedGold = 100000000000L, Item = @"431#220000", RewardAttribute = new List<string>() { @"1#151800", @"2#151800", @"14#144", @"5#1800", @"6#1800" } });
            // From Id 73 to the end the step for the first two entries becomes 26400 per row. Id
            // 73 has 151800 + 26400 = 178200. Each later row adds the same amount.
            dataMap.Add(73, new PlanTable.Saṃsāra() { Id = 73, NeedGold = 150000000000L, Item = @"431#230000", RewardAttribute = new List<string>() { @"1#178200", @"2#178200", @"14#146", @"5#1800", @"6#1850" } });
            dataMap.Add(74, new PlanTable.Saṃsāra() { Id = 74, NeedGold = 100000000000L, Item = @"431#240000", RewardAttribute = new List<string>() { @"1#204600", @"2#204600", @"14#148", @"5#1850", @"6#1850" } });
            dataMap.Add(75, new PlanTable.Saṃsāra() { Id = 75, NeedGold = 150000000000L, Item = @"431#250000", RewardAttribute = new List<string>() { @"1#231000", @"2#231000", @"14#150", @"5#1850", @"6#1900" } });
            dataMap.Add(76, new PlanTable.Saṃsāra() { Id = 76, NeedGold = 100000000000L, Item = @"431#300000", RewardAttribute = new List<string>() { @"1#257400", @"2#257400", @"14#152", @"5#1900", @"6#1900" } });
            dataMap.Add(77, new PlanTable.Saṃsāra() { Id = 77, NeedGold = 150000000000L, Item = @"431#350000", RewardAttribute = new List<string>() { @"1#283800", @"2#283800", @"14#154", @"5#1900", @"6#1950" } });
            dataMap.Add(78, new PlanTable.Saṃsāra() { Id = 78, NeedGold = 100000000000L, Item = @"431#400000", RewardAttribute = new List<string>() { @"1#310200", @"2#310200", @"14#156", @"5#1950", @"6#1950" } });
            dataMap.Add(79, new PlanTable.Saṃsāra() { Id = 79, NeedGold = 150000000000L, Item = @"431#450000", RewardAttribute = new List<string>() { @"1#336600", @"2#336600", @"14#158", @"5#1950", @"6#2000" } });
            dataMap.Add(80, new PlanTable.Saṃsāra() { Id = 80, NeedGold = 100000000000L, Item = @"431#500000", RewardAttribute = new List<string>() { @"1#363000", @"2#363000", @"14#160", @"5#2000", @"6#2000" } });
            dataMap.Add(81, new PlanTable.Saṃsāra() { Id = 81, NeedGold = 150000000000L, Item = @"431#550000", RewardAttribute = new List<string>() { @"1#389400", @"2#389400", @"14#162", @"5#2000", @"6#2050" } });
            // At Id 82 both 5# and 6# jump to 2500, up from 2000 and 2050 at Id 81. After that the
            // even Ids raise them in larger steps, for example 3000 at Id 84 and 3500 at Id 86.
            // The odd Ids keep adding 50 to 6# alone.
            dataMap.Add(82, new PlanTable.Saṃsāra() { Id = 82, NeedGold = 100000000000L, Item = @"431#600000", RewardAttribute = new List<string>() { @"1#415800", @"2#415800", @"14#164", @"5#2500", @"6#2500" } });
            dataMap.Add(83, new PlanTable.Saṃsāra() { Id = 83, NeedGold = 150000000000L, Item = @"431#650000", RewardAttribute = new List<string>() { @"1#442200", @"2#442200", @"14#166", @"5#2500", @"6#2550" } });
            dataMap.Add(84, new PlanTable.Saṃsāra() { Id = 84, NeedGold = 100000000000L, Item = @"431#700000", RewardAttribute = new List<string>() { @"1#468600", @"2#468600", @"14#168", @"5#3000", @"6#3000" } });
            dataMap.Add(85, new PlanTable.Saṃsāra() { Id = 85, NeedGold = 150000000000L, Item = @"431#750000", RewardAttribute = new List<string>() { @"1#495000", @"2#495000", @"14#170", @"5#3000", @"6#3050" } });
            dataMap.Add(86, new PlanTable.Saṃsāra() { Id = 86, NeedGold = 100000000000L, Item = @"431#800000", RewardAttribute = new List<string>() { @"1#521400", @"2#521400", @"14#172", @"5#3500", @"6#3500" } });
            dataMap.Add(87, new PlanTable.Saṃsāra() { Id = 87, NeedGold = 150000000000L, Item = @"431#850000", RewardAttribute = new List<string>() { @"1#547800", @"2#547800", @"14#174", @"5#3500", @"6#3550" } });
            dataMap.Add(88, new PlanTable.Saṃsāra() { Id = 88, NeedGold = 100000000000L, Item = @"431#900000", RewardAttribute = new List<string>() { @"1#574200", @"2#574200", @"14#176", @"5#4000", @"6#4000" } });
            dataMap.Add(89, new PlanTable.Saṃsāra() { Id = 89, NeedGold = 150000000000L, Item = @"431#950000", RewardAttribute = new List<string>() { @"1#600600", @"2#600600", @"14#178", @"5#4000", @"6#4050" } });
            // Id 90 has the first seven-digit Item count, 1000000, and later rows climb by 200000
            // or 300000 per row. These values are still strings at this point, so their size
            // matters only to whatever parses them.
            dataMap.Add(90, new PlanTable.Saṃsāra() { Id = 90, NeedGold = 100000000000L, Item = @"431#1000000", RewardAttribute = new List<string>() { @"1#627000", @"2#627000", @"14#180", @"5#4050", @"6#4050" } });
            dataMap.Add(91, new PlanTable.Saṃsāra() { Id = 91, NeedGold = 150000000000L, Item = @"431#1200000", RewardAttribute = new List<string>() { @"1#653400", @"2#653400", @"14#182", @"5#4050", @"6#4100" } });
            dataMap.Add(92, new PlanTable.Saṃsāra() { Id = 92, NeedGold = 100000000000L, Item = @"431#1500000", RewardAttribute = new List<string>() { @"1#679800", @"2#679800", @"14#184", @"5#4550", @"6#4550" } });
            dataMap.Add(93, new PlanTable.Saṃsāra() { Id = 93, NeedGold = 150000000000L, Item = @"431#1800000", RewardAttribute = new List<string>() { @"1#706200", @"2#706200", @"14#186", @"5#4550", @"6#4600" } });
            dataMap.Add(94, new PlanTable.Saṃsāra() { Id = 94, NeedGold = 100000000000L, Item = @"431#2100000", RewardAttribute = new List<string>() { @"1#732600", @"2#732600", @"14#188", @"5#5050", @"6#5050" } });
            dataMap.Add(95, new PlanTable.Saṃsāra() { Id = 95, NeedGold = 150000000000L, Item = @"431#2400000", RewardAttribute = new List<string>() { @"1#759000", @"2#759000", @"14#190", @"5#5050", @"6#5100" } });
            dataMap.Add(96, new PlanTable.Saṃsāra() { Id = 96, NeedGold = 100000000000L, Item = @"431#2700000", RewardAttribute = new List<string>() { @"1#785400", @"2#785400", @"14#192", @"5#5550", @"6#5550" } });
            dataMap.Add(97, new PlanTable.Saṃsāra() { Id = 97, NeedGold = 150000000000L, Item = @"431#3000000", RewardAttribute = new List<string>() { @"1#811800", @"2#811800", @"14#194", @"5#5550", @"6#5600" } });
            // Id 98 is the last row where 14# equals twice the Id, giving 196. The first two
            // entries here are 151800 + 25 × 26400 = 811800 + 26400 = 838200.
            dataMap.Add(98, new PlanTable.Saṃsāra() { Id = 98, NeedGold = 100000000000L, Item = @"431#3300000", RewardAttribute = new List<string>() { @"1#838200", @"2#838200", @"14#196", @"5#6050", @"6#6050" } });
            dataMap.Add(99, new PlanTable.Saṃsāra() { Id = 99, NeedGold = 150000000000L, Item = @"431#3600000", RewardAttribute = new List<string>() { @"1#864600", @"2#864600", @"14#200", @"5#6050", @"6#6100" } });
            // The finished dictionary is handed over only after all 99 Add calls succeed, so a
            // failing row leaves nothing registered under this key. The key string uses the same
            // non-ASCII letters as the class name. A plain-ASCII spelling such as Samsara is a
            // different string and will not find this table.
            classDataMap.Add("Saṃsāra", dataMap);

        }
    }
}
