/*
 * Describes one hero: name, 64-bit id, level, current and max experience, an Equip list, an
 * Attribute block, Sex and a SkillInfo list. Serialize writes these nine fields in declaration
 * order, with the nested types going through the struct and struct-list calls. Deserialize must
 * read them back in exactly that order. Detect sends nine flags, also in order: a list counts as
 * empty when it is null, and RoleAttribute is flagged only when it is null.
 */
using System;
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    public class HeroData : ISerializable
    {
        public string Name;
        public long HeroId;
        public int Lv;
        public long CurExp;
        public long MaxExp;
        public List<Equip> Equip = new List<Equip>();//武器
        public Attribute RoleAttribute;
        public int Sex;
        public List<SkillInfo> SkillList = new List<SkillInfo>();
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Name);
            writer.WriteInt64(HeroId);
            writer.WriteInt32(Lv);
            writer.WriteInt64(CurExp);
            writer.WriteInt64(MaxExp);
            writer.WriteStructList(Equip);
            writer.WriteStruct(RoleAttribute);
            writer.WriteInt32(Sex);
            writer.WriteStructList(SkillList);
        }

        public void Deserialize(BinaryReader reader)
        {
            Name = reader.ReadString();
            HeroId = reader.ReadInt64();
            Lv = reader.ReadInt32();
            CurExp = reader.ReadInt64();
            MaxExp = reader.ReadInt64();
            Equip = reader.ReadStructList<Equip>();
            // RoleAttribute sits between the Equip list and Sex on the wire, so moving either call
            // shifts every later field.
            RoleAttribute = reader.ReadStruct<Attribute>();
            Sex = reader.ReadInt32();
            SkillList = reader.ReadStructList<SkillInfo>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Name == "");
            writer.Detect(HeroId == 0);
            writer.Detect(Lv == 0);
            writer.Detect(CurExp == 0);
            writer.Detect(MaxExp == 0);
            writer.Detect(Equip == null || Equip.Count == 0);
            writer.Detect(RoleAttribute == null);
            writer.Detect(Sex == 0);
            writer.Detect(SkillList == null || SkillList.Count == 0);
        }
    }
}
