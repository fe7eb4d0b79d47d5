/*
 * Daily task list request with no fields; all three methods are empty, so nothing is written or
 * read.
 */
using Serializer;

namespace LogicSer
{
    //获取日常任务
    public class ReqDailyTaskList : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }
}
