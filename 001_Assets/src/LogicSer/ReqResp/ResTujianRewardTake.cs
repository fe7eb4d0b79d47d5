/*
 * Response whose only wire field is one bool, Succeed.
 */
using Serializer;

namespace LogicSer
{
    public class ResTujianRewardTake : ISerializable
    {
        public bool Succeed;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            // The flag is true when Succeed is false.
            writer.Detect(Succeed == false);
        }
    }
}
