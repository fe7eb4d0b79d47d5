/*
 * Response with a list of Item and an Int32 named Long; the list goes on the wire before Long.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResOfflineReward : ISerializable
    {
        public int Long;
        public List<Item> List = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
            writer.WriteInt32(Long);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Must match Serialize: the list is read first, then the Int32.
            List = reader.ReadStructList<Item>();
            Long = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // Flags follow wire order: a null or empty list first, then Long at zero.
            writer.Detect(List == null || List.Count == 0);
            writer.Detect(Long == 0);
        }
    }
}
