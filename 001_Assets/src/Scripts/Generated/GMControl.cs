/*
 * Packs a command number and a list of Object entries for the binary Serializer. Inside this
 * namespace the name Object resolves to CommonProtocol.Object, not System.Object, even though
 * System is imported outside the namespace.
 */
using System;
using System.Collections.Generic;
using Serializer;
namespace CommonProtocol
{
    public class GMControl : ISerializable
    {
        public int GmCommand;
        public List<Object> Value = new List<Object>();
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(GmCommand);
            writer.WriteStructList<Object>(Value);
        }
        public void Deserialize(BinaryReader reader)
        {
            GmCommand = reader.ReadInt32();
            Value = reader.ReadStructList<Object>();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((GmCommand == 0));
            writer.Detect((Value == null || Value.Count == 0));
        }
    }
}
