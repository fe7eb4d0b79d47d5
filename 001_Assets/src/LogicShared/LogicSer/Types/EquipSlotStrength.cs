/*
 * Pairs an EquipIndex with a 32-bit StrengthLevel, written enum first and read back in that order.
 * Detect flags the index when it equals NoneEquip and the level when it is zero.
 */
using System;
using Serializer;

namespace LogicSer
{
    public class EquipSlotStrength : ISerializable
    {
        public EquipIndex Index;
        public int StrengthLevel;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum<EquipIndex>(this.Index);
            writer.WriteInt32(this.StrengthLevel);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Index = reader.ReadEnum<EquipIndex>();
            this.StrengthLevel = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Index == EquipIndex.NoneEquip);
            writer.Detect(StrengthLevel == 0);
        }
    }
}
