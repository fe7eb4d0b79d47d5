/*
 * Serializable EquipSlotStrength row with a long NeedGold. Clone is a shallow copy that shares
 * RewardAttribute with the original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipSlotStrength : ConfigBase
	{
		public long NeedGold;
		public string Item;
		public int Attribute;
		public List<string> RewardAttribute;
        public EquipSlotStrength Clone()
        {
            return this.MemberwiseClone() as EquipSlotStrength;
        }
    }
}
