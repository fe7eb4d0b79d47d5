/*
 * Describes one item for the wire: ChangeType, a 64-bit uuid and count, ItemId, Star, an Attribute
 * block, StrengthLevel, an int list, a map of Attribute by int key, ItemType, Level and ShopTime.
 * Serialize does not follow declaration order: StrengthLevel, ItemType and Level go before the
 * StrengthAttribute list and the ElementAttribute map, and Deserialize mirrors that order.
 * Detect's twelve flags follow the serialize order as well.
 */
using System;
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    public class Item : ISerializable
    {
        public ChangeType ChangeType;
        public long ItemUUID;
        public long Count;
        public int ItemId;
        public int Star;
        public Attribute AttributeSuper;
        public List<int> StrengthAttribute = new List<int>();//强化属性
        public int StrengthLevel;//强化等级
        public Dictionary<int, Attribute> ElementAttribute = new Dictionary<int, Attribute>();//元素属性大师级
        public EquipType ItemType;
        public int Level;
        public int ShopTime;//购买时间

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum<ChangeType>(ChangeType);
            writer.WriteInt64(ItemUUID);
            writer.WriteInt64(Count);
            writer.WriteInt32(ItemId);
            writer.WriteInt32(Star);
            writer.WriteStruct(AttributeSuper);
            writer.WriteInt32(StrengthLevel);
            writer.WriteEnum<EquipType>(ItemType);
            writer.WriteInt32(Level);
            // The int list and the int-keyed Attribute map are written after Level; Deserialize
            // reads them at the same point.
            writer.WriteInt32List(StrengthAttribute);
            writer.WriteInt32Struct(ElementAttribute);
            writer.WriteInt32(ShopTime);
        }

        public void Deserialize(BinaryReader reader)
        {
            ChangeType = reader.ReadEnum<ChangeType>();
            ItemUUID = reader.ReadInt64();
            Count = reader.ReadInt64();
            ItemId = reader.ReadInt32();
            Star = reader.ReadInt32();
            AttributeSuper = reader.ReadStruct<Attribute>();
            StrengthLevel = reader.ReadInt32();
            ItemType = reader.ReadEnum<EquipType>();
            Level = reader.ReadInt32();
            StrengthAttribute = reader.ReadInt32List();
            ElementAttribute = reader.ReadInt32Struct<Attribute>();
            ShopTime = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // ChangeType is flagged when it equals Add, and ItemType when it equals
            // ItemTypeCLOTHWOMAN, rather than at zero.
            writer.Detect(ChangeType == ChangeType.Add);
            writer.Detect(ItemUUID == 0);
            writer.Detect(Count == 0);
            writer.Detect(ItemId == 0);
            writer.Detect(Star == 0);
            // AttributeSuper is flagged only when it is null; its contents are not checked here.
            writer.Detect(AttributeSuper == null);
            writer.Detect(StrengthLevel == 0);
            writer.Detect(ItemType == EquipType.ItemTypeCLOTHWOMAN);
            writer.Detect(Level == 0);
            writer.Detect(StrengthAttribute == null || StrengthAttribute.Count == 0);
            writer.Detect(ElementAttribute == null || ElementAttribute.Count == 0);
            writer.Detect(ShopTime == 0);
        }
    }
}
