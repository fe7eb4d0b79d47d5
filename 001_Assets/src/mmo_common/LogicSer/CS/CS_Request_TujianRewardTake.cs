/*
 * Reward claim naming the monster by its MonName string. Serialize and Deserialize move only that
 * string, and Detect flags it when empty.
 */
using Serializer;

namespace LogicSer
{
    //图鉴奖励获取
    public class ReqTujianRewardTake : ISerializable
    {
        public string MonName;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.MonName);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.MonName = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.MonName == "");
        }
    }
}
