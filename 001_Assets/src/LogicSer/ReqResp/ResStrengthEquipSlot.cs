/*
 * Response with a level and an EquipIndex, written as the Int32 first and the enum second.
 */
using Serializer;
using System;

namespace LogicSer
{
    public class ResStrengthEquipSlot : ISerializable
    {
        public int CurLevel;

        public EquipIndex Index;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(CurLevel);
            writer.WriteEnum(Index);
        }

        public void Deserialize(BinaryReader reader)
        {
            CurLevel = reader.ReadInt32();
            // The enum is read after the level, mirroring Serialize.
            Index = reader.ReadEnum<EquipIndex>();
        }

        public void Detect(BinaryWriter writer)
        {
            // Flags are set for CurLevel at zero and for Index at EquipIndex.NoneEquip, in wire
            // order.
            writer.Detect(CurLevel == 0);
            writer.Detect(Index == EquipIndex.NoneEquip);
        }
    }
}
