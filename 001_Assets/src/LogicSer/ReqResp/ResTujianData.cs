/*
 * Response with two string-to-Int32 maps, KillMap and then TakeList, both using the same map
 * writer and reader.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResTujianData : ISerializable
    {
        public Dictionary<string, int> KillMap = new Dictionary<string, int>();
        public Dictionary<string, int> TakeList = new Dictionary<string, int>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringInt32(KillMap);
            writer.WriteStringInt32(TakeList);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Both reads have the same type, so swapping them would raise no error and would
            // silently put each map into the other field.
            KillMap = reader.ReadStringInt32();
            TakeList = reader.ReadStringInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null or empty map sets the flag for that map, KillMap first and then TakeList.
            writer.Detect(KillMap == null || KillMap.Count == 0);
            writer.Detect(TakeList == null || TakeList.Count == 0);
        }
    }
}
