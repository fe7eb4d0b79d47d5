/*
 * Serializable EquipSuperBuff row with Name, Type, Describe, Odds and an Entry list; Clone shares
 * Entry through a shallow copy.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipSuperBuff : ConfigBase
	{
		public string Name;
		public int Type;
		public string Describe;
		public int Odds;
		public List<string> Entry;
        public EquipSuperBuff Clone()
        {
            return this.MemberwiseClone() as EquipSuperBuff;
        }
    }
}
