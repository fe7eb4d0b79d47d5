/*
 * Carries no fields, so its Serialize, Deserialize and Detect methods leave the writer and reader
 * untouched.
 */
using Serializer;

namespace LogicSer
{
    ///<summary>
    ///在公会前，选择公会（可以看到各个公会的状态）
    ///</summary>
    public class ReqGuildLookGongCheng : ISerializable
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
