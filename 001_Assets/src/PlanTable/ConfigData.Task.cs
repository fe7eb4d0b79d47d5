/*
 * Builds the task configuration table in memory: 32 Task rows keyed by their Id, stored under the
 * name "Task" in the shared classDataMap. Rows come in two blocks by TaskType: Ids 1–16 use
 * TaskType 1 and Ids 17–32 use TaskType 2. Within each block, TaskRequire takes the values 1, 2, 3
 * and 4 over runs of four consecutive Ids. Inside each run, Sign counts 1 to 4 while RequireCount
 * rises. Each row carries one reward string made of two integers joined by '#'.
 */
using System.Collections.Generic;

namespace PlanTable
{
    partial class ConfigData
    {
        /// <summary>
        /// Fills and registers the whole table in one pass. The table is only reachable through
        /// classDataMap after the final Add, so a reader must not expect Task rows before this has
        /// run. Inside this method the name Task in "new Task()" still means the Task config class.
        /// C# type-name lookup ignores methods, and System.Threading.Tasks is not imported here.
        /// </summary>
        public static void Task()
        {
            // The capacity of 32 equals the number of rows added below, so the dictionary holds
            // them all without growing. Adding rows would still work but would make it resize.
            // Every key passed to Add equals the row's own Id. A repeated key would make
            // Dictionary.Add throw ArgumentException and stop the whole load.
            Dictionary<int, ConfigBase> tmpDict = new Dictionary<int, ConfigBase>(32);
            // First run: TaskType 1 with TaskRequire 1. The descriptions of Ids 1–4 state monster
            // kill counts of 1000, 2000, 5000 and 10000, matching their RequireCount values. In
            // TaskType 1, Point goes 1, 1, 2, 2 across Sign 1–4 in every TaskRequire run.
            tmpDict.Add(1, new Task()
            {
                Id = 1,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 1,
                RequireCount = 1000,
                TaskDes = "杀几只小怪玩一玩（1000只）",
                RewardItem = new List<string>() { "1#100000" },
                Icon = ""
            });
            tmpDict.Add(2, new Task()
            {
                Id = 2,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 1,
                RequireCount = 2000,
                TaskDes = "怪物多了起来很好（2000只）",
                RewardItem = new List<string>() { "1#200000" },
                Icon = ""
            });
            tmpDict.Add(3, new Task()
            {
                Id = 3,
                TaskType = 1,
                Point = 2,
                Sign = 3,
                TaskRequire = 1,
                RequireCount = 5000,
                TaskDes = "我已经杀红了眼（5000只）",
                RewardItem = new List<string>() { "1#300000" },
                Icon = ""
            });
            tmpDict.Add(4, new Task()
            {
                Id = 4,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 1,
                RequireCount = 10000,
                TaskDes = "神挡杀神佛挡杀佛（1万只）",
                RewardItem = new List<string>() { "1#500000" },
                Icon = ""
            });
            // TaskRequire 2 rows pair with online time. The descriptions here give 30 minutes, 1
            // hour, 2 hours and 4 hours for RequireCount 30, 60, 120 and 240. So the count is
            // measured in minutes, for example 2 hours × 60 = 120.
            tmpDict.Add(5, new Task()
            {
                Id = 5,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 2,
                RequireCount = 30,
                TaskDes = "随便游玩游玩(在线30分钟）",
                RewardItem = new List<string>() { "75#2" },
                Icon = ""
            });
            tmpDict.Add(6, new Task()
            {
                Id = 6,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 2,
                RequireCount = 60,
                TaskDes = "是男人就得要持久(在线1小时)",
                RewardItem = new List<string>() { "75#3" },
                Icon = ""
            });
            tmpDict.Add(7, new Task()
            {
                Id = 7,
                TaskType = 1,
                Point = 2,
                Sign = 3,
                TaskRequire = 2,
                RequireCount = 120,
                TaskDes = "不知不觉已经玩了这么久了呢(在线2小时)",
                RewardItem = new List<string>() { "75#5" },
                Icon = ""
            });
            tmpDict.Add(8, new Task()
            {
                Id = 8,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 2,
                RequireCount = 240,
                TaskDes = "哎呀又要充电了呢(在线4小时)",
                RewardItem = new List<string>() { "75#7" },
                Icon = ""
            });
            // TaskRequire 3 rows pair with gold earned. RequireCount equals the amount in the
            // description, for example 100000 for 10万 (10 × 10,000). Ids 10 and 11 both reward the
            // same string "430#2", even though the requirement doubles from 500000 to 1000000.
            tmpDict.Add(9, new Task()
            {
                Id = 9,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 3,
                RequireCount = 100000,
                TaskDes = "赚点小钱很开心（金币获取10万）",
                RewardItem = new List<string>() { "430#1" },
                Icon = ""
            });
            tmpDict.Add(10, new Task()
            {
                Id = 10,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 3,
                RequireCount = 500000,
                TaskDes = "努力存钱吧打工人（金币获取50万）",
                RewardItem = new List<string>() { "430#2" },
                Icon = ""
            });
            tmpDict.Add(11, new Task()
            {
                Id = 11,
                TaskType = 1,
                Point = 2,
                Sign = 3,
                TaskRequire = 3,
                RequireCount = 1000000,
                TaskDes = "我好像看到了健林的脚踝（金币获取100万）",
                RewardItem = new List<string>() { "430#2" },
                Icon = ""
            });
            tmpDict.Add(12, new Task()
            {
                Id = 12,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 3,
                RequireCount = 5000000,
                TaskDes = "人生目标就要达成（金币获取500万）",
                RewardItem = new List<string>() { "430#3" },
                Icon = ""
            });
            // TaskRequire 4 rows pair with experience gained. RequireCount matches the description
            // directly, for example 5000000 for 5百万 (5 × 1,000,000). This run closes the TaskType
            // 1 block at Id 16.
            tmpDict.Add(13, new Task()
            {
                Id = 13,
                TaskType = 1,
                Point = 1,
                Sign = 1,
                TaskRequire = 4,
                RequireCount = 5000000,
                TaskDes = "获得经验5百万",
                RewardItem = new List<string>() { "429#2" },
                Icon = ""
            });
            tmpDict.Add(14, new Task()
            {
                Id = 14,
                TaskType = 1,
                Point = 1,
                Sign = 2,
                TaskRequire = 4,
                RequireCount = 10000000,
                TaskDes = "获得经验1千万",
                RewardItem = new List<string>() { "429#3" },
                Icon = ""
            });
            tmpDict.Add(15, new Task()
            {
                Id = 15,
                TaskType = 1,
                Point = 2,
                Sign = 3,
                TaskRequire = 4,
                RequireCount = 20000000,
                TaskDes = "获得经验2千万",
                RewardItem = new List<string>() { "429#5" },
                Icon = ""
            });
            tmpDict.Add(16, new Task()
            {
                Id = 16,
                TaskType = 1,
                Point = 2,
                Sign = 4,
                TaskRequire = 4,
                RequireCount = 50000000,
                TaskDes = "获得经验5千万",
                RewardItem = new List<string>() { "429#10" },
                Icon = ""
            });
            // Second block: TaskType 2 repeats the same TaskRequire order 1 to 4, with higher
            // targets. Here Point goes 2, 3, 4, 5 across Sign 1–4 in every run, instead of the 1,
            // 1, 2, 2 used in TaskType 1. For kills, the targets start at 5000, which is where the
            // TaskType 1 kill run ended before its last step.
            tmpDict.Add(17, new Task()
            {
                Id = 17,
                TaskType = 2,
                Point = 2,
                Sign = 1,
                TaskRequire = 1,
                RequireCount = 5000,
                TaskDes = "击杀怪物5千只",
                RewardItem = new List<string>() { "430#2" },
                Icon = ""
            });
            tmpDict.Add(18, new Task()
            {
                Id = 18,
                TaskType = 2,
                Point = 3,
                Sign = 2,
                TaskRequire = 1,
                RequireCount = 10000,
                TaskDes = "击杀怪物1万只",
                RewardItem = new List<string>() { "430#3" },
                Icon = ""
            });
            tmpDict.Add(19, new Task()
            {
                Id = 19,
                TaskType = 2,
                Point = 4,
                Sign = 3,
                TaskRequire = 1,
                RequireCount = 20000,
                TaskDes = "击杀怪物2万只",
                RewardItem = new List<string>() { "430#4" },
                Icon = ""
            });
            tmpDict.Add(20, new Task()
            {
                Id = 20,
                TaskType = 2,
                Point = 5,
                Sign = 4,
                TaskRequire = 1,
                RequireCount = 50000,
                TaskDes = "击杀怪物5万只",
                RewardItem = new List<string>() { "430#5" },
                Icon = ""
            });
            // Online time again uses minutes. 1500 matches the description's 25 hours (25 × 60).
            // The run then steps by 1500 each time: 3000, 4500 and 6000 match 50, 75 and 100
            // hours.
            tmpDict.Add(21, new Task()
            {
                Id = 21,
                TaskType = 2,
                Point = 2,
                Sign = 1,
                TaskRequire = 2,
                RequireCount = 1500,
                TaskDes = "持续在线25小时",
                RewardItem = new List<string>() { "431#10" },
                Icon = ""
            });
            tmpDict.Add(22, new Task()
            {
                Id = 22,
                TaskType = 2,
                Point = 3,
                Sign = 2,
                TaskRequire = 2,
                RequireCount = 3000,
                TaskDes = "持续在线50小时",
                RewardItem = new List<string>() { "431#20" },
                Icon = ""
            });
            tmpDict.Add(23, new Task()
            {
                Id = 23,
                TaskType = 2,
                Point = 4,
                Sign = 3,
                TaskRequire = 2,
                RequireCount = 4500,
                TaskDes = "持续在线75小时",
                RewardItem = new List<string>() { "431#30" },
                Icon = ""
            });
            tmpDict.Add(24, new Task()
            {
                Id = 24,
                TaskType = 2,
                Point = 5,
                Sign = 4,
                TaskRequire = 2,
                RequireCount = 6000,
                TaskDes = "持续在线100小时",
                RewardItem = new List<string>() { "431#40" },
                Icon = ""
            });
            // Gold targets in this block range from 10 million (1千万) to 100 million (1亿). The
            // rewards switch to strings beginning with "2#", and their second number grows with
            // each step.
            tmpDict.Add(25, new Task()
            {
                Id = 25,
                TaskType = 2,
                Point = 2,
                Sign = 1,
                TaskRequire = 3,
                RequireCount = 10000000,
                TaskDes = "赚点小钱：获取金币1千万",
                RewardItem = new List<string>() { "2#50" },
                Icon = ""
            });
            tmpDict.Add(26, new Task()
            {
                Id = 26,
                TaskType = 2,
                Point = 3,
                Sign = 2,
                TaskRequire = 3,
                RequireCount = 20000000,
                TaskDes = "迈向小康：获取金币2千万",
                RewardItem = new List<string>() { "2#100" },
                Icon = ""
            });
            tmpDict.Add(27, new Task()
            {
                Id = 27,
                TaskType = 2,
                Point = 4,
                Sign = 3,
                TaskRequire = 3,
                RequireCount = 50000000,
                TaskDes = "小有富足：获取金币5千万",
                RewardItem = new List<string>() { "2#150" },
                Icon = ""
            });
            tmpDict.Add(28, new Task()
            {
                Id = 28,
                TaskType = 2,
                Point = 5,
                Sign = 4,
                TaskRequire = 3,
                RequireCount = 100000000,
                TaskDes = "人生目标：获取金币1亿",
                RewardItem = new List<string>() { "2#300" },
                Icon = ""
            });
            tmpDict.Add(29, new Task()
            {
                Id = 29,
                TaskType = 2,
                Point = 2,
                Sign = 1,
                TaskRequire = 4,
                RequireCount = 100000000,
                TaskDes = "获得经验1亿",
                RewardItem = new List<string>() { "45#5" },
                Icon = ""
            });
            tmpDict.Add(30, new Task()
            {
                Id = 30,
                TaskType = 2,
                Point = 3,
                Sign = 2,
                TaskRequire = 4,
                RequireCount = 200000000,
                TaskDes = "获得经验2亿",
                RewardItem = new List<string>() { "45#7" },
                Icon = ""
            });
            tmpDict.Add(31, new Task()
            {
                Id = 31,
                TaskType = 2,
                Point = 4,
                Sign = 3,
                TaskRequire = 4,
                RequireCount = 500000000,
                TaskDes = "获得经验5亿",
                RewardItem = new List<string>() { "45#10" },
                Icon = ""
            });
            // This is the largest target in the table: 1000000000, for 10亿. It still fits in an
            // int, whose maximum is 2147483647. RequireCount is declared long, so larger targets
            // could be added without changing the field.
            tmpDict.Add(32, new Task()
            {
                Id = 32,
                TaskType = 2,
                Point = 5,
                Sign = 4,
                TaskRequire = 4,
                RequireCount = 1000000000,
                TaskDes = "获得经验10亿",
                RewardItem = new List<string>() { "45#15" },
                Icon = ""
            });
            // Registration happens only after all 32 rows are in tmpDict, under the key "Task",
            // which matches the class name. The dictionary is handed over as-is, so later changes
            // to it are visible through classDataMap.
            classDataMap.Add("Task", tmpDict);    
        }
    }
}
