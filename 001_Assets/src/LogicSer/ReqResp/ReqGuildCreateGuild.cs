/*
 * Carries one string, GuildName, that Serialize writes and Deserialize reads back in the same
 * single slot; Detect flags an empty name.
 */
using Serializer;
namespace LogicSer
{
    public class ReqGuildCreateGuild : ISerializable
    {
        public string GuildName;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(GuildName);
        }

        public void Deserialize(BinaryReader reader)
        {
            GuildName = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(GuildName == "");
        }
    }
}
