/*
 * Serializable Lottery row with Group and Item; Clone copies both fields.
 */
namespace PlanTable {
	[System.Serializable]
	public class Lottery : ConfigBase
	{
		public int Group;
		public string Item;
        public Lottery Clone()
        {
            return this.MemberwiseClone() as Lottery;
        }
    }
}
