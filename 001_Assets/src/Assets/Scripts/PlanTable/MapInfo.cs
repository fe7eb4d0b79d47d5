/*
 * Serializable MapInfo row with a map name, four string lists and several integer settings. Clone
 * is a shallow copy, so FirstBlood, MonList, EliteList and BossList are shared with the original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class MapInfo : ConfigBase
	{
		public string MapName;
		public List<string> FirstBlood;
		public List<string> MonList;
		public List<string> EliteList;
		public List<string> BossList;
		public string Audio;
		public int GoldPerMin;
		public int PerExp;
		public int PerGamePoint;
		public int SpawnCnt;
		public int MaxMonCnt;
		public int BossNeedTime;
		public int SuperNeedCnt;
		public int BOSSNeedCnt;
		public string Mapdescribe;
        public MapInfo Clone()
        {
            return this.MemberwiseClone() as MapInfo;
        }
    }
}
