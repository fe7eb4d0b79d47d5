/*
 * Carries a Name string and an Open bool, written name first and read back in the same order.
 * Detect flags an empty name and an Open value of false.
 */
using Serializer;


namespace LogicSer
{
    //技能启用请求使用
    public class ReqHeroSkillSetState : ISerializable
    {
        public string Name;
        public bool Open;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Name);
            writer.WriteBool(Open);
        }

        public void Deserialize(BinaryReader reader)
        {
            Name = reader.ReadString();
            Open = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Name == "");
            writer.Detect(Open == false);
        }
    }
}
