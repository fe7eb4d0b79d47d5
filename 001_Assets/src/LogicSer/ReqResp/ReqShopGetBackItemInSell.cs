/*
 * Request holding a list of string uids, written and read as one string list.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ReqShopGetBackItemInSell : ISerializable
    {
        public List<string> Uid = new List<string>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringList(Uid);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Replaces the list created by the field initializer with the list that was read.
            Uid = reader.ReadStringList();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null list and an empty list both set the flag.
            writer.Detect(Uid == null || Uid.Count == 0);
        }
    }
}
