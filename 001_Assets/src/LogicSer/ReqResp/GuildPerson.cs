/*
 * Describes one guild member for the wire: name, role id, level, online state, head image, last
 * online time and TypeOfPerson. The seven fields are written and read in one fixed order. Detect
 * sends a flag per field in that same order, each true at the field's empty string, zero, false or
 * Member value.
 */
using Serializer;

namespace LogicSer
{
    public class GuildPerson : ISerializable
    {
        public string Name;
        public long RoleId;
        public int Level;
        public bool Online;
        public string HeadImg;
        public long LastOnlineTime;
        public GuildPersonType TypeOfPerson;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Name);
            writer.WriteInt64(RoleId);
            writer.WriteInt32(Level);
            writer.WriteBool(Online);
            writer.WriteString(HeadImg);
            writer.WriteInt64(LastOnlineTime);
            writer.WriteEnum(TypeOfPerson);
        }

        public void Deserialize(BinaryReader reader)
        {
            Name = reader.ReadString();
            RoleId = reader.ReadInt64();
            Level = reader.ReadInt32();
            Online = reader.ReadBool();
            HeadImg = reader.ReadString();
            LastOnlineTime = reader.ReadInt64();
            TypeOfPerson = reader.ReadEnum<GuildPersonType>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Name == "");
            writer.Detect(RoleId == 0);
            writer.Detect(Level == 0);
            writer.Detect(Online == false);
            writer.Detect(HeadImg == "");
            writer.Detect(LastOnlineTime == 0);
            // The rank counts as unset when it equals Member, not when it holds some other value.
            writer.Detect(TypeOfPerson == GuildPersonType.Member);
        }
    }
}
