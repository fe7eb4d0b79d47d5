/*
 * Builds two fixed tables of config records in code and registers each in the shared classDataMap
 * under a string name. SpecialCombine fills twelve records, each holding a list of "a#b" deduction
 * strings and a single Reward number. Priceshop fills fourteen records, each holding a GoodsInfo
 * string, a Price and a Max. Neither method reads the other's table, so the order in which they
 * run does not matter for the data they build.
 */
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// The twelve records form two chains of six: Ids 1–6 and Ids 7–12. Each later record's
        /// first deduction is the previous record's Reward with "#1", so Id 1 rewards 972 and Id 2
        /// deducts "972#1", up to Id 6 rewarding 977. The other two strings' right-hand numbers
        /// grow along each chain: 50, 250, 600, 1950, 4050, 8100 and 10, 15, 40, 125, 270, 540.
        /// </summary>
        public static void SpecialCombine()
        {
            // The capacity of 12 equals the number of entries added, so filling the table never
            // triggers a resize. Each key repeats its record's Id, and Dictionary.Add throws
            // ArgumentException on a duplicate key, so a copied block whose key is left unchanged
            // fails when this method runs.
            Dictionary<int, ConfigBase> dict = new Dictionary<int, ConfigBase>(12);

            dict.Add(1, new SpecialCombine()
            {
                Id = 1,
                Deduct = new List<string> { "984#50", "985#10" },
                Reward = 972
            });

            dict.Add(2, new SpecialCombine()
            {
                Id = 2,
                Deduct = new List<string> { "972#1", "984#250", "985#15" },
                Reward = 973
            });

            dict.Add(3, new SpecialCombine()
            {
                Id = 3,
                Deduct = new List<string> { "973#1", "984#600", "985#40" },
                Reward = 974
            });

            dict.Add(4, new SpecialCombine()
            {
                Id = 4,
                Deduct = new List<string> { "974#1", "984#1950", "985#125" },
                Reward = 975
            });

            dict.Add(5, new SpecialCombine()
            {
                Id = 5,
                Deduct = new List<string> { "975#1", "984#4050", "985#270" },
                Reward = 976
            });

            dict.Add(6, new SpecialCombine()
            {
                Id = 6,
                Deduct = new List<string> { "976#1", "984#8100", "985#540" },
                Reward = 977
            });

            // The second chain starts here, so it has no earlier Reward to deduct and lists only
            // two strings, as Id 1 does.
            dict.Add(7, new SpecialCombine()
            {
                Id = 7,
                Deduct = new List<string> { "986#50", "987#10" },
                Reward = 978
            });

            dict.Add(8, new SpecialCombine()
            {
                Id = 8,
                Deduct = new List<string> { "978#1", "986#250", "987#15" },
                Reward = 979
            });

            dict.Add(9, new SpecialCombine()
            {
                Id = 9,
                Deduct = new List<string> { "979#1", "986#600", "987#40" },
                Reward = 980
            });

            dict.Add(10, new SpecialCombine()
            {
                Id = 10,
                Deduct = new List<string> { "980#1", "986#1950", "987#125" },
                Reward = 981
            });

            dict.Add(11, new SpecialCombine()
            {
                Id = 11,
                Deduct = new List<string> { "981#1", "986#4050", "987#270" },
                Reward = 982
            });

            dict.Add(12, new SpecialCombine()
            {
                Id = 12,
                Deduct = new List<string> { "982#1", "986#8100", "987#540" },
                Reward = 983
            });

            // The table is registered under the literal string "SpecialCombine", so anything that
            // looks it up must use exactly this name.
            classDataMap.Add("SpecialCombine", dict);
        }

        /// <summary>
        /// Every record here has Price 999999 and a GoodsInfo of the form "x#1". Max is 4 for Ids
        /// 1–3 and 2 for Ids 4–14, which is the only field that varies besides the left part of
        /// GoodsInfo.
        /// </summary>
        public static void Priceshop()
        {
            // The capacity of 14 matches the fourteen entries below, and each key again equals its
            // record's Id.
            Dictionary<int, ConfigBase> dict = new Dictionary<int, ConfigBase>(14);

            dict.Add(1, new Priceshop()
            {
                Id = 1,
                GoodsInfo = "521#1",
                Price = 999999,
                Max = 4
            });

            dict.Add(2, new Priceshop()
            {
                Id = 2,
                GoodsInfo = "505#1",
                Price = 999999,
                Max = 4
            });

            dict.Add(3, new Priceshop()
            {
                Id = 3,
                GoodsInfo = "489#1",
                Price = 999999,
                Max = 4
            });

            dict.Add(4, new Priceshop()
            {
                Id = 4,
                GoodsInfo = "24#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(5, new Priceshop()
            {
                Id = 5,
                GoodsInfo = "25#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(6, new Priceshop()
            {
                Id = 6,
                GoodsInfo = "26#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(7, new Priceshop()
            {
                Id = 7,
                GoodsInfo = "27#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(8, new Priceshop()
            {
                Id = 8,
                GoodsInfo = "50#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(9, new Priceshop()
            {
                Id = 9,
                GoodsInfo = "51#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(10, new Priceshop()
            {
                Id = 10,
                GoodsInfo = "52#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(11, new Priceshop()
            {
                Id = 11,
                GoodsInfo = "53#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(12, new Priceshop()
            {
                Id = 12,
                GoodsInfo = "54#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(13, new Priceshop()
            {
                Id = 13,
                GoodsInfo = "537#1",
                Price = 999999,
                Max = 2
            });

            dict.Add(14, new Priceshop()
            {
                Id = 14,
                GoodsInfo = "538#1",
                Price = 999999,
                Max = 2
            });

            // The table is registered under the literal string "Priceshop", which is separate from
            // the "SpecialCombine" entry.
            classDataMap.Add("Priceshop", dict);
        }
    }
}
