/*
 * Holds one ranking row: a 64-bit RoleId, Name, HeadImg, a 64-bit Val and a 64-bit Time, written
 * and read in that order. Detect sends one flag per field in the same order, each true at zero or
 * the empty string.
 */
using Serializer;

namespace LogicSer
{
    public class RankBean : ISerializable
    {
        public long RoleId;
        public string Name;
        public string HeadImg;
        public long Val;
        public long Time;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(RoleId);
            writer.WriteString(Name);
            writer.WriteString(HeadImg);
            writer.WriteInt64(Val);
            writer.WriteInt64(Time);
        }

        public void Deserialize(BinaryReader reader)
        {
            RoleId = reader.ReadInt64();
            Name = reader.ReadString();
            HeadImg = reader.ReadString();
            Val = reader.ReadInt64();
            Time = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(RoleId == 0);
            writer.Detect(Name == "");
            writer.Detect(HeadImg == "");
            writer.Detect(Val == 0);
            writer.Detect(Time == 0);
        }
    }
}
