/*
 * Equipment list refresh carrying a list of Equip structs. Serialize names the element type
 * explicitly, Deserialize swaps in the reader's list, and Detect flags a null or empty list.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //装备列表刷新
    public class EquipListFlashNotify : ISerializable
    {
        public List<Equip> List = new List<Equip>();     //激活的装备列表

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList<Equip>(this.List);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.List = reader.ReadStructList<Equip>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.List == null || this.List.Count == 0);
        }
    }
}
