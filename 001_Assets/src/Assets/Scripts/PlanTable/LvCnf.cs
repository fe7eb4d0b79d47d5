namespace PlanTable {
	/// <summary>
	/// LvCnf row, found through its class name; upNeed is long so large experience totals fit.
	/// </summary>
	[System.Serializable]
	public class LvCnf : ConfigBase
	{
		/// <summary>
		/// 升级需要经验
		/// </summary>
		public long upNeed;
		/// <summary>
		/// 生命值上限
		/// </summary>
		public int Hp;
		/// <summary>
		/// 蓝量上限
		/// </summary>
		public int Mp;
		/// <summary>
		/// 攻击下限
		/// </summary>
		public int MinAtk;
		/// <summary>
		/// 攻击上限
		/// </summary>
		public int MaxAtk;
		/// <summary>
		/// 魔法下限
		/// </summary>
		public int MinMtk;
		/// <summary>
		/// 魔法上限
		/// </summary>
		public int MaxMtk;
		/// <summary>
		/// 道术下限
		/// </summary>
		public int MinDtk;
		/// <summary>
		/// 道术上限
		/// </summary>
		public int MaxDtk;
		/// <summary>
		/// 防御下限
		/// </summary>
		public int MinDef;
		/// <summary>
		/// 防御上限
		/// </summary>
		public int MaxDef;
		/// <summary>
		/// 魔防下限
		/// </summary>
		public int MinMdef;
		/// <summary>
		/// 魔防上限
		/// </summary>
		public int MaxMdef;
		/// <summary>
		/// 命中
		/// </summary>
		public int Hit;
        /// <summary>
        /// Every field is a value type, so this copy is fully independent of the cached row.
        /// </summary>
        public LvCnf Clone()
        {
            return this.MemberwiseClone() as LvCnf;
        }
    }
}
