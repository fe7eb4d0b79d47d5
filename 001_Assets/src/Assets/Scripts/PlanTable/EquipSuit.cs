/*
 * Serializable EquipSuit row with Group and three reward lists; Clone is shallow and shares those
 * lists.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipSuit : ConfigBase
	{
		public int Group;
		public List<string> Reward0;
		public List<string> Reward1;
		public List<string> Reward2;
        public EquipSuit Clone()
        {
            return this.MemberwiseClone() as EquipSuit;
        }
    }
}
