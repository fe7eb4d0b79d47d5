/*
 * Holds a GM command's number, a success flag, a message string and a raw byte list, written and
 * read in that order. Data uses WriteByteList and ReadByteList rather than the struct-list calls,
 * and Detect reports it as empty when null or of zero length.
 */
using System.Collections.Generic;
using Serializer;
namespace CommonProtocol
{
    public class ResGMControl : ISerializable
    {
        public int GmCommand;
        public bool Succeed;
        public string Msg;
        public List<byte> Data = new List<byte>();
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(GmCommand);
            writer.WriteBool(Succeed);
            writer.WriteString(Msg);
            writer.WriteByteList(Data);
        }
        public void Deserialize(BinaryReader reader)
        {
            GmCommand = reader.ReadInt32();
            Succeed = reader.ReadBool();
            Msg = reader.ReadString();
            Data = reader.ReadByteList();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((GmCommand == 0));
            writer.Detect((!Succeed));
            writer.Detect((Msg == ""));
            writer.Detect((Data == null || Data.Count == 0));
        }
    }
}
