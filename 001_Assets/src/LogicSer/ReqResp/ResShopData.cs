/*
 * Response with a list of ShopData records, written and read as one struct list; each ShopData
 * element carries an Id and a ShopInfo string.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResShopData : ISerializable
    {
        public List<ShopData> List = new List<ShopData>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<ShopData>();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null or empty list sets the flag.
            writer.Detect(List == null || List.Count == 0);
        }
    }
}
