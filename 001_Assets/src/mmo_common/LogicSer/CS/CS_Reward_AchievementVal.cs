/*
 * One achievement value entry holding an Int32 Type, a string Val and an Int64 Count, written and
 * read in that order. Achievement serializes a list of these.
 */
using System;
using Serializer;

namespace LogicSer
{
    //成就
    public class AchievementVal : ISerializable
    {
        public int Type;		//活动ID
        public string Val;  //值
        public long Count;     //成就次数

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.Type);
            writer.WriteString(this.Val);
            writer.WriteInt64(this.Count);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Type = reader.ReadInt32();
            this.Val = reader.ReadString();
            this.Count = reader.ReadInt64();
        }

        /// <summary>
        /// The defaults are Type 0, an empty Val and Count 0, with one flag each in wire order.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Type == 0);
            writer.Detect(this.Val == "");
            writer.Detect(this.Count == 0);
        }
    }

}
