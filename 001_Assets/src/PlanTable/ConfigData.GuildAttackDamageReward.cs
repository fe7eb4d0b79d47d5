/*
 * Builds the fixed table of guild attack damage reward rows and registers it in the shared
 * classDataMap. The method fills a dictionary keyed by row Id with seventeen rows and then adds
 * that dictionary to classDataMap as its last step. Each row pairs a Damage value with two reward
 * string lists, RewardMem and RewardMaster. Rows run in ascending Damage order. In every row, each
 * RewardMaster string has the same text before the '#' as its RewardMem counterpart and five times
 * its number after it.
 */
namespace PlanTable
{
    using System.Collections.Generic;

    internal partial class ConfigData
    {
        public static void GuildAttackDamageReward()
        {
            // The initial capacity 0x11 is 17, the exact number of rows added below, so the
            // dictionary never grows while it is filled. If rows are added, raise this number too,
            // or the dictionary will simply resize. Values are typed as ConfigBase, so readers
            // must cast a row back to GuildAttackDamageReward.
            Dictionary<int, ConfigBase> dictionary = new Dictionary<int, ConfigBase>(0x11);
            // Each key equals its row's Id, and Dictionary.Add throws ArgumentException on a
            // repeated key. A copied row that keeps an old key therefore fails here. Row 1 is the
            // only row with a single string in each reward list.
            dictionary.Add(1, new GuildAttackDamageReward { 
                Id = 1,
                Damage = 1L,
                RewardMem = new List<string> { 
                    "431#4"
                },
                RewardMaster = new List<string> { 
                    "431#20"
                }
            });
            // From this row on, both lists hold a "431#" string followed by a "988#" string. For
            // example, this row's Damage 0x186a0 is 100,000, with 40 and 5 in RewardMem and 200
            // and 25 in RewardMaster.
            dictionary.Add(2, new GuildAttackDamageReward { 
                Id = 2,
                Damage = 0x186a0L,
                RewardMem = new List<string> { 
                    "431#40",
                    "988#5"
                },
                RewardMaster = new List<string> { 
                    "431#200",
                    "988#25"
                }
            });
            dictionary.Add(3, new GuildAttackDamageReward { 
                Id = 3,
                Damage = 0x7a120L,
                RewardMem = new List<string> { 
                    "431#60",
                    "988#5"
                },
                RewardMaster = new List<string> { 
                    "431#300",
                    "988#25"
                }
            });
            dictionary.Add(4, new GuildAttackDamageReward { 
                Id = 4,
                Damage = 0xf4240L,
                RewardMem = new List<string> { 
                    "431#80",
                    "988#5"
                },
                RewardMaster = new List<string> { 
                    "431#400",
                    "988#25"
                }
            });
            // Rows 2 to 16 step their Damage through 1 and 5 times a power of ten: 100,000,
            // 500,000, 1,000,000, and so on. This row's value, 0x4c4b40, is 5,000,000.
            dictionary.Add(5, new GuildAttackDamageReward { 
                Id = 5,
                Damage = 0x4c4b40L,
                RewardMem = new List<string> { 
                    "431#100",
                    "988#10"
                },
                RewardMaster = new List<string> { 
                    "431#500",
                    "988#50"
                }
            });
            dictionary.Add(6, new GuildAttackDamageReward { 
                Id = 6,
                Damage = 0x989680L,
                RewardMem = new List<string> { 
                    "431#120",
                    "988#10"
                },
                RewardMaster = new List<string> { 
                    "431#600",
                    "988#50"
                }
            });
            dictionary.Add(7, new GuildAttackDamageReward { 
                Id = 7,
                Damage = 0x2faf080L,
                RewardMem = new List<string> { 
                    "431#140",
                    "988#10"
                },
                RewardMaster = new List<string> { 
                    "431#700",
                    "988#50"
                }
            });
            dictionary.Add(8, new GuildAttackDamageReward { 
                Id = 8,
                Damage = 0x5f5e100L,
                RewardMem = new List<string> { 
                    "431#160",
                    "988#15"
                },
                RewardMaster = new List<string> { 
                    "431#800",
                    "988#75"
                }
            });
            dictionary.Add(9, new GuildAttackDamageReward { 
                Id = 9,
                Damage = 0x1dcd6500L,
                RewardMem = new List<string> { 
                    "431#180",
                    "988#15"
                },
                RewardMaster = new List<string> { 
                    "431#900",
                    "988#75"
                }
            });
            // 0x3b9aca00 is 1,000,000,000, the last Damage value that fits in an int (maximum
            // 2,147,483,647). The next row's value, 0x12a05f200, is 5,000,000,000, so Damage must
            // stay a long and the L suffixes are required.
            dictionary.Add(10, new GuildAttackDamageReward { 
                Id = 10,
                Damage = 0x3b9aca00L,
                RewardMem = new List<string> { 
                    "431#200",
                    "988#15"
                },
                RewardMaster = new List<string> { 
                    "431#1000",
                    "988#75"
                }
            });
            dictionary.Add(11, new GuildAttackDamageReward { 
                Id = 11,
                Damage = 0x12a05f200L,
                RewardMem = new List<string> { 
                    "431#300",
                    "988#20"
                },
                RewardMaster = new List<string> { 
                    "431#1500",
                    "988#100"
                }
            });
            dictionary.Add(12, new GuildAttackDamageReward { 
                Id = 12,
                Damage = 0x2540be400L,
                RewardMem = new List<string> { 
                    "431#400",
                    "988#20"
                },
                RewardMaster = new List<string> { 
                    "431#2000",
                    "988#100"
                }
            });
            dictionary.Add(13, new GuildAttackDamageReward { 
                Id = 13,
                Damage = 0xba43b7400L,
                RewardMem = new List<string> { 
                    "431#500",
                    "988#20"
                },
                RewardMaster = new List<string> { 
                    "431#2500",
                    "988#100"
                }
            });
            dictionary.Add(14, new GuildAttackDamageReward { 
                Id = 14,
                Damage = 0x174876e800L,
                RewardMem = new List<string> { 
                    "431#600",
                    "988#20"
                },
                RewardMaster = new List<string> { 
                    "431#3000",
                    "988#100"
                }
            });
            dictionary.Add(15, new GuildAttackDamageReward { 
                Id = 15,
                Damage = 0x746a528800L,
                RewardMem = new List<string> { 
                    "431#700",
                    "988#25"
                },
                RewardMaster = new List<string> { 
                    "431#3500",
                    "988#125"
                }
            });
            // The hex keys 0x10 and 0x11 are simply 16 and 17, continuing the sequence. This row's
            // Damage, 0xe8d4a51000, is 1,000,000,000,000.
            dictionary.Add(0x10, new GuildAttackDamageReward { 
                Id = 0x10,
                Damage = 0xe8d4a51000L,
                RewardMem = new List<string> { 
                    "431#1000",
                    "988#25"
                },
                RewardMaster = new List<string> { 
                    "431#5000",
                    "988#125"
                }
            });
            // The last row breaks the 1-and-5 steps: 0x82f79cd9000 is 9,000,000,000,000. It also
            // has the largest counts, 1600 and 50 in RewardMem and 8000 and 250 in RewardMaster.
            dictionary.Add(0x11, new GuildAttackDamageReward { 
                Id = 0x11,
                Damage = 0x82f79cd9000L,
                RewardMem = new List<string> { 
                    "431#1600",
                    "988#50"
                },
                RewardMaster = new List<string> { 
                    "431#8000",
                    "988#250"
                }
            });
            // Registration comes only after every row is added. If any Add above throws, the table
            // is never stored under this key.
            classDataMap.Add("GuildAttackDamageReward", dictionary);
        }
    }
}
