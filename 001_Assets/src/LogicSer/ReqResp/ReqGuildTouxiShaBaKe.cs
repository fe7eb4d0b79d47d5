/*
 * Has no fields: Serialize, Deserialize and Detect are empty, so the stream is left as it is.
 */
using Serializer;
namespace LogicSer
{
    ///<summary>
    ///投喜沙巴克
    ///</summary> 
    public class ReqGuildTouxiShaBaKe : ISerializable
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
