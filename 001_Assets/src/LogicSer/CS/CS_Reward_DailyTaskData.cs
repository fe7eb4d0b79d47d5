/*
 * Daily task entry holding an Int32 config id, an Int64 count and a taken flag, written and read
 * in that order.
 */
using Serializer;

namespace LogicSer
{
    //日常任务
    public class DailyTaskData : ISerializable
    {
        public int CnfId;		//活动ID
        public long Cnt;     //次数
        public bool Take;       //是否领取

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.CnfId);
            writer.WriteInt64(this.Cnt);
            writer.WriteBool(this.Take);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.CnfId = reader.ReadInt32();
            this.Cnt = reader.ReadInt64();
            this.Take = reader.ReadBool();
        }

        /// <summary>
        /// Each flag is true at its field's default: CnfId 0, Cnt 0 or Take false. An untouched
        /// entry therefore raises all three.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.CnfId == 0);
            writer.Detect(this.Cnt == 0);
            writer.Detect(this.Take == false);
        }
    }
}
