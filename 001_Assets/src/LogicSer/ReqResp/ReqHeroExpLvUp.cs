/*
 * Sends one 32-bit count, UseCount, written and read as an Int32; Detect's only flag is true when
 * the count is zero.
 */
using Serializer;


namespace LogicSer
{
    public class ReqHeroExpLvUp : ISerializable
    {
        public int UseCount;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(UseCount);
        }

        public void Deserialize(BinaryReader reader)
        {
            UseCount = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(UseCount == 0);
        }
    }
}
