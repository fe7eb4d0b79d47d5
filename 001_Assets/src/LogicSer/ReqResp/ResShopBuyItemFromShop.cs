/*
 * Response with no payload; the message type alone is sent, with empty serialization methods.
 */
using Serializer;

namespace LogicSer
{
    public class ResShopBuyItemFromShop : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }
}
