/*
 * Response with an Int32 SignDay and a list of Item; SignDay goes on the wire first, ahead of the
 * list.
 */
using Serializer;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResSignDay : ISerializable
    {
        public List<Item> List = new List<Item>();
        public int SignDay;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(SignDay);
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            SignDay = reader.ReadInt32();
            // The list is read after SignDay, matching Serialize.
            List = reader.ReadStructList<Item>();
        }

        public void Detect(BinaryWriter writer)
        {
            // Flags follow wire order: SignDay at zero, then a null or empty list.
            writer.Detect(SignDay == 0);
            writer.Detect(List == null || List.Count == 0);
        }
    }
}
