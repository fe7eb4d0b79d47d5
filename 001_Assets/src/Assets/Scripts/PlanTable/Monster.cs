/*
 * Serializable Monster row. ConfigManager indexes these rows by Name, so GetMonsterByName returns
 * null for an unknown name and the later-enumerated row for a repeated one. Clone is shallow and
 * shares the Skill list.
 */
using System;
using System.Collections.Generic;

namespace PlanTable {
	/// <summary>
	/// 怪物配置
	/// </summary>
	[System.Serializable]
	public class Monster : ConfigBase
	{
		public string Name;
		public string MoSound;
		public string AtkSound;
		public string DcSound;
		public List<int> Skill;
		public int MonLevel;
		public int AtkNum;
		public int DmgDesc;
		public int AtkRange;
		public int Exp;
		public int Hp;
		public int AC;
		public int Dc;
		public int DcMax;
		public int Hit;
		public int AttackSpeed;
		public int resistance;
        public Monster Clone()
        {
            return this.MemberwiseClone() as Monster;
        }
    }
}
