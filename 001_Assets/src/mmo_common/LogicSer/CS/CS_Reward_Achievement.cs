/*
 * Achievement record made of a list of AchievementVal structs and a list of taken Int32 ids,
 * serialized in that order. ResAchievementData carries it as its payload.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //成就
    public class Achievement : ISerializable
    {
        public List<AchievementVal> List = new List<AchievementVal>(); //成就
        public List<int> TakedList = new List<int>();   //已领取的成就

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(this.List);
            writer.WriteInt32List(this.TakedList);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.List = reader.ReadStructList<AchievementVal>();
            this.TakedList = reader.ReadInt32List();
        }

        public void Detect(BinaryWriter writer)
        {
            // Either list raises its own flag when it is null or has no entries.
            writer.Detect(this.List == null || this.List.Count == 0);
            writer.Detect(this.TakedList == null || this.TakedList.Count == 0);
        }
    }

}
