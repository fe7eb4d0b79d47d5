/*
 * Serializable WorldBossDamageReward row with an int Damage, a Reward list and a Drop string;
 * Clone shares Reward.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class WorldBossDamageReward : ConfigBase
	{
		public int Damage;
		public List<string> Reward;
		public string Drop;
        public WorldBossDamageReward Clone()
        {
            return this.MemberwiseClone() as WorldBossDamageReward;
        }
    }
}
