/*
 * Serializable Endless table row. Clone makes a shallow MemberwiseClone, so the MonSkill and
 * RewardItem lists stay shared with the original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Endless : ConfigBase
	{
		public string Name;
		public string MonName;
		public int Hp;
		public int MonAtak;
		public int MonDef;
		public List<int> MonSkill;
		public int MonDmgDesc;
		public int MonSpeed;
		public List<string> RewardItem;
        public Endless Clone()
        {
            return this.MemberwiseClone() as Endless;
        }
    }
}
