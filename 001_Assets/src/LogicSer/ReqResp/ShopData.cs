/*
 * Record with an Int32 Id and a ShopInfo string; ResShopData carries a list of these records.
 */
using Serializer;

namespace LogicSer
{
    public class ShopData : ISerializable
    {
        public int Id;
        public string ShopInfo;

        public void Serialize(BinaryWriter writer)
        {
            // Id is written before ShopInfo, and Deserialize reads them in the same order.
            writer.WriteInt32(Id);
            writer.WriteString(ShopInfo);
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            ShopInfo = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            // Flags are set for Id at zero and for ShopInfo as an exact empty string.
            writer.Detect(Id == 0);
            writer.Detect(ShopInfo == "");
        }
    }
}
