/*
 * Serializable per-level row; ConfigManager groups these rows by SkillId and picks one by
 * SkillLevel. Clone shares both string lists.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class MagicLevelUp : ConfigBase
	{
		public int SkillId;
		public int SkillLevel;
		public List<string> LevelUpNeed;
		public int LevelUpDmg;
		public List<string> LevelUpBuff;
		public int BuffTimeAdd;
        public MagicLevelUp Clone()
        {
            return this.MemberwiseClone() as MagicLevelUp;
        }
    }
}
