/*
 * Serializable Question row pairing a QuestionLine string with an Answer string.
 */
namespace PlanTable {
	[System.Serializable]
	public class Question : ConfigBase
	{
		public string QuestionLine;
		public string Answer;
        public Question Clone()
        {
            return this.MemberwiseClone() as Question;
        }
    }
}
