/*
 * Wraps a list of Item entries, written and read with the struct-list calls. Deserialize replaces
 * the list, and Detect counts a null list as empty.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    public class Package : ISerializable
    {
        //物品
        public List<Item> Items = new List<Item>();//背包：Net.Item
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(Items);
        }

        public void Deserialize(BinaryReader reader)
        {
            Items = reader.ReadStructList<Item>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Items == null || Items.Count == 0);
        }
    }
}
