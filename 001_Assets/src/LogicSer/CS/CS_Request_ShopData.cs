/*
 * Shop data request keyed by an Int32 TownId. Serialize and Deserialize move just that value, and
 * Detect flags a TownId of 0.
 */
using Serializer;

namespace LogicSer
{
    //商城数据
    public class ReqShopData : ISerializable
    {
        public int TownId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.TownId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.TownId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.TownId == 0);
        }
    }
}
