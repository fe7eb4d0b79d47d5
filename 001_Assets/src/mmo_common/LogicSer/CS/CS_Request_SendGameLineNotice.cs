/*
 * Broadcast send request carrying one Line string. Serialize and Deserialize move only it, and
 * Detect flags it when empty.
 */
using Serializer;

namespace LogicSer
{
    //发送广播消息
    public class ReqSendGameLineNotice : ISerializable
    {
        public string Line;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.Line);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Line = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Line == "");
        }
    }
}
