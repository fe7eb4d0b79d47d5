/*
 * Response with an Int32-keyed map of EquipCollection entries and one Attribute total, written map
 * first and struct second.
 */
using Serializer;
using System;
using System.Collections.Generic;

namespace LogicSer
{
    public class ResEquipCollectionInfo : ISerializable
    {
        public Dictionary<int, EquipCollection> CollectionInfo = new Dictionary<int, EquipCollection>();
        public Attribute TotalAttribute;

        public void Serialize(BinaryWriter writer)
        {
            // WriteInt32Struct pairs with ReadInt32Struct for this Int32-keyed map, and both must
            // stay ahead of the Attribute.
            writer.WriteInt32Struct(CollectionInfo);
            writer.WriteStruct(TotalAttribute);
        }

        public void Deserialize(BinaryReader reader)
        {
            CollectionInfo = reader.ReadInt32Struct<EquipCollection>();
            TotalAttribute = reader.ReadStruct<Attribute>();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null or empty map sets the first flag; a null TotalAttribute sets the second.
            writer.Detect(CollectionInfo == null || CollectionInfo.Count == 0);
            writer.Detect(TotalAttribute == null);
        }
    }
}
