/*
 * Item-change notice holding a struct list of Item and the Show flag, written list first and bool
 * second, then read back in that order.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //道具发生改变
    public class ItemChangeNotify : ISerializable
    {
        public List<Item> List = new List<Item>();     //reward 后不改变
        public bool Show;       //true表示会在玩家头上冒出消息,false表示不会

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(this.List);
            writer.WriteBool(this.Show);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Replaces the list created by the field initializer with whatever the reader returns.
            this.List = reader.ReadStructList<Item>();
            this.Show = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            // A null list and a list with no entries raise the same flag.
            writer.Detect(this.List == null || this.List.Count == 0);
            writer.Detect(this.Show == false);
        }
    }
}
