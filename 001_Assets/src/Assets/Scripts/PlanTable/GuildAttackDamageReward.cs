/*
 * Serializable GuildAttackDamageReward row with a long Damage and two reward lists that Clone's
 * shallow copy shares.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class GuildAttackDamageReward : ConfigBase
	{
		public long Damage;
		public List<string> RewardMem;
		public List<string> RewardMaster;
        public GuildAttackDamageReward Clone()
        {
            return this.MemberwiseClone() as GuildAttackDamageReward;
        }
    }
}
