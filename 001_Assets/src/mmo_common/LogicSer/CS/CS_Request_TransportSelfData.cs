/*
 * Transport info request with no fields; all three methods are empty, so nothing is written or
 * read.
 */
using Serializer;

namespace LogicSer
{
    //获取护送信息
    public class ReqTransportSelfData : ISerializable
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
