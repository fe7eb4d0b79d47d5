/*
 * Builds one lookup table of 44 WorldBossDamageReward rows, with ids 1 to 44, and registers it in
 * the shared classDataMap under the key "WorldBossDamageReward". Each row holds a Damage
 * threshold, a Reward list of "number#number" strings and a Drop string. Damage rises strictly
 * from row 1 to row 44. Nothing here reads or parses these values, so code that looks the table up
 * in classDataMap sees it only after this method has run. The rows fall into blocks that each end
 * at ids 4, 9, 14 and so on up to 44. Each block's closing row carries a larger reward and the
 * only non-empty Drop.
 */
using System.Collections.Generic;

namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Static and parameterless, and it returns nothing. Its only lasting effect is the entry
        /// it adds to classDataMap at the end, and each call builds a fresh dictionary.
        /// </summary>
        public static void WorldBossDamageReward()
        {
            // The initial capacity of 44 equals the number of rows added below, so the dictionary
            // does not grow while it fills; extra rows would still work and only cause a resize.
            // Dictionary.Add throws ArgumentException on a repeated key, so every new row needs an
            // id not used above.
            Dictionary<int, ConfigBase> data = new Dictionary<int, ConfigBase>(44);
            // Every row's dictionary key repeats its Id; keep the two equal when editing, because
            // lookups go by the key while the row reports its Id. Row 1 sets Damage to 1, the
            // smallest positive value, yet gives the same two-entry Reward as rows 2 and 3.
            data.Add(1,
                new WorldBossDamageReward()
                {
                    Id = 1,
                    Damage = 1,
                    Reward = new List<string>()
                    {
                        "1291#1",
                        "431#5"
                    },
                    Drop = ""
                }
            );
            // Row 2 jumps from 1 to 20,000; after it the steps between neighbouring thresholds
            // widen block by block, from 10,000 here to 1,000,000 between rows 10 and 13 and
            // 10,000,000 between rows 15 and 18.
            data.Add(2,
                new WorldBossDamageReward()
                {
                    Id = 2,
                    Damage = 20000,
                    Reward = new List<string>()
                    {
                        "1291#1",
                        "431#5"
                    },
                    Drop = ""
                }
            );
            // Rows 2 and 3 hold equal Reward contents but separate List instances, since each row
            // constructs its own list, so changing one row's list at runtime leaves the others
            // untouched.
            data.Add(3, new WorldBossDamageReward()
            {
                Id = 3,
                Damage = 30000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "431#5"
                },
                Drop = ""
            });
            // Row 4 closes the first block: three Reward entries with larger counts ("1291#" goes
            // from 1 to 6, "431#" from 5 to 100) and the first non-empty Drop. The same shape
            // recurs at ids 9, 14, 19, 24, 29, 34, 39 and 44.
            data.Add(4, new WorldBossDamageReward()
            {
                Id = 4,
                Damage = 100000,
                Reward = new List<string>()
                {
                    "1291#6",
                    "431#100",
                    "45#20"
                },
                Drop = "A十万爆率"
            });
            // From row 5 the second Reward entry switches from the "431#" prefix to "72#"; the
            // prefixes alternate by block, with 72 on ids 5–9, 15–19, 25–29 and 35–39 and 431 on
            // all other ids.
            data.Add(5, new WorldBossDamageReward()
            {
                Id = 5,
                Damage = 200000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "72#2"
                },
                Drop = ""
            });
            data.Add(6, new WorldBossDamageReward()
            {
                Id = 6,
                Damage = 300000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "72#2"
                },
                Drop = ""
            });
            data.Add(7, new WorldBossDamageReward()
            {
                Id = 7,
                Damage = 400000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "72#2"
                },
                Drop = ""
            });
            data.Add(8, new WorldBossDamageReward()
            {
                Id = 8,
                Damage = 500000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "72#2"
                },
                Drop = ""
            });
            // A closing row's third entry follows its block's prefix: "55#" beside "72#" at ids 9,
            // 19, 29 and 39, and "45#" beside "431#" at ids 4, 14, 24 and 34; row 44 carries both.
            data.Add(9, new WorldBossDamageReward()
            {
                Id = 9,
                Damage = 1000000,
                Reward = new List<string>()
                {
                    "1291#8",
                    "72#100",
                    "55#5"
                },
                Drop = "B百万爆率"
            });
            // In 431 blocks the count steps up halfway: rows 10 and 11 give "431#20", rows 12 and
            // 13 give "431#25", and the same two-and-two pattern repeats as 40/45 at ids 20–23,
            // 60/65 at 30–33 and 80/85 at 40–43.
            data.Add(10, new WorldBossDamageReward()
            {
                Id = 10,
                Damage = 2000000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "431#20"
                },
                Drop = ""
            });
            data.Add(11, new WorldBossDamageReward()
            {
                Id = 11,
                Damage = 3000000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "431#20"
                },
                Drop = ""
            });
            data.Add(12, new WorldBossDamageReward()
            {
                Id = 12,
                Damage = 4000000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "431#25"
                },
                Drop = ""
            });
            data.Add(13, new WorldBossDamageReward()
            {
                Id = 13,
                Damage = 5000000,
                Reward = new List<string>()
                {
                    "1291#1",
                    "431#25"
                },
                Drop = ""
            });
            // Row 14's "1291#" count is 12, and later closing rows add 3 each (15, 18, 21, 24, 27,
            // 30 at ids 19 to 44). Ordinary rows give 1 up to id 13, 2 for ids 15–28 and 3 for ids
            // 30–43.
            data.Add(14, new WorldBossDamageReward()
            {
                Id = 14,
                Damage = 10000000,
                Reward = new List<string>()
                {
                    "1291#12",
                    "431#400",
                    "45#50"
                },
                Drop = "C千万爆率"
            });
            // In 72 blocks the four ordinary rows share one count that triples from block to
            // block: 2 on ids 5–8, 6 on 15–18, 18 on 25–28 and 54 on 35–38.
            data.Add(15, new WorldBossDamageReward()
            {
                Id = 15,
                Damage = 20000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#6"
                },
                Drop = ""
            });
            data.Add(16, new WorldBossDamageReward()
            {
                Id = 16,
                Damage = 30000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#6"
                },
                Drop = ""
            });
            data.Add(17, new WorldBossDamageReward()
            {
                Id = 17,
                Damage = 40000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#6"
                },
                Drop = ""
            });
            data.Add(18, new WorldBossDamageReward()
            {
                Id = 18,
                Damage = 50000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#6"
                },
                Drop = ""
            });
            // Row 19 sits at 100,000,000, ten times row 14, just as row 14 is ten times row 9 and
            // row 9 ten times row 4.
            data.Add(19, new WorldBossDamageReward()
            {
                Id = 19,
                Damage = 100000000,
                Reward = new List<string>()
                {
                    "1291#15",
                    "72#300",
                    "55#10"
                },
                Drop = "D一亿爆率"
            });
            data.Add(20, new WorldBossDamageReward()
            {
                Id = 20,
                Damage = 200000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "431#40"
                },
                Drop = ""
            });
            data.Add(21, new WorldBossDamageReward()
            {
                Id = 21,
                Damage = 300000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "431#40"
                },
                Drop = ""
            });
            data.Add(22, new WorldBossDamageReward()
            {
                Id = 22,
                Damage = 400000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "431#45"
                },
                Drop = ""
            });
            data.Add(23, new WorldBossDamageReward()
            {
                Id = 23,
                Damage = 500000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "431#45"
                },
                Drop = ""
            });
            // Row 24 reaches 1,000,000,000, the last tenfold step between closing rows; after it
            // thresholds climb by much smaller fixed amounts.
            data.Add(24, new WorldBossDamageReward()
            {
                Id = 24,
                Damage = 1000000000,
                Reward = new List<string>()
                {
                    "1291#18",
                    "431#600",
                    "45#100"
                },
                Drop = "E十亿爆率"
            });
            // Rows 25 to 28 advance by 50,000,000 each, from 1,050,000,000 to 1,200,000,000, and
            // closing row 29 then jumps 300,000,000 to 1,500,000,000.
            data.Add(25, new WorldBossDamageReward()
            {
                Id = 25,
                Damage = 1050000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#18"
                },
                Drop = ""
            });
            data.Add(26, new WorldBossDamageReward()
            {
                Id = 26,
                Damage = 1100000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#18"
                },
                Drop = ""
            });
            data.Add(27, new WorldBossDamageReward()
            {
                Id = 27,
                Damage = 1150000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#18"
                },
                Drop = ""
            });
            data.Add(28, new WorldBossDamageReward()
            {
                Id = 28,
                Damage = 1200000000,
                Reward = new List<string>()
                {
                    "1291#2",
                    "72#18"
                },
                Drop = ""
            });
            data.Add(29, new WorldBossDamageReward()
            {
                Id = 29,
                Damage = 1500000000,
                Reward = new List<string>()
                {
                    "1291#21",
                    "72#700",
                    "55#15"
                },
                Drop = "F百亿爆率"
            });
            // Rows 30 to 33 again move in 50,000,000 steps, from 1,550,000,000 to 1,700,000,000.
            data.Add(30, new WorldBossDamageReward()
            {
                Id = 30,
                Damage = 1550000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#60"
                },
                Drop = ""
            });
            data.Add(31, new WorldBossDamageReward()
            {
                Id = 31,
                Damage = 1600000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#60"
                },
                Drop = ""
            });
            data.Add(32, new WorldBossDamageReward()
            {
                Id = 32,
                Damage = 1650000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#65"
                },
                Drop = ""
            });
            data.Add(33, new WorldBossDamageReward()
            {
                Id = 33,
                Damage = 1700000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#65"
                },
                Drop = ""
            });
            // Row 34 is only 30,000,000 above row 33, so from here neighbouring thresholds lie
            // close together.
            data.Add(34, new WorldBossDamageReward()
            {
                Id = 34,
                Damage = 1730000000,
                Reward = new List<string>()
                {
                    "1291#24",
                    "431#800",
                    "45#200"
                },
                Drop = "G千亿爆率"
            });
            // Row 35 adds another 30,000,000 and row 36 adds 40,000,000, reaching 1,800,000,000.
            data.Add(35, new WorldBossDamageReward()
            {
                Id = 35,
                Damage = 1760000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "72#54"
                },
                Drop = ""
            });
            data.Add(36, new WorldBossDamageReward()
            {
                Id = 36,
                Damage = 1800000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "72#54"
                },
                Drop = ""
            });
            // From row 37 through row 44 every threshold is exactly 25,000,000 above the one
            // before, for example 1,825,000,000 here and 1,850,000,000 at row 38.
            data.Add(37, new WorldBossDamageReward()
            {
                Id = 37,
                Damage = 1825000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "72#54"
                },
                Drop = ""
            });
            data.Add(38, new WorldBossDamageReward()
            {
                Id = 38,
                Damage = 1850000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "72#54"
                },
                Drop = ""
            });
            // Row 39 pairs "72#900" with "55#20"; its Damage of 1,875,000,000 comes from the same
            // 25,000,000 step as its neighbours.
            data.Add(39, new WorldBossDamageReward()
            {
                Id = 39,
                Damage = 1875000000,
                Reward = new List<string>()
                {
                    "1291#27",
                    "72#900",
                    "55#20"
                },
                Drop = "H万亿爆率"
            });
            data.Add(40, new WorldBossDamageReward()
            {
                Id = 40,
                Damage = 1900000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#80"
                },
                Drop = ""
            });
            data.Add(41, new WorldBossDamageReward()
            {
                Id = 41,
                Damage = 1925000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#80"
                },
                Drop = ""
            });
            data.Add(42, new WorldBossDamageReward()
            {
                Id = 42,
                Damage = 1950000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#85"
                },
                Drop = ""
            });
            data.Add(43, new WorldBossDamageReward()
            {
                Id = 43,
                Damage = 1975000000,
                Reward = new List<string>()
                {
                    "1291#3",
                    "431#85"
                },
                Drop = ""
            });
            // Row 44 is the highest threshold, 2,000,000,000, and the only row with four Reward
            // entries. If Damage is a 32-bit int, any further row could go no higher than
            // 2,147,483,647.
            data.Add(44, new WorldBossDamageReward()
            {
                Id = 44,
                Damage = 2000000000,
                Reward = new List<string>()
                {
                    "1291#30",
                    "431#2500",
                    "45#500",
                    "55#50"
                },
                Drop = "I十万亿爆率"
            });
            // Registration runs only after every row is in place, so the table is published
            // complete. If an Add above throws on a repeated id, this line is never reached and
            // nothing is registered.
            classDataMap.Add("WorldBossDamageReward", data);
        }
    }
}
