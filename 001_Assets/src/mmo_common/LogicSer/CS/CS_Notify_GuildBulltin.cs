/*
 * Guild bulletin notice carrying one Bulletin string. Serialize and Deserialize move only that
 * string, and Detect flags it when it equals the empty string.
 */
using Serializer;

namespace LogicSer
{
    //公会公告通知
    public class GuildBulletinNotify : ISerializable
    {
        public string Bulletin;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.Bulletin);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Bulletin = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Bulletin == "");
        }
    }
}
