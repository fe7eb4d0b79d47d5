/*
 * Has no fields: Serialize, Deserialize and Detect are all empty, so the message writes and reads
 * nothing.
 */
using Serializer;
namespace LogicSer
{
    ///<summary>
    ///Boss页面
    ///</summary> 
    public class ReqGuildBoss : ISerializable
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
