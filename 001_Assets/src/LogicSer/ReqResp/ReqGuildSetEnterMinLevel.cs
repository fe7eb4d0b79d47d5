/*
 * Sends one 32-bit Level, written and read as an Int32; Detect's only flag is true when the level
 * is zero.
 */
using Serializer;

namespace LogicSer
{
    public class ReqGuildSetEnterMinLevel : ISerializable
    {
        public int Level;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Level);
        }

        public void Deserialize(BinaryReader reader)
        {
            Level = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Level == 0);
        }
    }
}
