/*
 * Carries a member's 64-bit PersonUid and a GuildPersonType value Tp. Serialize writes the id
 * first, then the enum, and Deserialize reads them back in that order.
 */
using Serializer;
namespace LogicSer
{
    public class ReqGuildSetOfficer : ISerializable
    {
        public long PersonUid;
        public GuildPersonType Tp;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(PersonUid);
            writer.WriteEnum(Tp);
        }

        public void Deserialize(BinaryReader reader)
        {
            PersonUid = reader.ReadInt64();
            Tp = reader.ReadEnum<GuildPersonType>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(PersonUid == 0);
            // Tp is flagged when it equals Member.
            writer.Detect(Tp == GuildPersonType.Member);
        }
    }
}
