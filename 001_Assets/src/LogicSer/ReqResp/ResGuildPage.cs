/*
 * Returns a guild page: GuildName, a PersonList of GuildPerson, Owner, a 64-bit OwnerUserId, a
 * second GuildPerson list RequestList, Bulletin and a 32-bit GuildId. Both lists are written with
 * WriteStructList and read back as new lists. Serialize and Deserialize must keep the same
 * seven-field order. Detect sends seven flags in that order, counting a null list as empty.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    public class ResGuildPage : ISerializable
    {
        public string GuildName;
        public List<GuildPerson> PersonList = new List<GuildPerson>();
        public string Owner;
        public long OwnerUserId;
        public List<GuildPerson> RequestList = new List<GuildPerson>();
        public string Bulletin;
        public int GuildId;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(GuildName);
            writer.WriteStructList(PersonList);
            writer.WriteString(Owner);
            writer.WriteInt64(OwnerUserId);
            writer.WriteStructList(RequestList);
            writer.WriteString(Bulletin);
            writer.WriteInt32(GuildId);
        }

        public void Deserialize(BinaryReader reader)
        {
            GuildName = reader.ReadString();
            PersonList = reader.ReadStructList<GuildPerson>();
            Owner = reader.ReadString();
            OwnerUserId = reader.ReadInt64();
            // RequestList is read after OwnerUserId, matching where Serialize writes it, between
            // the owner id and the bulletin.
            RequestList = reader.ReadStructList<GuildPerson>();
            Bulletin = reader.ReadString();
            GuildId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(GuildName == "");
            writer.Detect(PersonList == null || PersonList.Count == 0);
            writer.Detect(Owner == "");
            writer.Detect(OwnerUserId == 0);
            writer.Detect(RequestList == null || RequestList.Count == 0);
            writer.Detect(Bulletin == "");
            writer.Detect(GuildId == 0);
        }
    }
}
