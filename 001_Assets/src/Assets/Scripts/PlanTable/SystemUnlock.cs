/*
 * Serializable SystemUnlock row with name, Content, OpenCross and UnlockDesc; Clone copies every
 * field.
 */
namespace PlanTable {
	[System.Serializable]
	public class SystemUnlock : ConfigBase
	{
		public string name;
		public string Content;
		public int OpenCross;
		public string UnlockDesc;
        public SystemUnlock Clone()
        {
            return this.MemberwiseClone() as SystemUnlock;
        }
    }
}
