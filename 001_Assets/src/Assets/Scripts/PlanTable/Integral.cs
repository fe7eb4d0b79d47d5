/*
 * Serializable Integral row with only the inherited Id; Clone copies it.
 */
namespace PlanTable {
	[System.Serializable]
	public class Integral : ConfigBase
	{
        public Integral Clone()
        {
            return this.MemberwiseClone() as Integral;
        }
    }
}
