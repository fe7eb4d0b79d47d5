/*
 * Serializable GroceryStore row with City, GoodsInfo and Max; Clone copies all three fields.
 */
namespace PlanTable {
	[System.Serializable]
	public class GroceryStore : ConfigBase
	{
		public int City;
		public string GoodsInfo;
		public int Max;
        public GroceryStore Clone()
        {
            return this.MemberwiseClone() as GroceryStore;
        }
    }
}
