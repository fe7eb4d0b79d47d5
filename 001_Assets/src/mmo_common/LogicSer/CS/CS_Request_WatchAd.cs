/*
 * Ad-watch request with no fields; all three methods are empty, so nothing is written or read.
 */
using Serializer;

namespace LogicSer
{
    //看广告
    public class ReqWatchAd : ISerializable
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
