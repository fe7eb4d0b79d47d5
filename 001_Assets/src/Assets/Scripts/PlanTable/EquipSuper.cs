/*
 * Serializable EquipSuper row; Clone is shallow, sharing the AttributeWeight list with the
 * original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class EquipSuper : ConfigBase
	{
		public List<string> AttributeWeight;
        public EquipSuper Clone()
        {
            return this.MemberwiseClone() as EquipSuper;
        }
    }
}
