/*
 * Pairs a 32-bit ItemId with a 64-bit Count, written as Int32 then Int64 and read back in that
 * order. Detect flags each of them when it is zero.
 */
using Serializer;

namespace LogicSer
{
    public class SimpleItem : ISerializable
    {
        public int ItemId;
        public long Count;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(ItemId);
            writer.WriteInt64(Count);
        }

        public void Deserialize(BinaryReader reader)
        {
            ItemId = reader.ReadInt32();
            Count = reader.ReadInt64();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(ItemId == 0);
            writer.Detect(Count == 0);
        }
    }
}
