/*
 * Builds two in-memory game configuration tables from literal values: one for weekly world boss
 * ranking rewards and one for map settings. Each is an int-keyed dictionary of ConfigBase rows.
 * Each method creates its dictionary, adds every row under a key equal to the row's Id, and
 * finally stores the dictionary in the shared classDataMap under the table's name. Nothing is read
 * or parsed here; reward and monster lists stay as raw strings of two integers joined by '#'. Both
 * methods need classDataMap to exist already, and each can register its table name only once.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        #region WorldBossWeekReward
        /// <summary>
        /// Fills the WorldBossWeekReward table with thirteen rank bands. The bands run 1, 2, 3,
        /// then 4–10, then steps of ten up to 91–100, so they are contiguous, never overlap and
        /// together cover ranks 1 through 100. A rank of 15 falls only within row 5 (RankMin 11,
        /// RankMax 20), and a rank above 100 falls within no row. Edits to RankMin or RankMax must
        /// keep that tiling, or a rank could match two rows or none.
        /// </summary>
        public static void WorldBossWeekReward()
        {
            // The initial capacity of 13 equals the number of rows added below. It only sizes the
            // dictionary up front, so adding a fourteenth row still works and the dictionary grows
            // as needed.
            Dictionary<int, ConfigBase> tempWorldBossWeekRewardMap = new Dictionary<int, ConfigBase>(13);
            // Dictionary.Add throws ArgumentException on a repeated key, so every row needs a
            // distinct key, and each key here is written to match the row's Id. Every Reward list
            // holds four strings, each two integers joined by '#', stored exactly as written.
            tempWorldBossWeekRewardMap.Add(
                1,
                new WorldBossWeekReward { Id = 1,RankMin = 1,RankMax = 1 ,
                    Reward = new  List<string>{"45#640","72#64","1290#25","1299#5"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                2,
                new WorldBossWeekReward { Id = 2,RankMin = 2,RankMax = 2 ,
                    Reward = new  List<string>{"45#440","72#44","1290#21","1299#3"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                3,
                new WorldBossWeekReward { Id = 3,RankMin = 3,RankMax = 3 ,
                    Reward = new  List<string>{"45#240","72#24","1290#17","1299#1"}, 

                }
            );
            // Row 4 is the first multi-rank band: RankMin 4 and RankMax 10 share one reward list
            // across seven ranks, whereas rows 1 to 3 each cover a single rank.
            tempWorldBossWeekRewardMap.Add(
                4,
                new WorldBossWeekReward { Id = 4,RankMin = 4,RankMax = 10 ,
                    Reward = new  List<string>{"45#180","72#18","1290#14","1327#6"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                5,
                new WorldBossWeekReward { Id = 5,RankMin = 11,RankMax = 20 ,
                    Reward = new  List<string>{"45#160","72#16","1290#13","1327#4"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                6,
                new WorldBossWeekReward { Id = 6,RankMin = 21,RankMax = 30 ,
                    Reward = new  List<string>{"45#140","72#14","1290#12","1327#2"}, 

                }
            );
            // From row 7 the first number of the fourth reward entry changes from 1327 to 995, and
            // later to 993 and then 107. The first three entries keep the same first numbers, and
            // only their second numbers shrink from band to band.
            tempWorldBossWeekRewardMap.Add(
                7,
                new WorldBossWeekReward { Id = 7,RankMin = 31,RankMax = 40 ,
                    Reward = new  List<string>{"45#120","72#12","1290#11","995#6"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                8,
                new WorldBossWeekReward { Id = 8,RankMin = 41,RankMax = 50 ,
                    Reward = new  List<string>{"45#100","72#10","1290#10","995#4"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                9,
                new WorldBossWeekReward { Id = 9,RankMin = 51,RankMax = 60 ,
                    Reward = new  List<string>{"45#80","72#8","1290#9","995#2"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                10,
                new WorldBossWeekReward { Id = 10,RankMin = 61,RankMax = 70 ,
                    Reward = new  List<string>{"45#60","72#6","1290#8","993#4"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                11,
                new WorldBossWeekReward { Id = 11,RankMin = 71,RankMax = 80 ,
                    Reward = new  List<string>{"45#40","72#4","1290#7","993#2"}, 

                }
            );
            tempWorldBossWeekRewardMap.Add(
                12,
                new WorldBossWeekReward { Id = 12,RankMin = 81,RankMax = 90 ,
                    Reward = new  List<string>{"45#30","72#3","1290#6","107#4"}, 

                }
            );
            // Row 13 closes the table at rank 100. A further band would need the new key 14 with
            // RankMin 101, since Add rejects a reused key.
            tempWorldBossWeekRewardMap.Add(
                13,
                new WorldBossWeekReward { Id = 13,RankMin = 91,RankMax = 100 ,
                    Reward = new  List<string>{"45#20","72#2","1290#5","107#2"}, 

                }
            );
            // Registration comes last, after every row is added, so the table name appears in
            // classDataMap only together with a complete dictionary. classDataMap.Add throws if
            // "WorldBossWeekReward" is already present, so calling this method again after
            // ConfigData's static constructor has run fails rather than replacing the table.
            classDataMap.Add("WorldBossWeekReward", tempWorldBossWeekRewardMap);
        }

        #endregion


        #region MapInfo
        /// <summary>
        /// Fills the MapInfo table with fourteen maps keyed by Id. Each row combines four string
        /// lists of '#'-joined pairs (FirstBlood, MonList, EliteList, BossList) with numeric tuning
        /// values. For maps 1 to 13, GoldPerMin rises from 10 to 220 and PerExp from 100 to 3000 as
        /// the Id grows, while PerGamePoint stays at 15. Map 14 breaks that pattern with values of
        /// 1.
        /// </summary>
        public static void MapInfo()
        {
            // Capacity 14 matches the fourteen Add calls that follow; as with the reward table, it
            // is a sizing hint, not a limit.
            Dictionary<int, ConfigBase> tempMapInfoMap = new Dictionary<int, ConfigBase>(14);
            // MapName, Audio and Mapdescribe are plain strings stored as written. Some Audio
            // values are named text and others are digit-only text such as "3003", but both are
            // kept as strings with no conversion.
            tempMapInfoMap.Add(
                1,
                new MapInfo { Id = 1,MapName = "新手小村" ,
                    FirstBlood = new  List<string>{"5#1"}, 
                    MonList = new  List<string>{"1#10000","2#1000"}, 
                    EliteList = new  List<string>{"3#10000","4#3000"}, 
                    BossList = new  List<string>{"5#10000","6#2000"},                 
                    Audio = "music_wangcheng", 
                    GoldPerMin = 10,
                    PerExp = 100,
                    PerGamePoint = 15,
                    SpawnCnt = 2,
                    MaxMonCnt = 5,
                    BossNeedTime = 120,
                    SuperNeedCnt = 20,
                    BOSSNeedCnt = 200,
                    Mapdescribe = "（完成杀鸡成就）",                

                }
            );
            // Map 2 shows the list layout at a larger size: MonList and EliteList each hold six
            // pairs and BossList four, while FirstBlood stays at a single pair.
            tempMapInfoMap.Add(
                2,
                new MapInfo { Id = 2,MapName = "比奇城外" ,
                    FirstBlood = new  List<string>{"7#1"}, 
                    MonList = new  List<string>{"7#10000","8#1000","9#7000","10#1000","11#5000","12#500"}, 
                    EliteList = new  List<string>{"13#10000","14#3000","15#5000","16#3000","17#2000","18#1000"}, 
                    BossList = new  List<string>{"19#10000","20#2000","21#5000","22#1000"},                 
                    Audio = "music_xinshoucun", 
                    GoldPerMin = 20,
                    PerExp = 200,
                    PerGamePoint = 15,
                    SpawnCnt = 2,
                    MaxMonCnt = 5,
                    BossNeedTime = 600,
                    SuperNeedCnt = 50,
                    BOSSNeedCnt = 500,
                    Mapdescribe = "（掉单体雷电术）",                

                }
            );
            // BossNeedTime, SuperNeedCnt and BOSSNeedCnt are set per map without one formula. Here
            // BOSSNeedCnt 1000 is twice SuperNeedCnt, while on maps 1 and 2 it is ten times
            // SuperNeedCnt (200 vs 20, 500 vs 50).
            tempMapInfoMap.Add(
                3,
                new MapInfo { Id = 3,MapName = "半兽营地" ,
                    FirstBlood = new  List<string>{"6#1"}, 
                    MonList = new  List<string>{"23#10000","24#1000","25#5000","26#1000"}, 
                    EliteList = new  List<string>{"27#10000","28#2000"}, 
                    BossList = new  List<string>{"29#10000","30#2000"},                 
                    Audio = "music_tucheng", 
                    GoldPerMin = 30,
                    PerExp = 300,
                    PerGamePoint = 15,
                    SpawnCnt = 5,
                    MaxMonCnt = 5,
                    BossNeedTime = 1200,
                    SuperNeedCnt = 500,
                    BOSSNeedCnt = 1000,
                    Mapdescribe = "（掉骷髅术15勋章）",                

                }
            );
            tempMapInfoMap.Add(
                4,
                new MapInfo { Id = 4,MapName = "骷髅洞" ,
                    FirstBlood = new  List<string>{"12#1"}, 
                    MonList = new  List<string>{"31#10000","32#500","33#5000","34#300"}, 
                    EliteList = new  List<string>{"35#10000","36#3000","37#5000","38#2000"}, 
                    BossList = new  List<string>{"39#10000","40#2000"},                 
                    Audio = "music_tucheng", 
                    GoldPerMin = 40,
                    PerExp = 500,
                    PerGamePoint = 15,
                    SpawnCnt = 5,
                    MaxMonCnt = 15,
                    BossNeedTime = 1800,
                    SuperNeedCnt = 350,
                    BOSSNeedCnt = 3500,
                    Mapdescribe = "（掉45前全部书）",                

                }
            );
            tempMapInfoMap.Add(
                5,
                new MapInfo { Id = 5,MapName = "僵尸洞" ,
                    FirstBlood = new  List<string>{"9#1"}, 
                    MonList = new  List<string>{"41#10000","42#500","43#8000","44#30","45#6000","46#20"}, 
                    EliteList = new  List<string>{"47#10000","48#2000"}, 
                    BossList = new  List<string>{"49#10000","50#3000","51#1000"},                 
                    Audio = "2003", 
                    GoldPerMin = 50,
                    PerExp = 700,
                    PerGamePoint = 15,
                    SpawnCnt = 5,
                    MaxMonCnt = 30,
                    BossNeedTime = 1800,
                    SuperNeedCnt = 250,
                    BOSSNeedCnt = 2500,
                    Mapdescribe = "（掉新手用武器）",                

                }
            );
            // Map 6 has the longest MonList, ten pairs, a length that maps 7, 8 and 11 share. List
            // lengths vary per map, so no fixed count holds across rows.
            tempMapInfoMap.Add(
                6,
                new MapInfo { Id = 6,MapName = "蜈蚣洞" ,
                    FirstBlood = new  List<string>{"14#1"}, 
                    MonList = new  List<string>{"52#10000","53#500","54#10000","55#40","56#10000","57#50","58#6000","59#30","60#5000","61#20"}, 
                    EliteList = new  List<string>{"62#10000","63#2000","64#1000","65#500"}, 
                    BossList = new  List<string>{"66#10000","67#2000"},                 
                    Audio = "3003", 
                    GoldPerMin = 60,
                    PerExp = 900,
                    PerGamePoint = 15,
                    SpawnCnt = 5,
                    MaxMonCnt = 15,
                    BossNeedTime = 1800,
                    SuperNeedCnt = 250,
                    BOSSNeedCnt = 2500,
                    Mapdescribe = "（掉35勋章及元宝）",                

                }
            );
            tempMapInfoMap.Add(
                7,
                new MapInfo { Id = 7,MapName = "牛魔大殿" ,
                    FirstBlood = new  List<string>{"10#1"}, 
                    MonList = new  List<string>{"68#10000","69#500","70#8000","71#40","72#6000","73#30","74#5000","75#25","76#3000","77#15"}, 
                    EliteList = new  List<string>{"78#1000","79#100","80#1000","81#100"}, 
                    BossList = new  List<string>{"82#10000","83#1000","84#500","85#100"},                 
                    Audio = "3004", 
                    GoldPerMin = 80,
                    PerExp = 1300,
                    PerGamePoint = 15,
                    SpawnCnt = 7,
                    MaxMonCnt = 15,
                    BossNeedTime = 1800,
                    SuperNeedCnt = 200,
                    BOSSNeedCnt = 1500,
                    Mapdescribe = "（掉45勋章及书页）",                

                }
            );
            tempMapInfoMap.Add(
                8,
                new MapInfo { Id = 8,MapName = "石墓七层" ,
                    FirstBlood = new  List<string>{"11#1"}, 
                    MonList = new  List<string>{"86#10000","87#200","88#5000","89#100","90#2000","91#80","92#1000","93#50","94#500","95#20"}, 
                    EliteList = new  List<string>{"96#10000","97#500","98#6000","99#300"}, 
                    BossList = new  List<string>{"100#10000","101#500"},                 
                    Audio = "3003", 
                    GoldPerMin = 100,
                    PerExp = 1700,
                    PerGamePoint = 15,
                    SpawnCnt = 10,
                    MaxMonCnt = 30,
                    BossNeedTime = 1800,
                    SuperNeedCnt = 200,
                    BOSSNeedCnt = 2000,
                    Mapdescribe = "（掉虹魔过渡装）",                

                }
            );
            tempMapInfoMap.Add(
                9,
                new MapInfo { Id = 9,MapName = "沃玛寺庙" ,
                    FirstBlood = new  List<string>{"8#1"}, 
                    MonList = new  List<string>{"102#10000","103#200","104#5000","105#100","106#2000","107#80","108#1000","109#50"}, 
                    EliteList = new  List<string>{"110#10000","111#500","112#5000","113#200"}, 
                    BossList = new  List<string>{"114#10000","115#1000","116#3000","117#500"},                 
                    Audio = "3002", 
                    GoldPerMin = 120,
                    PerExp = 1900,
                    PerGamePoint = 15,
                    SpawnCnt = 10,
                    MaxMonCnt = 30,
                    BossNeedTime = 2400,
                    SuperNeedCnt = 500,
                    BOSSNeedCnt = 3000,
                    Mapdescribe = "（狂掉小极品掉超极品）",                

                }
            );
            // Map 10 has the largest MaxMonCnt, 45. On every map in this table, MaxMonCnt is at
            // least SpawnCnt; map 3 has the two equal at 5.
            tempMapInfoMap.Add(
                10,
                new MapInfo { Id = 10,MapName = "祖玛寺庙" ,
                    FirstBlood = new  List<string>{"17#1"}, 
                    MonList = new  List<string>{"118#10000","119#200","120#5000","121#100","122#2000","123#80","124#1000","125#50"}, 
                    EliteList = new  List<string>{"126#10000","127#200"}, 
                    BossList = new  List<string>{"128#10000","129#500"},                 
                    Audio = "3003", 
                    GoldPerMin = 140,
                    PerExp = 2100,
                    PerGamePoint = 15,
                    SpawnCnt = 10,
                    MaxMonCnt = 45,
                    BossNeedTime = 2400,
                    SuperNeedCnt = 800,
                    BOSSNeedCnt = 3500,
                    Mapdescribe = "（大量祖玛装备掉落）",                

                }
            );
            tempMapInfoMap.Add(
                11,
                new MapInfo { Id = 11,MapName = "赤月魔窟" ,
                    FirstBlood = new  List<string>{"16#1"}, 
                    MonList = new  List<string>{"130#10000","131#100","132#5000","133#50","134#1000","135#100","136#500","137#50","138#200","139#10"}, 
                    EliteList = new  List<string>{"140#10000","141#500","142#5000","143#200","314#100"}, 
                    BossList = new  List<string>{"144#10000","145#500"},                 
                    Audio = "3005", 
                    GoldPerMin = 160,
                    PerExp = 2300,
                    PerGamePoint = 15,
                    SpawnCnt = 10,
                    MaxMonCnt = 20,
                    BossNeedTime = 3600,
                    SuperNeedCnt = 900,
                    BOSSNeedCnt = 4000,
                    Mapdescribe = "（掉虹魔及魔血）",                

                }
            );
            // BossNeedTime reaches its highest value, 7200, on maps 12 and 13. Maps 4 through 8
            // share 1800, and map 3 has 1200.
            tempMapInfoMap.Add(
                12,
                new MapInfo { Id = 12,MapName = "魔龙血域" ,
                    FirstBlood = new  List<string>{"19#1"}, 
                    MonList = new  List<string>{"158#10000","159#100","160#5000","161#50","162#2000","163#20"}, 
                    EliteList = new  List<string>{"164#10000","165#100","166#2000","167#50"}, 
                    BossList = new  List<string>{"168#10000","169#500"},                 
                    Audio = "4001", 
                    GoldPerMin = 200,
                    PerExp = 2700,
                    PerGamePoint = 15,
                    SpawnCnt = 7,
                    MaxMonCnt = 28,
                    BossNeedTime = 7200,
                    SuperNeedCnt = 1000,
                    BOSSNeedCnt = 5000,
                    Mapdescribe = "（掉所有高级书）",                

                }
            );
            tempMapInfoMap.Add(
                13,
                new MapInfo { Id = 13,MapName = "魔龙神殿" ,
                    FirstBlood = new  List<string>{"20#1"}, 
                    MonList = new  List<string>{"170#5000","171#100","172#10000","173#50","174#1000","175#10"}, 
                    EliteList = new  List<string>{"176#10000","177#100","178#2000","179#20"}, 
                    BossList = new  List<string>{"180#10000","181#500"},                 
                    Audio = "3003", 
                    GoldPerMin = 220,
                    PerExp = 3000,
                    PerGamePoint = 15,
                    SpawnCnt = 15,
                    MaxMonCnt = 40,
                    BossNeedTime = 7200,
                    SuperNeedCnt = 1000,
                    BOSSNeedCnt = 5500,
                    Mapdescribe = "（掉神水书页等）",                

                }
            );
            // Map 14 gives FirstBlood an empty list rather than null, so the field holds zero
            // entries. Its three spawn lists each hold the same single entry, "328#1".
            tempMapInfoMap.Add(
                14,
                new MapInfo { Id = 14,MapName = "死亡神殿" ,
                    FirstBlood = new  List<string>{}, 
                    MonList = new  List<string>{"328#1"}, 
                    EliteList = new  List<string>{"328#1"}, 
                    BossList = new  List<string>{"328#1"},                 
                    Audio = "3003", 
                    GoldPerMin = 1,
                    PerExp = 1,
                    PerGamePoint = 1,
                    SpawnCnt = 5,
                    MaxMonCnt = 10,
                    BossNeedTime = 1,
                    SuperNeedCnt = 1,
                    BOSSNeedCnt = 1,
                    Mapdescribe = "（刷死亡专用）",                

                }
            );
            // As with the reward table, registration follows the last Add. A second call throws
            // because the "MapInfo" key is already in classDataMap.
            classDataMap.Add("MapInfo", tempMapInfoMap);
        }
        #endregion



    }
}
