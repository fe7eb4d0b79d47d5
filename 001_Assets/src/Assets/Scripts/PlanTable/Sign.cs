/*
 * Serializable Sign row holding one Reward string; Clone copies it.
 */
namespace PlanTable {
	[System.Serializable]
	public class Sign : ConfigBase
	{
		public string Reward;
        public Sign Clone()
        {
            return this.MemberwiseClone() as Sign;
        }
    }
}
