/*
 * Holds three 32-bit values, SkillId, Level and CurExp, written and read in that order. Detect
 * sends three flags in the same order, each true when its value is zero.
 */
using Serializer;

namespace LogicSer
{
    public class SkillInfo : ISerializable
    {
        public int SkillId;
        public int Level;
        public int CurExp;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(SkillId);
            writer.WriteInt32(Level);
            writer.WriteInt32(CurExp);
        }

        public void Deserialize(BinaryReader reader)
        {
            SkillId = reader.ReadInt32();
            Level = reader.ReadInt32();
            CurExp = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(SkillId == 0);
            writer.Detect(Level == 0);
            writer.Detect(CurExp == 0);
        }
    }
}
