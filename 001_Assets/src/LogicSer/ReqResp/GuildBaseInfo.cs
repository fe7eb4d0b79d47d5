/*
 * Holds one guild's summary: name, member count, owner and entry level. Serialize and Deserialize
 * walk the four fields in the same order, so any added field must go at the same place in both.
 * Detect passes one flag per field in that order, each true at the empty string or zero.
 */
using Serializer;

namespace LogicSer
{
    public class GuildBaseInfo : ISerializable
    {
        public string GuildName;
        public int NumOfPerson;
        public string Owner;
        public int LevelEnter;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(GuildName);
            writer.WriteInt32(NumOfPerson);
            writer.WriteString(Owner);
            writer.WriteInt32(LevelEnter);
        }

        public void Deserialize(BinaryReader reader)
        {
            GuildName = reader.ReadString();
            NumOfPerson = reader.ReadInt32();
            Owner = reader.ReadString();
            LevelEnter = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(GuildName == "");
            writer.Detect(NumOfPerson == 0);
            writer.Detect(Owner == "");
            writer.Detect(LevelEnter == 0);
        }
    }
}
