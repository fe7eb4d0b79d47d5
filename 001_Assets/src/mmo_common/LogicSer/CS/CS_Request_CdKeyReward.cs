/*
 * CD-key redemption request carrying only the Key string. Detect raises its single flag when Key
 * equals the empty string.
 */
using Serializer;

namespace LogicSer
{
    //兑换cdkey
    public class ReqCdKeyReward : ISerializable
    {
        public string Key;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.Key);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Key = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Key == "");
        }
    }
}
