/*
 * Request carrying a single string, SellUid, which is written and read as one string field.
 */
using Serializer;

namespace LogicSer
{
    public class ReqShopBuyItemFromShop : ISerializable
    {
        public string SellUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(SellUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            SellUid = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            // The flag is true only when SellUid equals the empty string.
            writer.Detect(SellUid == "");
        }
    }
}
