/*
 * Seven-day login reward claim naming the Day as an Int32. Serialize and Deserialize move just
 * that value, and Detect flags a Day of 0.
 */
using Serializer;

namespace LogicSer
{
    //领取七天登陆的奖励
    public class ReqSevenDayRewardTake : ISerializable
    {
        public int Day;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.Day);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Day = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Day == 0);
        }
    }
}
