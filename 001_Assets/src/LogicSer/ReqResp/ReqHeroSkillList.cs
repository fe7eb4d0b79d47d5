/*
 * No payload: all three methods are empty, so serializing it writes nothing and reading it
 * consumes nothing.
 */
using Serializer;

namespace LogicSer
{
    //请求道法杖列表使用
    public class ReqHeroSkillList : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }

        public void Deserialize(BinaryReader reader)
        {
        }

        public void Detect(BinaryWriter writer)
        {
        }
    }
}
