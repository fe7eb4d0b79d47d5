/*
 * Task reward claim carrying the config id and then the task type, both Int32, read back in that
 * order.
 */
using Serializer;

namespace LogicSer
{
    //领取任务奖励
    public class ReqTakeDailyTaskReward : ISerializable
    {
        public int CnfId;		//领取的ID
        public int TypeOfTask;		//1表示是日常任务,2表示是活跃度任务

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.CnfId);
            writer.WriteInt32(this.TypeOfTask);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.CnfId = reader.ReadInt32();
            this.TypeOfTask = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.CnfId == 0);
            // A TypeOfTask of 0 is neither of the two listed types and is the value that raises
            // this flag.
            writer.Detect(this.TypeOfTask == 0);
        }
    }
}
