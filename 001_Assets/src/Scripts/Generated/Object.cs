/*
 * Int id, int count and string value, used as the element type of GMControl.Value. The name Object
 * here means this class, because the System import sits outside the namespace and does not shadow
 * it.
 */
using System;
using Serializer;
namespace CommonProtocol
{
    public class Object : ISerializable
    {
        public int Id;
        public int Count;
        public string Value;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Id);
            writer.WriteInt32(Count);
            writer.WriteString(Value);
        }
        public void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            Count = reader.ReadInt32();
            Value = reader.ReadString();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Id == 0));
            writer.Detect((Count == 0));
            writer.Detect((Value == ""));
        }
    }
}
