/*
 * Returns a list of GuildBaseInfo entries and a 32-bit Max, list first. The list goes out through
 * WriteStructList and comes back as a new list from ReadStructList, then Max is read. Detect
 * counts a null list as empty and flags a zero Max.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    public class ResGuildList : ISerializable
    {
        public List<GuildBaseInfo> List = new List<GuildBaseInfo>();
        public int Max;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
            writer.WriteInt32(Max);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<GuildBaseInfo>();
            Max = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
            writer.Detect(Max == 0);
        }
    }
}
