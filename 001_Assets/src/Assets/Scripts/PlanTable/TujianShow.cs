/*
 * Serializable TujianShow row with display fields and Reward and RewardAttribute lists; Clone is
 * shallow, so both lists stay shared.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class TujianShow : ConfigBase
	{
		public string MonName;
		public string Img;
		public int Needlevel;
		public string ShowName;
		public int RewardNeed;
		public List<string> Reward;
		public List<string> RewardAttribute;
        public TujianShow Clone()
        {
            return this.MemberwiseClone() as TujianShow;
        }
    }
}
