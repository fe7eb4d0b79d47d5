/*
 * Death notice holding an Equip list, the killer's name and an Item list. The wire order is Equip
 * list, string, Item list, and Deserialize reads them back in exactly that order.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //被击杀通知
    public class BeingKilledNotify : ISerializable
    {
        public List<Equip> List = new List<Equip>();     //激活的装备列表
        public string Killer;       //击杀者
        public List<Item> ItemList = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(this.List);
            writer.WriteString(this.Killer);
            writer.WriteStructList(this.ItemList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.List = reader.ReadStructList<Equip>();
            this.Killer = reader.ReadString();
            this.ItemList = reader.ReadStructList<Item>();
        }

        /// <summary>
        /// Three flags in wire order: a null or empty equip list, a killer name equal to the empty
        /// string, and a null or empty item list.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.List == null || this.List.Count == 0);
            writer.Detect(this.Killer == "");
            writer.Detect(this.ItemList == null || this.ItemList.Count == 0);
        }
    }
}
