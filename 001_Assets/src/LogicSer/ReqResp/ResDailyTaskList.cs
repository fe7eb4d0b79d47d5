/*
 * Response with two DailyTaskData lists and an Int32, WeekLeft, in that wire order. Serialize,
 * Deserialize and Detect all walk the fields as DailyTasks, WeeklyTasks, WeekLeft. Reordering
 * Serialize without also reordering Deserialize reads each value into the wrong field.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResDailyTaskList : ISerializable
    {
        public List<DailyTaskData> DailyTasks = new List<DailyTaskData>();
        public List<DailyTaskData> WeeklyTasks = new List<DailyTaskData>();
        public int WeekLeft;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(DailyTasks);
            writer.WriteStructList(WeeklyTasks);
            writer.WriteInt32(WeekLeft);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Each read replaces the list from the field initializer with a new list from the
            // reader.
            DailyTasks = reader.ReadStructList<DailyTaskData>();
            WeeklyTasks = reader.ReadStructList<DailyTaskData>();
            WeekLeft = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // Null and empty lists both set their flags; WeekLeft sets its flag at zero.
            writer.Detect(DailyTasks == null || DailyTasks.Count == 0);
            writer.Detect(WeeklyTasks == null || WeeklyTasks.Count == 0);
            writer.Detect(WeekLeft == 0);
        }
    }
}
