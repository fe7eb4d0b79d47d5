/*
 * Holds an int-to-int map and a SkillOnPosIndex, written map first, then the enum, and read back
 * in that order. Detect flags the map when it is null or empty, and flags the index when it equals
 * One.
 */
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    public class PosSkill : ISerializable
    {
        public Dictionary<int, int> OnPosSkill = new Dictionary<int, int>();//技能随机
        public SkillOnPosIndex PosIndexNumber;//第几个位置
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32Int32(OnPosSkill);
            writer.WriteEnum<SkillOnPosIndex>(PosIndexNumber);
        }

        public void Deserialize(BinaryReader reader)
        {
            OnPosSkill = reader.ReadInt32Int32();
            PosIndexNumber = reader.ReadEnum<SkillOnPosIndex>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(OnPosSkill == null || OnPosSkill.Count == 0);
            writer.Detect(PosIndexNumber == SkillOnPosIndex.One);
        }
    }
}
