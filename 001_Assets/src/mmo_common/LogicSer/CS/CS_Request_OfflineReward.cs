/*
 * Offline reward request with no fields; all three methods are empty, so nothing is written or
 * read.
 */
using Serializer;

namespace LogicSer
{
    //下载离线奖励
    public class ReqOfflineReward : ISerializable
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
