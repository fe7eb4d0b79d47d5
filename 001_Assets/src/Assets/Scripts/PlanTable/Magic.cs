/*
 * Serializable Magic skill row. ConfigManager indexes these rows by MagName, so GetSkillByName
 * needs that exact string, and a repeated MagName keeps the row enumerated last. Clone is shallow,
 * so the BuffInfo list is shared with the original.
 */
using System.Collections.Generic;

namespace PlanTable {
	[System.Serializable]
	public class Magic : ConfigBase
	{
		public string MagName;
		public int SkillType;
		public string Sound;
		public int WorldRange;
		public int CastRange;
		public bool TargetType;
		public int DmgRage;
		public int AtkNum;
		public int EffectType;
		public string EffectTypeVal;
		public int CostMp;
		public int Power;
		public int FixPower;
		public int DecRate;
		public string LvTrain;
		public int Delay;
		public List<string> BuffInfo;
		public string Atfirst;
		public string CastRangeEffect;
		public string FlyEffect;
		public string HitEffect;
		public string Info;
        public Magic Clone()
        {
            return this.MemberwiseClone() as Magic;
        }
    }
}
