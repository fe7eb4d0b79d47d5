/*
 * Carries nothing; its three methods are empty, so no data is written or read for it.
 */
using Serializer;

namespace LogicSer
{
    //请求所有角色使用
    public class ReqHeroData : ISerializable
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
