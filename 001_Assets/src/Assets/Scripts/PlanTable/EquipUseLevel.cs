/*
 * Serializable EquipUseLevel row; Clone's shallow copy keeps the same Attribute list as the
 * original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipUseLevel : ConfigBase
	{
		public List<string> Attribute;
		public int Exp;
        public EquipUseLevel Clone()
        {
            return this.MemberwiseClone() as EquipUseLevel;
        }
    }
}
