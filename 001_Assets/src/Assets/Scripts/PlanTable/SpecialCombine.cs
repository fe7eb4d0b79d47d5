/*
 * Serializable SpecialCombine row with a Deduct list and an integer Reward; Clone shares Deduct.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class SpecialCombine : ConfigBase
	{
		public List<string> Deduct;
		public int Reward;
        public SpecialCombine Clone()
        {
            return this.MemberwiseClone() as SpecialCombine;
        }
    }
}
