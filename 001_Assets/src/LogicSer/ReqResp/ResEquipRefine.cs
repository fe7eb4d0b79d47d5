/*
 * Response with a current level and an Attribute, sent as an Int32 and then a struct.
 */
using Serializer;
using System;

namespace LogicSer
{
    public class ResEquipRefine : ISerializable
    {
        public int CurLv;

        public Attribute StarAttribute;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(CurLv);
            writer.WriteStruct(StarAttribute);
        }

        public void Deserialize(BinaryReader reader)
        {
            // The read order mirrors Serialize: CurLv comes before StarAttribute.
            CurLv = reader.ReadInt32();
            StarAttribute = reader.ReadStruct<Attribute>();
        }

        public void Detect(BinaryWriter writer)
        {
            // Flags are set for CurLv at zero and for a null StarAttribute.
            writer.Detect(CurLv == 0);
            writer.Detect(StarAttribute == null);
        }
    }
}
