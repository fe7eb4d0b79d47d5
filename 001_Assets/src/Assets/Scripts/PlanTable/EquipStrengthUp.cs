/*
 * Serializable EquipStrengthUp row. Clone copies fields shallowly, so the NeedItem, FailLevel and
 * Success lists stay shared with the original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipStrengthUp : ConfigBase
	{
		public int Level;
		public List<string> NeedItem;
		public int FailedRate;
		public List<string> FailLevel;
		public List<string> Success;
		public int StrengthenGroup;
        public EquipStrengthUp Clone()
        {
            return this.MemberwiseClone() as EquipStrengthUp;
        }
    }
}
