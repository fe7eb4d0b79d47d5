/*
 * Returns a map from string key to 32-bit value, written and read as one string-to-Int32
 * dictionary. Deserialize replaces the map, and Detect flags it when it is null or has no entries.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    ///<summary>
    ///在公会前，选择公会（可以看到各个公会的状态）
    ///</summary>
    public class ResGuildLookGongCheng : ISerializable
    {
        public Dictionary<string, int> GuildList = new Dictionary<string, int>();
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringInt32(GuildList);
        }

        public void Deserialize(BinaryReader reader)
        {
            GuildList = reader.ReadStringInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(GuildList == null || GuildList.Count == 0);
        }
    }
}
