/*
 * Serializable WorldBossWeekReward row with RankMin, RankMax and a Reward list, which Clone's
 * shallow copy shares.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class WorldBossWeekReward : ConfigBase
	{
		public int RankMin;
		public int RankMax;
		public List<string> Reward;
        public WorldBossWeekReward Clone()
        {
            return this.MemberwiseClone() as WorldBossWeekReward;
        }
    }
}
