// Stand-in for the game's servers: the state of the GamePlay page's systems (sign-in, seven days, achievements,
// compendium, tasks, instances, world boss, tower) that the logic server keeps for each role.
using System;
using System.Collections.Generic;
using LogicSer;

namespace GameServer
{
    public partial class World
    {
        // the days and weeks the daily counters belong to (local time; a week starts on Monday)
        public static int Today()
        {
            return (int)(DateTime.Today - new DateTime(2000, 1, 3)).TotalDays;
        }

        public static int ThisWeek()
        {
            return Today() / 7;
        }

        // seconds until the next Monday 00:00
        public static int WeekLeft()
        {
            return (int)(new DateTime(2000, 1, 3).AddDays((ThisWeek() + 1) * 7) - DateTime.Now).TotalSeconds;
        }
    }

    public partial class Role
    {
        public int FirstDay = -1;             // the day of the role's first GamePlay request: the seven days count from it
        public int SignedDay = -1;            // the day of the last sign-in
        public List<int> AchieveTaken = new List<int>();
        public Dictionary<string, int> MonKills = new Dictionary<string, int>();   // compendium: monster id -> kills
        public Dictionary<string, int> TujianTaken = new Dictionary<string, int>(); // monster id -> the RewardNeed taken
        public long Kills;
        // task counters (TaskRequire 1 kills, 2 online minutes, 3 gold, 4 exp) of the day and of the week
        public Dictionary<int, long> DayCount = new Dictionary<int, long>(), WeekCount = new Dictionary<int, long>();
        public int CountDay = -1, CountWeek = -1;
        public HashSet<int> TasksTaken = new HashSet<int>();
        public int TaskPoints;
        // the instance the role is in (0 = none), its line and the monsters there
        public int InstanceMap, InstanceLine;
        public List<SpawnRole> InstanceMobs = new List<SpawnRole>();
        public long Target;
        public int BossDay = -1, BossWeek = -1;
        public long BossWeekDmg;

        // a kill of the idle battle or an instance: the compendium, the killer rank, tasks and achievements count it
        public void CountKill(int monId)
        {
            Kills++;
            MonKills[monId.ToString()] = MonKills.TryGetValue(monId.ToString(), out int n) ? n + 1 : 1;
            Count(1, 1);
        }

        public void Count(int require, long amount)
        {
            if (CountDay != World.Today())
            {
                CountDay = World.Today();
                DayCount.Clear();
                TasksTaken.RemoveWhere(id => extendOfConfig.GetConfigById<PlanTable.Task>(id)?.TaskType == 1);
            }
            if (CountWeek != World.ThisWeek())
            {
                CountWeek = World.ThisWeek();
                WeekCount.Clear();
                TasksTaken.Clear();
            }
            DayCount[require] = (DayCount.TryGetValue(require, out long d) ? d : 0) + amount;
            WeekCount[require] = (WeekCount.TryGetValue(require, out long w) ? w : 0) + amount;
        }
    }
}
