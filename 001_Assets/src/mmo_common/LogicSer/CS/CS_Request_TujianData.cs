/*
 * Data request with no fields; Serialize, Deserialize and Detect are all empty, so nothing is
 * moved.
 */
using Serializer;

namespace LogicSer
{
    //图鉴数据请求
    public class ReqTujianData : ISerializable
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
