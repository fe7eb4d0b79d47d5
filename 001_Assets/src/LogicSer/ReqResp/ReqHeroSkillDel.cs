/*
 * Carries one string, Name, written and read in a single slot; Detect's flag is true only when
 * Name is the empty string.
 */
using Serializer;


namespace LogicSer
{
    //技能删除请求使用
    public class ReqHeroSkillDel : ISerializable
    {
        public string Name;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Name);
        }

        public void Deserialize(BinaryReader reader)
        {
            Name = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Name == "");
        }
    }
}
