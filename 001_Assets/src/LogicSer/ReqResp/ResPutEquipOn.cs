/*
 * Response with two structs, an EquipCollection and then an Attribute, written and read in that
 * order.
 */
using Serializer;
using System;

namespace LogicSer
{
    public class ResPutEquipOn : ISerializable
    {
        public EquipCollection NewCnf;
        public Attribute TotalAttribute;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(NewCnf);
            writer.WriteStruct(TotalAttribute);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Each ReadStruct call is typed for its field, so swapping these lines would decode
            // each payload as the other type.
            NewCnf = reader.ReadStruct<EquipCollection>();
            TotalAttribute = reader.ReadStruct<Attribute>();
        }

        public void Detect(BinaryWriter writer)
        {
            // Each flag is true when its struct field is null; the order matches Serialize.
            writer.Detect(NewCnf == null);
            writer.Detect(TotalAttribute == null);
        }
    }
}
