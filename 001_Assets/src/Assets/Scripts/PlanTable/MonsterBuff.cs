/*
 * Serializable MonsterBuff row with Type, Describe and Entry; Clone shares Entry through a shallow
 * copy.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class MonsterBuff : ConfigBase
	{
		public int Type;
		public string Describe;
		public List<string> Entry;
        public MonsterBuff Clone()
        {
            return this.MemberwiseClone() as MonsterBuff;
        }
    }
}
