/*
 * Serializable Reincarnation row with level fields, a long ReLevelExp and a Need list that Clone's
 * shallow copy shares.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Reincarnation : ConfigBase
	{
		public int Number;
		public int ReLevel;
		public int LevelNeed;
		public List<string> Need;
		public int LevelMax;
		public long ReLevelExp;
		public string ReLevelNeed;
        public Reincarnation Clone()
        {
            return this.MemberwiseClone() as Reincarnation;
        }
    }
}
