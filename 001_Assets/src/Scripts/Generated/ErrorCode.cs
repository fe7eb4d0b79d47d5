/*
 * Carries an error record of four fields (three ints and a string) through the Serializer binary
 * format. Serialize and Deserialize walk the fields in one fixed order. Detect gives the writer
 * one flag per field, true when that field equals 0 or "".
 */
using Serializer;
namespace CommonProtocol
{
    public class ErrorCode : ISerializable
    {
        public int RpcCode;
        public int Code;
        public string Info;
        public int Level;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(RpcCode);
            writer.WriteInt32(Code);
            writer.WriteString(Info);
            writer.WriteInt32(Level);
        }
        public void Deserialize(BinaryReader reader)
        {
            RpcCode = reader.ReadInt32();
            Code = reader.ReadInt32();
            Info = reader.ReadString();
            Level = reader.ReadInt32();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((RpcCode == 0));
            writer.Detect((Code == 0));
            writer.Detect((Info == ""));
            writer.Detect((Level == 0));
        }
    }
}
