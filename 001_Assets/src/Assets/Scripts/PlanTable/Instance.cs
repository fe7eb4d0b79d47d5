/*
 * Serializable Instance table row; ConfigManager's generic lookups find its table under the class
 * name Instance. Clone is shallow, so the EnterNeed, EnterClock and BossList lists remain shared
 * with the original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Instance : ConfigBase
	{
		public string Name;
		public int Kind;
		public int GuildKind;
		public List<string> EnterNeed;
		public List<string> EnterClock;
		public int EnterTimeLimit;
		public bool Save;
		public int MapDmgDesc;
		public int MaxMon;
		public int MapMaxCnt;
		public int EnterMinLv;
		public int EneedMinLv;
		public int PkPointPer;
		public int PkDrop;
		public string PkMustDrop;
		public bool PkPunish;
		public bool PK;
		public List<string> BossList;
		public string Shows;
        public Instance Clone()
        {
            return this.MemberwiseClone() as Instance;
        }
    }
}
