/*
 * Serializable Sevenday row with one Reward list, which Clone's shallow copy shares.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Sevenday : ConfigBase
	{
		public List<string> Reward;
        public Sevenday Clone()
        {
            return this.MemberwiseClone() as Sevenday;
        }
    }
}
