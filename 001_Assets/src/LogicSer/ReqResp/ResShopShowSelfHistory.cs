/*
 * Response with one list of SellBean entries, written and read as a single struct list.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResShopShowSelfHistory : ISerializable
    {
        public List<SellBean> List = new List<SellBean>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Replaces the list from the field initializer with the list that was read.
            List = reader.ReadStructList<SellBean>();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null or empty list sets the flag.
            writer.Detect(List == null || List.Count == 0);
        }
    }
}
