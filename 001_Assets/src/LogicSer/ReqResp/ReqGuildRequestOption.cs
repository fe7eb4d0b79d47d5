/*
 * Carries a list of 64-bit user ids and one Reject bool, written list first and read in that same
 * order. Deserialize swaps in the list the reader returns. Detect's first flag counts a null list
 * as empty; its second is true when Reject is false.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    public class ReqGuildRequestOption : ISerializable
    {
        public List<long> UserId = new List<long>();
        public bool Reject;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64List(UserId);
            writer.WriteBool(Reject);
        }

        public void Deserialize(BinaryReader reader)
        {
            UserId = reader.ReadInt64List();
            Reject = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(UserId == null || UserId.Count == 0);
            writer.Detect(Reject == false);
        }
    }
}
