/*
 * Response with a single Int32, Max, written and read as one value.
 */
using Serializer;

namespace LogicSer
{
    public class ResShopBuyTreadPointLevel : ISerializable
    {
        public int Max;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Max);
        }

        public void Deserialize(BinaryReader reader)
        {
            Max = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // The flag is true when Max is zero.
            writer.Detect(Max == 0);
        }
    }
}
