/*
 * Returns a list of GuildPerson entries, NewList, written and read with the struct-list calls.
 * Deserialize swaps in a fresh list, and Detect treats a null list as empty.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    public class ResGuildRequestOption : ISerializable
    {
        public List<GuildPerson> NewList = new List<GuildPerson>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(NewList);
        }

        public void Deserialize(BinaryReader reader)
        {
            NewList = reader.ReadStructList<GuildPerson>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(NewList == null || NewList.Count == 0);
        }
    }
}
