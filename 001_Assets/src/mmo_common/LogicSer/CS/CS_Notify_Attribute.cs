/*
 * Attribute notice wrapping one Attribute struct in Sum, serialized through the struct helpers.
 * Detect flags Sum when it is null.
 */
using System;
using Serializer;

namespace LogicSer
{
    //属性通知
    public class AttributeNotify : ISerializable
    {
        public Attribute Sum;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(this.Sum);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Sum = reader.ReadStruct<Attribute>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Sum == null);
        }
    }
}
