/*
 * Builds a fixed table of 21 EquipShow rows and registers it in the shared classDataMap under the
 * key "EquipShow". Each row is built with an object initializer and stored in a local dictionary
 * whose key equals the row's Id. The finished dictionary goes into classDataMap in a single Add at
 * the end, so the map never holds a partly filled table, and readers find it only after this
 * method has run. Rewards and equipment requirements stay as strings such as "4#2" or "115";
 * nothing here parses or checks them.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Static, with no parameters or return value; its only effect is the entry it adds to
        /// classDataMap. The method shares its name with the row type, but `new EquipShow()` is a
        /// type position, where C# looks up only types, so it resolves to the row class.
        /// </summary>
        public static void EquipShow()
        {
            // The capacity of 21 equals the number of Add calls below, so the dictionary never
            // resizes while loading; adding rows beyond 21 still works, it just grows. Because
            // values are typed ConfigBase, EquipShow must be assignable to ConfigBase for these
            // Add calls to compile.
            Dictionary<int, ConfigBase> dicdata = new Dictionary<int, ConfigBase>(21);

            // In every row the dictionary key repeats the Id. Dictionary.Add throws
            // ArgumentException on a repeated key, so a copied row whose key is left unchanged
            // fails at load time. Each `{"x"}` inside a list initializer is one List.Add call, and
            // the trailing commas are legal C#. Reward always holds one entry and Reward0 to
            // Reward5 hold one to three. In rows 1 to 4, Reward0 equals the first entry of
            // Reward1, and Reward5 adds a third "14#" entry.
            dicdata.Add(1, new EquipShow()
            {
                Id = 1
            , Reward = new List<string> { {"1#10000"} }
            , Reward0 = new List<string> { {"4#2"} }
            , Reward1 = new List<string> { {"4#2"}, {"1#5"}, }
            , Reward2 = new List<string> { {"4#2"}, {"2#5"}, }
            , Reward3 = new List<string> { {"4#3"}, {"1#10"}, }
            , Reward4 = new List<string> { {"4#3"}, {"2#10"}, }
            , Reward5 = new List<string> { {"4#4"}, {"1#15"}, {"14#1"}, }
            , LevelNeed = 1
            , EquipNeeds = new List<string> { {"115"}, {"116"}, {"117"}, {"118"}, {"119"}, }
            });

            // Same layout as row 1, with a different first code and double the Reward amount. The
            // second entries alternate "1#" and "2#" with amounts 5, 5, 10, 10, 15.
            dicdata.Add(2, new EquipShow()
            {
                Id = 2
            , Reward = new List<string> { {"1#20000"} }
            , Reward0 = new List<string> { {"3#2"} }
            , Reward1 = new List<string> { {"3#2"}, {"1#5"}, }
            , Reward2 = new List<string> { {"3#2"}, {"2#5"}, }
            , Reward3 = new List<string> { {"3#3"}, {"1#10"}, }
            , Reward4 = new List<string> { {"3#3"}, {"2#10"}, }
            , Reward5 = new List<string> { {"3#4"}, {"1#15"}, {"14#1"}, }
            , LevelNeed = 5
            , EquipNeeds = new List<string> { {"120"}, {"121"}, {"122"}, {"123"}, {"124"}, {"125"}, {"126"}, }
            });

            // EquipNeeds in rows 1 to 7 form back-to-back ranges: 115-119, 120-126, 127-133,
            // 134-142, 143-151, 152-160 and 161-168. Inserting or removing an id shifts that
            // continuity.
            dicdata.Add(3, new EquipShow()
            {
                Id = 3
            , Reward = new List<string> { {"1#30000"} }
            , Reward0 = new List<string> { {"6#2"} }
            , Reward1 = new List<string> { {"6#2"}, {"1#10"}, }
            , Reward2 = new List<string> { {"6#2"}, {"2#10"}, }
            , Reward3 = new List<string> { {"6#3"}, {"1#15"}, }
            , Reward4 = new List<string> { {"6#3"}, {"2#15"}, }
            , Reward5 = new List<string> { {"6#4"}, {"1#30"}, {"14#2"}, }
            , LevelNeed = 5
            , EquipNeeds = new List<string> { {"127"}, {"128"}, {"129"}, {"130"}, {"131"}, {"132"}, {"133"}, }
            });

            // LevelNeed is not unique, since rows 2 and 3 both use 5, so a lookup by level can
            // match more than one row.
            dicdata.Add(4, new EquipShow()
            {
                Id = 4
            , Reward = new List<string> { {"1#40000"} }
            , Reward0 = new List<string> { {"5#2"} }
            , Reward1 = new List<string> { {"5#2"}, {"1#10"}, }
            , Reward2 = new List<string> { {"5#2"}, {"2#10"}, }
            , Reward3 = new List<string> { {"5#3"}, {"1#15"}, }
            , Reward4 = new List<string> { {"5#3"}, {"2#15"}, }
            , Reward5 = new List<string> { {"5#4"}, {"1#30"}, {"14#2"}, }
            , LevelNeed = 10
            , EquipNeeds = new List<string> { {"134"}, {"135"}, {"136"}, {"137"}, {"138"}, {"139"}, {"140"}, {"141"}, {"142"}, }
            });

            // Rows 5 and 6 keep the same first entry ("1#30" or "2#30") in every tier. Their
            // Reward5 has two entries rather than three.
            dicdata.Add(5, new EquipShow()
            {
                Id = 5
            , Reward = new List<string> { {"1#50000"} }
            , Reward0 = new List<string> { {"1#30"} }
            , Reward1 = new List<string> { {"1#30"}, {"3#2"}, }
            , Reward2 = new List<string> { {"1#30"}, {"4#2"}, }
            , Reward3 = new List<string> { {"1#30"}, {"3#3"}, }
            , Reward4 = new List<string> { {"1#30"}, {"4#3"}, }
            , Reward5 = new List<string> { {"1#30"}, {"14#2"}, }
            , LevelNeed = 15
            , EquipNeeds = new List<string> { {"143"}, {"144"}, {"145"}, {"146"}, {"147"}, {"148"}, {"149"}, {"150"}, {"151"}, }
            });

            // Same shape as row 5, with "2#30" in place of "1#30" and LevelNeed 18.
            dicdata.Add(6, new EquipShow()
            {
                Id = 6
            , Reward = new List<string> { {"1#70000"} }
            , Reward0 = new List<string> { {"2#30"} }
            , Reward1 = new List<string> { {"2#30"}, {"3#2"}, }
            , Reward2 = new List<string> { {"2#30"}, {"4#2"}, }
            , Reward3 = new List<string> { {"2#30"}, {"3#3"}, }
            , Reward4 = new List<string> { {"2#30"}, {"4#3"}, }
            , Reward5 = new List<string> { {"2#30"}, {"14#2"}, }
            , LevelNeed = 18
            , EquipNeeds = new List<string> { {"152"}, {"153"}, {"154"}, {"155"}, {"156"}, {"157"}, {"158"}, {"159"}, {"160"}, }
            });

            // Tiers alternate first codes "3#" and "4#", and Reward5 switches to "7#2" and "9#1".
            // This row holds the last block of consecutive EquipNeeds ids.
            dicdata.Add(7, new EquipShow()
            {
                Id = 7
            , Reward = new List<string> { {"1#100000"} }
            , Reward0 = new List<string> { {"4#5"} }
            , Reward1 = new List<string> { {"3#3"}, {"1#20"}, }
            , Reward2 = new List<string> { {"4#3"}, {"2#20"}, }
            , Reward3 = new List<string> { {"3#4"}, {"1#30"}, }
            , Reward4 = new List<string> { {"4#4"}, {"2#30"}, }
            , Reward5 = new List<string> { {"7#2"}, {"9#1"}, }
            , LevelNeed = 20
            , EquipNeeds = new List<string> { {"161"}, {"162"}, {"163"}, {"164"}, {"165"}, {"166"}, {"167"}, {"168"}, }
            });

            // EquipNeeds step by 4, from 349 to 377, which is eight values.
            dicdata.Add(8, new EquipShow()
            {
                Id = 8
            , Reward = new List<string> { {"1#200000"} }
            , Reward0 = new List<string> { {"6#5"} }
            , Reward1 = new List<string> { {"6#3"}, {"1#20"}, }
            , Reward2 = new List<string> { {"5#3"}, {"2#20"}, }
            , Reward3 = new List<string> { {"6#4"}, {"1#30"}, }
            , Reward4 = new List<string> { {"5#4"}, {"2#30"}, }
            , Reward5 = new List<string> { {"9#2"}, {"7#1"}, }
            , LevelNeed = 25
            , EquipNeeds = new List<string> { {"349"}, {"353"}, {"357"}, {"361"}, {"365"}, {"369"}, {"373"}, {"377"}, }
            });

            // EquipNeeds step by 6, from 381 to 423. LevelNeed 35 is the highest so far.
            dicdata.Add(9, new EquipShow()
            {
                Id = 9
            , Reward = new List<string> { {"1#350000"} }
            , Reward0 = new List<string> { {"1#50"} }
            , Reward1 = new List<string> { {"1#25"}, {"3#3"}, }
            , Reward2 = new List<string> { {"2#25"}, {"4#3"}, }
            , Reward3 = new List<string> { {"1#25"}, {"5#3"}, }
            , Reward4 = new List<string> { {"1#25"}, {"6#3"}, }
            , Reward5 = new List<string> { {"1#100"}, {"14#3"}, }
            , LevelNeed = 35
            , EquipNeeds = new List<string> { {"381"}, {"387"}, {"393"}, {"399"}, {"405"}, {"411"}, {"417"}, {"423"}, }
            });

            // LevelNeed drops back to 10 after row 9's 35, so the rows are not ordered by
            // LevelNeed. Reward0 and Reward5 use the same three codes (14, 3, 4) with different
            // counts.
            dicdata.Add(10, new EquipShow()
            {
                Id = 10
            , Reward = new List<string> { {"1#500000"} }
            , Reward0 = new List<string> { {"14#1"}, {"3#1"}, {"4#1"}, }
            , Reward1 = new List<string> { {"6#2"}, {"1#10"}, }
            , Reward2 = new List<string> { {"5#2"}, {"1#10"}, }
            , Reward3 = new List<string> { {"3#2"}, {"1#30"}, }
            , Reward4 = new List<string> { {"4#3"}, {"1#30"}, }
            , Reward5 = new List<string> { {"14#1"}, {"3#4"}, {"4#4"}, }
            , LevelNeed = 10
            , EquipNeeds = new List<string> { {"77"}, {"78"}, {"79"}, {"80"}, {"81"}, }
            });

            // From row 10 to row 14, each count after '#' in Reward0 and Reward5 rises by one per
            // row, as do the first entries of Reward1 to Reward4. For example, Reward1 goes "6#2",
            // "6#3", "6#4", and so on. The "1#10" and "1#30" entries stay fixed.
            dicdata.Add(11, new EquipShow()
            {
                Id = 11
            , Reward = new List<string> { {"1#600000"} }
            , Reward0 = new List<string> { {"14#2"}, {"3#2"}, {"4#2"}, }
            , Reward1 = new List<string> { {"6#3"}, {"1#10"}, }
            , Reward2 = new List<string> { {"5#3"}, {"1#10"}, }
            , Reward3 = new List<string> { {"3#3"}, {"1#30"}, }
            , Reward4 = new List<string> { {"4#4"}, {"1#30"}, }
            , Reward5 = new List<string> { {"14#2"}, {"3#5"}, {"4#5"}, }
            , LevelNeed = 15
            , EquipNeeds = new List<string> { {"82"}, {"83"}, {"84"}, {"85"}, {"86"}, }
            });

            // EquipNeeds continue the five-id blocks of rows 10 to 14: 77-81, 82-86, 87-91, 92-96,
            // 97-101.
            dicdata.Add(12, new EquipShow()
            {
                Id = 12
            , Reward = new List<string> { {"1#700000"} }
            , Reward0 = new List<string> { {"14#3"}, {"3#3"}, {"4#3"}, }
            , Reward1 = new List<string> { {"6#4"}, {"1#10"}, }
            , Reward2 = new List<string> { {"5#4"}, {"1#10"}, }
            , Reward3 = new List<string> { {"3#4"}, {"1#30"}, }
            , Reward4 = new List<string> { {"4#5"}, {"1#30"}, }
            , Reward5 = new List<string> { {"14#3"}, {"3#6"}, {"4#6"}, }
            , LevelNeed = 20
            , EquipNeeds = new List<string> { {"87"}, {"88"}, {"89"}, {"90"}, {"91"}, }
            });

            // Follows the one-step increase of rows 10 to 14. Reward is 800000 and LevelNeed is
            // 25.
            dicdata.Add(13, new EquipShow()
            {
                Id = 13
            , Reward = new List<string> { {"1#800000"} }
            , Reward0 = new List<string> { {"14#4"}, {"3#4"}, {"4#4"}, }
            , Reward1 = new List<string> { {"6#5"}, {"1#10"}, }
            , Reward2 = new List<string> { {"5#5"}, {"1#10"}, }
            , Reward3 = new List<string> { {"3#5"}, {"1#30"}, }
            , Reward4 = new List<string> { {"4#6"}, {"1#30"}, }
            , Reward5 = new List<string> { {"14#4"}, {"3#7"}, {"4#7"}, }
            , LevelNeed = 25
            , EquipNeeds = new List<string> { {"92"}, {"93"}, {"94"}, {"95"}, {"96"}, }
            });

            // Closes the 77-101 block. LevelNeed 30 is higher than row 15's 28, another break in
            // level order.
            dicdata.Add(14, new EquipShow()
            {
                Id = 14
            , Reward = new List<string> { {"1#900000"} }
            , Reward0 = new List<string> { {"14#5"}, {"3#5"}, {"4#5"}, }
            , Reward1 = new List<string> { {"6#6"}, {"1#10"}, }
            , Reward2 = new List<string> { {"5#6"}, {"1#10"}, }
            , Reward3 = new List<string> { {"3#6"}, {"1#30"}, }
            , Reward4 = new List<string> { {"4#7"}, {"1#30"}, }
            , Reward5 = new List<string> { {"14#5"}, {"3#8"}, {"4#8"}, }
            , LevelNeed = 30
            , EquipNeeds = new List<string> { {"97"}, {"98"}, {"99"}, {"100"}, {"101"}, }
            });

            // In Reward0 to Reward4 both amounts rise by 20 per tier: 80, 100, 120, 140, 160.
            // EquipNeeds gaps are 18 or 19 (185, 203, 221, 240, 259, ...), not a fixed step.
            dicdata.Add(15, new EquipShow()
            {
                Id = 15
            , Reward = new List<string> { {"1#1000000"} }
            , Reward0 = new List<string> { {"1#80"}, {"2#80"}, }
            , Reward1 = new List<string> { {"1#100"}, {"2#100"}, }
            , Reward2 = new List<string> { {"1#120"}, {"2#120"}, }
            , Reward3 = new List<string> { {"1#140"}, {"2#140"}, }
            , Reward4 = new List<string> { {"1#160"}, {"2#160"}, }
            , Reward5 = new List<string> { {"5#7"}, {"6#7"}, {"14#4"}, }
            , LevelNeed = 28
            , EquipNeeds = new List<string> { {"185"}, {"203"}, {"221"}, {"240"}, {"259"}, {"277"}, {"295"}, {"313"}, {"331"}, }
            });

            // Each EquipNeeds value is exactly 2 more than the matching value in row 15 (187
            // against 185, 242 against 240). Tier amounts run from 100 to 180 in steps of 20.
            dicdata.Add(16, new EquipShow()
            {
                Id = 16
            , Reward = new List<string> { {"1#2000000"} }
            , Reward0 = new List<string> { {"1#100"}, {"2#100"}, }
            , Reward1 = new List<string> { {"1#120"}, {"2#120"}, }
            , Reward2 = new List<string> { {"1#140"}, {"2#140"}, }
            , Reward3 = new List<string> { {"1#160"}, {"2#160"}, }
            , Reward4 = new List<string> { {"1#180"}, {"2#180"}, }
            , Reward5 = new List<string> { {"3#8"}, {"4#8"}, {"14#4"}, }
            , LevelNeed = 32
            , EquipNeeds = new List<string> { {"187"}, {"205"}, {"223"}, {"242"}, {"261"}, {"279"}, {"297"}, {"315"}, {"333"}, }
            });

            // EquipNeeds step by 48, from 540 to 924. Tier amounts rise by 2, from 10 to 18, and
            // Reward5 ends at 20 with an extra "9#1".
            dicdata.Add(17, new EquipShow()
            {
                Id = 17
            , Reward = new List<string> { {"1#3000000"} }
            , Reward0 = new List<string> { {"3#10"}, {"4#10"}, }
            , Reward1 = new List<string> { {"3#12"}, {"4#12"}, }
            , Reward2 = new List<string> { {"3#14"}, {"4#14"}, }
            , Reward3 = new List<string> { {"3#16"}, {"4#16"}, }
            , Reward4 = new List<string> { {"3#18"}, {"4#18"}, }
            , Reward5 = new List<string> { {"3#20"}, {"4#20"}, {"9#1"}, }
            , LevelNeed = 35
            , EquipNeeds = new List<string> { {"540"}, {"588"}, {"636"}, {"684"}, {"732"}, {"780"}, {"828"}, {"876"}, {"924"}, }
            });

            // EquipNeeds step by 32, from 1002 to 1258. Tier amounts rise by 5, from 15 to 35, and
            // Reward5 reaches 40 plus "8#5".
            dicdata.Add(18, new EquipShow()
            {
                Id = 18
            , Reward = new List<string> { {"1#7000000"} }
            , Reward0 = new List<string> { {"5#15"}, {"6#15"}, }
            , Reward1 = new List<string> { {"5#20"}, {"6#20"}, }
            , Reward2 = new List<string> { {"5#25"}, {"6#25"}, }
            , Reward3 = new List<string> { {"5#30"}, {"6#30"}, }
            , Reward4 = new List<string> { {"5#35"}, {"6#35"}, }
            , Reward5 = new List<string> { {"5#40"}, {"6#40"}, {"8#5"}, }
            , LevelNeed = 38
            , EquipNeeds = new List<string> { {"1002"}, {"1034"}, {"1066"}, {"1098"}, {"1130"}, {"1162"}, {"1194"}, {"1226"}, {"1258"}, }
            });

            // Each EquipNeeds value is 16 more than the matching value in row 18 (1018 against
            // 1002). The reward amounts follow the same 15-to-40 pattern, with "7#5" as the extra
            // Reward5 entry.
            dicdata.Add(19, new EquipShow()
            {
                Id = 19
            , Reward = new List<string> { {"1#9000000"} }
            , Reward0 = new List<string> { {"3#15"}, {"4#15"}, }
            , Reward1 = new List<string> { {"3#20"}, {"4#20"}, }
            , Reward2 = new List<string> { {"3#25"}, {"4#25"}, }
            , Reward3 = new List<string> { {"3#30"}, {"4#30"}, }
            , Reward4 = new List<string> { {"3#35"}, {"4#35"}, }
            , Reward5 = new List<string> { {"3#40"}, {"4#40"}, {"7#5"}, }
            , LevelNeed = 39
            , EquipNeeds = new List<string> { {"1018"}, {"1050"}, {"1082"}, {"1114"}, {"1146"}, {"1178"}, {"1210"}, {"1242"}, {"1274"}, }
            });

            // Only three EquipNeeds, stepping by 16. Reward0 uses different codes from Reward1 to
            // Reward5. Reward4 and Reward5 share "7#5" and differ only in the "13#" amount, 40
            // against 50.
            dicdata.Add(20, new EquipShow()
            {
                Id = 20
            , Reward = new List<string> { {"1#12000000"} }
            , Reward0 = new List<string> { {"9#5"}, {"10#15"}, }
            , Reward1 = new List<string> { {"7#2"}, {"13#10"}, }
            , Reward2 = new List<string> { {"7#3"}, {"13#20"}, }
            , Reward3 = new List<string> { {"7#4"}, {"13#30"}, }
            , Reward4 = new List<string> { {"7#5"}, {"13#40"}, }
            , Reward5 = new List<string> { {"7#5"}, {"13#50"}, }
            , LevelNeed = 46
            , EquipNeeds = new List<string> { {"489"}, {"505"}, {"521"}, }
            });

            // EquipNeeds are the consecutive ids 1293 to 1298. Every tier from Reward0 to Reward5
            // carries "14#20", and the "9#" count grows from 2 to 6 across Reward1 to Reward5.
            // Reward 15000000 is the largest in the table, and Reward rises strictly with Id
            // across all 21 rows.
            dicdata.Add(21, new EquipShow()
            {
                Id = 21
            , Reward = new List<string> { {"1#15000000"} }
            , Reward0 = new List<string> { {"7#5"}, {"14#20"}, }
            , Reward1 = new List<string> { {"9#2"}, {"14#20"}, }
            , Reward2 = new List<string> { {"9#3"}, {"14#20"}, }
            , Reward3 = new List<string> { {"9#4"}, {"14#20"}, }
            , Reward4 = new List<string> { {"9#5"}, {"14#20"}, }
            , Reward5 = new List<string> { {"9#6"}, {"14#20"}, }
            , LevelNeed = 47
            , EquipNeeds = new List<string> { {"1293"}, {"1294"}, {"1295"}, {"1296"}, {"1297"}, {"1298"}, }
            });

            // Registration happens only after all 21 rows are built, and the method keeps no
            // reference to dicdata after this call. The key string must match exactly whatever
            // name readers use to fetch this table from classDataMap.
            classDataMap.Add("EquipShow", dicdata);
        }
    }
}
