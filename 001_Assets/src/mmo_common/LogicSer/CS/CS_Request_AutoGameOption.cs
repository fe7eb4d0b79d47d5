/*
 * Settings request sending a list of RecycleOption structs through the struct-list helpers.
 * Deserialize replaces Settings with the reader's list, and Detect flags a null or empty list.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //设置
    public class ReqAutoGameOption : ISerializable
    {
        public List<RecycleOption> Settings = new List<RecycleOption>(); //设置

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(this.Settings);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Settings = reader.ReadStructList<RecycleOption>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Settings == null || this.Settings.Count == 0);
        }
    }
}
