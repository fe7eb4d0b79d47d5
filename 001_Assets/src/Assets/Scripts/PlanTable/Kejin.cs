/*
 * Serializable Kejin row with Spend, Mail, Describe and a Reward list; Clone's shallow copy shares
 * the Reward list.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Kejin : ConfigBase
	{
		public int Spend;
		public string Mail;
		public string Describe;
		public List<string> Reward;
        public Kejin Clone()
        {
            return this.MemberwiseClone() as Kejin;
        }
    }
}
