/*
 * Serializable Global row; ConfigManager.GetGlobalData reads the one stored under key 1. Clone is
 * shallow, so both reward lists stay shared.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Global : ConfigBase
	{
		public string RefineNeed;
		public int TouXiangId;
		public List<string> AreaSucceedReward;
		public List<string> AreaFailReward;
		public int EquipSlotMaterial;
		public string LotterGoodNeed;
		public string LotterNeed;
        public Global Clone()
        {
            return this.MemberwiseClone() as Global;
        }
    }
}
