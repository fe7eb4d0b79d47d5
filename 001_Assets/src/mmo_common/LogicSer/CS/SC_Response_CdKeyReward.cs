/*
 * CD-key redemption response returning the granted Items as a struct list. Deserialize replaces
 * List with the reader's list, and Detect flags a null or empty list.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //兑换cdkey
    public class ResCdKeyReward : ISerializable
    {
        public List<Item> List = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(this.List);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.List = reader.ReadStructList<Item>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.List == null || this.List.Count == 0);
        }
    }
}
