/*
 * Serializable Element table row; Clone returns a shallow copy, so its Entry list is shared.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Element : ConfigBase
	{
		public int Type;
		public string Describe;
		public List<string> Entry;
		public string Color;
        public Element Clone()
        {
            return this.MemberwiseClone() as Element;
        }
    }
}
