/*
 * Response with a success bool and a list of Item, sent as the bool first and then the list.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResTakePartEquipRefine : ISerializable
    {
        public List<Item> List = new List<Item>();
        public bool Succeed;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            Succeed = reader.ReadBool();
            // The list is read after the bool, mirroring Serialize.
            List = reader.ReadStructList<Item>();
        }

        public void Detect(BinaryWriter writer)
        {
            // A false Succeed and a null or empty list set the flags, in wire order.
            writer.Detect(Succeed == false);
            writer.Detect(List == null || List.Count == 0);
        }
    }
}
