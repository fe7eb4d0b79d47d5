/*
 * Serializable GameTown row with a Name, a lowercase level field and four bool flags; Clone copies
 * each field.
 */
namespace PlanTable {
	[System.Serializable]
	public class GameTown : ConfigBase
	{
		public string Name;
		public int level;
		public bool Storage;
		public bool CanStrength;
		public bool HasEquipRefine;
		public bool HasBook;
        public GameTown Clone()
        {
            return this.MemberwiseClone() as GameTown;
        }
    }
}
