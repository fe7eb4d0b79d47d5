/*
 * Charge token response carrying one ExInfo string, sent and read on its own. Detect flags it when
 * it equals the empty string.
 */
using Serializer;

namespace LogicSer
{
    //获取充值钥匙
    public class ResChargeToken : ISerializable
    {
        public string ExInfo;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.ExInfo);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.ExInfo = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.ExInfo == "");
        }
    }
}
