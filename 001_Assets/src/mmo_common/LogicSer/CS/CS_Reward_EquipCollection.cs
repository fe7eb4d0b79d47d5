/*
 * Set collection entry made of an Int32 CnfId, then a map from Int32 keys to Item structs, written
 * by WriteInt32Struct and read by ReadInt32Struct.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //套装收集
    public class EquipCollection : ISerializable
    {
        public int CnfId;		//活动ID
        /// <summary>
        /// Dictionary keys tie each Int32 key to exactly one Item.
        /// </summary>
        public Dictionary<int, Item> ItemNameList = new Dictionary<int, Item>();     //套装列表

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.CnfId);
            writer.WriteInt32Struct(this.ItemNameList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.CnfId = reader.ReadInt32();
            this.ItemNameList = reader.ReadInt32Struct<Item>();
        }

        /// <summary>
        /// A CnfId of 0 and a null or empty map each raise a flag.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.CnfId == 0);
            writer.Detect(this.ItemNameList == null || this.ItemNameList.Count == 0);
        }
    }
}
