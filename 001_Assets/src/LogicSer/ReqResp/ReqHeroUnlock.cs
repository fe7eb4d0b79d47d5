/*
 * Carries RoleName and a 32-bit Sex value, written as a string then an Int32 and read back in that
 * order. Detect flags an empty name and a Sex of zero.
 */
using Serializer;


namespace LogicSer
{
    public class ReqHeroUnlock : ISerializable
    {
        public string RoleName;
        public int Sex;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(RoleName);
            writer.WriteInt32(Sex);
        }

        public void Deserialize(BinaryReader reader)
        {
            RoleName = reader.ReadString();
            Sex = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(RoleName == "");
            writer.Detect(Sex == 0);
        }
    }
}
