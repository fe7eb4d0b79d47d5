/*
 * Serializable Make row with an integer ElementCount list and string lists; Clone is shallow,
 * sharing every list.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Make : ConfigBase
	{
		public string Quality;
		public List<int> ElementCount;
		public int AtkAddtion;
		public List<string> Kind;
		public List<string> Weights;
        public Make Clone()
        {
            return this.MemberwiseClone() as Make;
        }
    }
}
