/*
 * Serializable EquipShow row holding seven reward string lists, LevelNeed and EquipNeeds. Clone is
 * shallow: editing a list of the copy also changes the original's list.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipShow : ConfigBase
	{
		public List<string> Reward;
		public List<string> Reward0;
		public List<string> Reward1;
		public List<string> Reward2;
		public List<string> Reward3;
		public List<string> Reward4;
		public List<string> Reward5;
		public int LevelNeed;
		public List<string> EquipNeeds;
        public EquipShow Clone()
        {
            return this.MemberwiseClone() as EquipShow;
        }
    }
}
