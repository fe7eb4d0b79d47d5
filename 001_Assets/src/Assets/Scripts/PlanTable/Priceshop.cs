/*
 * Serializable Priceshop row of GoodsInfo, Price and Max; Clone copies all three fields.
 */
namespace PlanTable {
	[System.Serializable]
	public class Priceshop : ConfigBase
	{
		public string GoodsInfo;
		public int Price;
		public int Max;
        public Priceshop Clone()
        {
            return this.MemberwiseClone() as Priceshop;
        }
    }
}
