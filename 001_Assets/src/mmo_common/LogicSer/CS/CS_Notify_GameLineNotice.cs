/*
 * Broadcast notice with one Msg string. Serialize and Deserialize move only that string, and
 * Detect flags it when it equals the empty string.
 */
using Serializer;

namespace LogicSer
{
    //广播消息
    public class GameLineNoticeNotify : ISerializable
    {
        public string Msg;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(this.Msg);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Msg = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Msg == "");
        }
    }
}
