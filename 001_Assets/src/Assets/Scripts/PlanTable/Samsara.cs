/*
 * Serializable row whose class name Saṃsāra, diacritics included, is the key ConfigManager's
 * generic lookups use.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Saṃsāra : ConfigBase
	{
		public long NeedGold;
		public string Item;
		public List<string> RewardAttribute;
        public Saṃsāra Clone()
        {
            return this.MemberwiseClone() as Saṃsāra;
        }
    }
}
