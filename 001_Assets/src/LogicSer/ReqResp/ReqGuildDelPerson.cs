/*
 * Carries one 64-bit id, PersonUid, written and read as an Int64; Detect's only flag is true when
 * the id is zero.
 */
using Serializer;
namespace LogicSer
{
    public class ReqGuildDelPerson : ISerializable
    {
        public long PersonUid;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(PersonUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            PersonUid = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(PersonUid == 0);
        }
    }
}
