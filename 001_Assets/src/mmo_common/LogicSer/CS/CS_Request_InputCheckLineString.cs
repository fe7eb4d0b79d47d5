/*
 * Line text check request carrying one Line string. Serialize and Deserialize move only that
 * string, and Detect flags it when it is empty.
 */
using Serializer;

namespace LogicSer
{
    //输入行文本检查
    public class ReqInputCheckLineString : ISerializable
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
