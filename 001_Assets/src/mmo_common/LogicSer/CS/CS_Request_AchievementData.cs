/*
 * Achievement fetch request with no fields; all three methods are empty, so nothing is written or
 * read.
 */
using Serializer;

namespace LogicSer
{
    //获取成就
    public class ReqAchievementData : ISerializable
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
