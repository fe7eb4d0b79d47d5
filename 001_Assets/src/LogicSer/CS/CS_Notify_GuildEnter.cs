/*
 * Notifies a successful guild join with the guild name and id. Deserialize reads them in the order
 * Serialize writes them, and Detect flags each field still at its empty or zero default.
 */
using Serializer;

namespace LogicSer
{
    //加入公会成功
    public class GuildEnterNotify : ISerializable
    {
        public string GuildName;
        public int GuildId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.GuildName);
            writer.WriteInt32(this.GuildId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.GuildName = reader.ReadString();
            this.GuildId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.GuildName == "");
            writer.Detect(this.GuildId == 0);
        }
    }
}
