/*
 * Serializable Item table row. ConfigManager indexes these rows by Name at startup, so
 * GetItemByName returns the row enumerated last for a repeated Name and null for an unknown one.
 * Clone is shallow and shares the Amplification and Attribute lists.
 */
using System.Collections.Generic;

namespace PlanTable {
	/// <summary>
	/// 道具配置
	/// </summary>
	[System.Serializable]
	public class Item : ConfigBase
	{
		public string Name;
		public int StdMode;
		public string Shape;
		public bool Shop;
		public string Looks;
		public List<string> Amplification;
		public List<string> Attribute;
		public string BuffInfo;
		public int ShopMinPrice;
		public int Star;
		public string Desc;
		public int DurMax;
		public int Ac;
		public int Ac2;
		public int Dc;
		public int Dc2;
		public int NeedLevel;
		public int Price;
		public int Hp;
		public int Mp;
		public int LevelNeed;
		public int Element;
        public Item Clone()
        {
            return this.MemberwiseClone() as Item;
        }
    }
}
