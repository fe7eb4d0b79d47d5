/*
 * Slot strengthening request naming the slot by an EquipIndex enum. Detect treats
 * EquipIndex.NoneEquip as the default and flags it.
 */
using System;
using Serializer;

namespace LogicSer
{
    //强化装备位
    public class ReqStrengthEquipSlot : ISerializable
    {
        public EquipIndex Index;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(this.Index);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Index = reader.ReadEnum<EquipIndex>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Index == EquipIndex.NoneEquip);
        }
    }
}
