/*
 * Returns one 32-bit GuildId, written and read as an Int32; Detect's only flag is true when the id
 * is zero.
 */
using Serializer;
namespace LogicSer
{
    public class ResGuildCreateGuild : ISerializable
    {
        public int GuildId;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(GuildId);
        }

        public void Deserialize(BinaryReader reader)
        {
            GuildId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(GuildId == 0);
        }
    }
}
