/*
 * Kill notice naming the dead role and the items in ItemList. The string goes on the wire before
 * the Item struct list, and Deserialize keeps that order.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //击杀玩家通知
    public class KilledPersonNotify : ISerializable
    {
        public string DeadRole;       //死亡玩家名字
        public List<Item> ItemList = new List<Item>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.DeadRole);
            writer.WriteStructList(this.ItemList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.DeadRole = reader.ReadString();
            this.ItemList = reader.ReadStructList<Item>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.DeadRole == "");
            // Null and zero-count lists are flagged alike, so Detect does not tell them apart.
            writer.Detect(this.ItemList == null || this.ItemList.Count == 0);
        }
    }
}
