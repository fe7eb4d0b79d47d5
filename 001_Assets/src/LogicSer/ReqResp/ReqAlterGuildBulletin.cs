/*
 * Carries one string, Msg, written and read as one string; Detect's single flag is true only when
 * Msg is the empty string.
 */
using Serializer;
namespace LogicSer
{
    public class ReqAlterGuildBulletin : ISerializable
    {
        public string Msg;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Msg);
        }

        public void Deserialize(BinaryReader reader)
        {
            Msg = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Msg == "");
        }
    }
}
