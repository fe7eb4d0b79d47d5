/*
 * Achievement reward claim naming the entry by its Int32 GId. Serialize and Deserialize move only
 * that value, and Detect flags a GId of 0.
 */
using Serializer;

namespace LogicSer
{
    //领取成就奖励
    public class ReqTakeAchievementReward : ISerializable
    {
        public int GId;		//领取的ID

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.GId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.GId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.GId == 0);
        }
    }
}
