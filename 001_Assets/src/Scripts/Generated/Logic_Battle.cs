/*
 * Defines battle messages for the Serializer binary format and the nested records they are built
 * from. Each class writes its fields in declaration order in Serialize and reads them back in the
 * same order in Deserialize. In Detect it hands the writer one bool per field, in that same order,
 * true when the field holds its empty value. SingleRoundBattle wraps BattleRoundData, whose lists
 * hold SpawnRole, BattleSkillDmg and BattleRoleDead records; BattleSkillDmg holds BattleDamage
 * entries, which carry Buff and BattleRoleDead lists. Only order ties bytes to fields, so both
 * sides must agree on the sequence and type of every field.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    /// <summary>
    /// Per-target record used in BattleSkillDmg.TargetDmg and as BattleSkillDmg.BuffDmg; it nests
    /// Buff and BattleRoleDead lists, so reading one pulls those records in as well.
    /// </summary>
    public class BattleDamage : ISerializable
    {
        public long Uid;
        public int Dmg;
        public bool Critical;
        public List<Buff> EffectBuff = new List<Buff>();
        public int Cure;
        public int HpCur;
        public List<BattleRoleDead> DeadRole = new List<BattleRoleDead>();
        /// <summary>
        /// Writes an Int64, an Int32, a bool, a Buff list, two Int32s and a BattleRoleDead list.
        /// Deserialize must mirror this exactly, because reading a field as the wrong type shifts
        /// every later field.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Uid);
            writer.WriteInt32(Dmg);
            writer.WriteBool(Critical);
            writer.WriteStructList<Buff>(EffectBuff);
            writer.WriteInt32(Cure);
            writer.WriteInt32(HpCur);
            writer.WriteStructList<BattleRoleDead>(DeadRole);
        }
        /// <summary>
        /// Assigns the lists the reader returns, so the empty lists from the field initializers are
        /// replaced rather than filled.
        /// </summary>
        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadInt64();
            Dmg = reader.ReadInt32();
            Critical = reader.ReadBool();
            EffectBuff = reader.ReadStructList<Buff>();
            Cure = reader.ReadInt32();
            HpCur = reader.ReadInt32();
            DeadRole = reader.ReadStructList<BattleRoleDead>();
        }
        /// <summary>
        /// Example: Uid=5, Dmg=120, Critical=false, HpCur=80, everything else empty gives false,
        /// false, true, true, true, false, true.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Uid == 0));
            writer.Detect((Dmg == 0));
            // A bool is empty when false, so the flag is negated and a critical hit reports false.
            writer.Detect((!Critical));
            // Null and zero-count lists both report true, so this flag alone does not tell them
            // apart.
            writer.Detect((EffectBuff == null || EffectBuff.Count == 0));
            writer.Detect((Cure == 0));
            writer.Detect((HpCur == 0));
            writer.Detect((DeadRole == null || DeadRole.Count == 0));
        }
    }
    /// <summary>
    /// Record of a role's death, listed both in BattleDamage.DeadRole and in
    /// BattleRoundData.DeadRoles; its ItemList nests Item records.
    /// </summary>
    public class BattleRoleDead : ISerializable
    {
        public long RoleUid;
        public List<Item> ItemList = new List<Item>();
        public bool RemoveDead;
        /// <summary>
        /// Belong is a long here but a string in RoleBaseInfo, so values cannot be copied between
        /// the two without conversion.
        /// </summary>
        public long Belong;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(RoleUid);
            writer.WriteStructList<Item>(ItemList);
            writer.WriteBool(RemoveDead);
            writer.WriteInt64(Belong);
        }
        public void Deserialize(BinaryReader reader)
        {
            RoleUid = reader.ReadInt64();
            ItemList = reader.ReadStructList<Item>();
            RemoveDead = reader.ReadBool();
            Belong = reader.ReadInt64();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((RoleUid == 0));
            writer.Detect((ItemList == null || ItemList.Count == 0));
            writer.Detect((!RemoveDead));
            writer.Detect((Belong == 0));
        }
    }
    /// <summary>
    /// Five numeric fields tied to a 64-bit Uid, collected in SingleRoundBattle.Recover.
    /// </summary>
    public class BattleRoleRecover : ISerializable
    {
        public long Uid;
        public int Hp;
        public int CurHp;
        public int Mp;
        public int CurMp;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Uid);
            writer.WriteInt32(Hp);
            writer.WriteInt32(CurHp);
            writer.WriteInt32(Mp);
            writer.WriteInt32(CurMp);
        }
        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadInt64();
            Hp = reader.ReadInt32();
            CurHp = reader.ReadInt32();
            Mp = reader.ReadInt32();
            CurMp = reader.ReadInt32();
        }
        /// <summary>
        /// Every field is numeric, so each flag is a plain zero test; Hp=0 with CurHp=50 reports
        /// true, then false.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Uid == 0));
            writer.Detect((Hp == 0));
            writer.Detect((CurHp == 0));
            writer.Detect((Mp == 0));
            writer.Detect((CurMp == 0));
        }
    }
    /// <summary>
    /// Round body holding spawned roles, skill hits, a long-keyed map of Position values, deaths
    /// and one long id; SingleRoundBattle.Data carries one of these.
    /// </summary>
    public class BattleRoundData : ISerializable
    {
        public List<SpawnRole> RoleList = new List<SpawnRole>();
        public List<BattleSkillDmg> ListOfDmg = new List<BattleSkillDmg>();
        public Dictionary<long, Position> RoleMoving = new Dictionary<long, Position>();
        public List<BattleRoleDead> DeadRoles = new List<BattleRoleDead>();
        public long BossBelongRoleUid;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList<SpawnRole>(RoleList);
            writer.WriteStructList<BattleSkillDmg>(ListOfDmg);
            writer.WriteInt64Struct<Position>(RoleMoving);
            writer.WriteStructList<BattleRoleDead>(DeadRoles);
            writer.WriteInt64(BossBelongRoleUid);
        }
        public void Deserialize(BinaryReader reader)
        {
            RoleList = reader.ReadStructList<SpawnRole>();
            ListOfDmg = reader.ReadStructList<BattleSkillDmg>();
            // The map comes back from ReadInt64Struct and replaces the initializer's dictionary;
            // WriteInt64Struct on the write side must use the same key and value types.
            RoleMoving = reader.ReadInt64Struct<Position>();
            DeadRoles = reader.ReadStructList<BattleRoleDead>();
            BossBelongRoleUid = reader.ReadInt64();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((RoleList == null || RoleList.Count == 0));
            writer.Detect((ListOfDmg == null || ListOfDmg.Count == 0));
            writer.Detect((RoleMoving == null || RoleMoving.Count == 0));
            writer.Detect((DeadRoles == null || DeadRoles.Count == 0));
            writer.Detect((BossBelongRoleUid == 0));
        }
    }
    /// <summary>
    /// Joins an attacker id and several ints with a BattleDamage list (TargetDmg), one separate
    /// BattleDamage (BuffDmg) and a plain int list (SelfCure).
    /// </summary>
    public class BattleSkillDmg : ISerializable
    {
        public long Attacker;
        public int MaxHp;
        public List<BattleDamage> TargetDmg = new List<BattleDamage>();
        public int CostMp;
        public int AttackerMp;
        public int UseSkill;
        public BattleDamage BuffDmg;
        public List<int> SelfCure = new List<int>();
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Attacker);
            writer.WriteInt32(MaxHp);
            writer.WriteStructList<BattleDamage>(TargetDmg);
            writer.WriteInt32(CostMp);
            writer.WriteInt32(AttackerMp);
            writer.WriteInt32(UseSkill);
            // BuffDmg is a single nested record, not a list, so it goes through WriteStruct and
            // has no initializer; Detect reports null as its empty case.
            writer.WriteStruct<BattleDamage>(BuffDmg);
            // SelfCure holds primitives and uses WriteInt32List rather than the struct-list calls.
            writer.WriteInt32List(SelfCure);
        }
        public void Deserialize(BinaryReader reader)
        {
            Attacker = reader.ReadInt64();
            MaxHp = reader.ReadInt32();
            TargetDmg = reader.ReadStructList<BattleDamage>();
            CostMp = reader.ReadInt32();
            AttackerMp = reader.ReadInt32();
            UseSkill = reader.ReadInt32();
            BuffDmg = reader.ReadStruct<BattleDamage>();
            SelfCure = reader.ReadInt32List();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Attacker == 0));
            writer.Detect((MaxHp == 0));
            writer.Detect((TargetDmg == null || TargetDmg.Count == 0));
            writer.Detect((CostMp == 0));
            writer.Detect((AttackerMp == 0));
            writer.Detect((UseSkill == 0));
            writer.Detect((BuffDmg == null));
            writer.Detect((SelfCure == null || SelfCure.Count == 0));
        }
    }
    /// <summary>
    /// Three-int record carried in BattleDamage.EffectBuff; with all three at zero Detect reports
    /// true, true, true.
    /// </summary>
    public class Buff : ISerializable
    {
        public int Id;
        public int DmgPer;
        public int Long;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Id);
            writer.WriteInt32(DmgPer);
            writer.WriteInt32(Long);
        }
        public void Deserialize(BinaryReader reader)
        {
            Id = reader.ReadInt32();
            DmgPer = reader.ReadInt32();
            Long = reader.ReadInt32();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Id == 0));
            writer.Detect((DmgPer == 0));
            writer.Detect((Long == 0));
        }
    }
    /// <summary>
    /// Integer pair used for SpawnRole.Location and as the values of BattleRoundData.RoleMoving.
    /// Example: X=3, Y=0 makes Detect report false, then true.
    /// </summary>
    public class Position : ISerializable
    {
        public int X;
        public int Y;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(X);
            writer.WriteInt32(Y);
        }
        public void Deserialize(BinaryReader reader)
        {
            X = reader.ReadInt32();
            Y = reader.ReadInt32();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((X == 0));
            writer.Detect((Y == 0));
        }
    }
    /// <summary>
    /// Request pairing a BattleType enum with a 64-bit item uid.
    /// </summary>
    public class ReqBattleQuickDrug : ISerializable
    {
        public BattleType Tp;
        public long ItemUid;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum<BattleType>(Tp);
            writer.WriteInt64(ItemUid);
        }
        public void Deserialize(BinaryReader reader)
        {
            Tp = reader.ReadEnum<BattleType>();
            ItemUid = reader.ReadInt64();
        }
        public void Detect(BinaryWriter writer)
        {
            // The enum's empty case is the MainBattle member, not a zero test; Tp=MainBattle with
            // ItemUid=42 reports true, false.
            writer.Detect((Tp == BattleType.MainBattle));
            writer.Detect((ItemUid == 0));
        }
    }
    /// <summary>
    /// Fieldless reply: all three methods are empty, so it adds no bytes and Detect passes no
    /// flags.
    /// </summary>
    public class ResBattleQuickDrug : ISerializable
    {
        public void Serialize(BinaryWriter writer)
        {
        }
        public void Deserialize(BinaryReader reader)
        {
        }
        public void Detect(BinaryWriter writer)
        {
        }
    }
    /// <summary>
    /// Descriptive data attached to SpawnRole.BattleKind: one enum, three ints, three bools and
    /// five strings, written in declaration order.
    /// </summary>
    public class RoleBaseInfo : ISerializable
    {
        public RoleKind RoleKind;
        public int MonLevel;
        public string RoleName;
        public string Belong;
        public int MonId;
        public string SummonPersonName;
        public bool CloneRole;
        public bool MainLineBoss;
        public bool Red;
        public int GuildId;
        public string GuildName;
        public string Fashion;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum<RoleKind>(RoleKind);
            writer.WriteInt32(MonLevel);
            writer.WriteString(RoleName);
            writer.WriteString(Belong);
            writer.WriteInt32(MonId);
            writer.WriteString(SummonPersonName);
            writer.WriteBool(CloneRole);
            writer.WriteBool(MainLineBoss);
            writer.WriteBool(Red);
            writer.WriteInt32(GuildId);
            writer.WriteString(GuildName);
            writer.WriteString(Fashion);
        }
        public void Deserialize(BinaryReader reader)
        {
            RoleKind = reader.ReadEnum<RoleKind>();
            MonLevel = reader.ReadInt32();
            RoleName = reader.ReadString();
            Belong = reader.ReadString();
            MonId = reader.ReadInt32();
            SummonPersonName = reader.ReadString();
            CloneRole = reader.ReadBool();
            MainLineBoss = reader.ReadBool();
            Red = reader.ReadBool();
            GuildId = reader.ReadInt32();
            GuildName = reader.ReadString();
            Fashion = reader.ReadString();
        }
        public void Detect(BinaryWriter writer)
        {
            // RoleTypePerson is this enum's empty case. Strings count as empty only when equal to
            // "", so a null RoleName reports false.
            writer.Detect((RoleKind == RoleKind.RoleTypePerson));
            writer.Detect((MonLevel == 0));
            writer.Detect((RoleName == ""));
            writer.Detect((Belong == ""));
            writer.Detect((MonId == 0));
            writer.Detect((SummonPersonName == ""));
            writer.Detect((!CloneRole));
            writer.Detect((!MainLineBoss));
            writer.Detect((!Red));
            writer.Detect((GuildId == 0));
            writer.Detect((GuildName == ""));
            writer.Detect((Fashion == ""));
        }
    }
    /// <summary>
    /// Per-round wrapper of one BattleRoundData and a BattleRoleRecover list; ResEnterWorldBoss and
    /// ResTowerChallenge each carry a list of these.
    /// </summary>
    public class SingleRoundBattle : ISerializable
    {
        public BattleRoundData Data;
        public List<BattleRoleRecover> Recover = new List<BattleRoleRecover>();
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct<BattleRoundData>(Data);
            writer.WriteStructList<BattleRoleRecover>(Recover);
        }
        public void Deserialize(BinaryReader reader)
        {
            Data = reader.ReadStruct<BattleRoundData>();
            Recover = reader.ReadStructList<BattleRoleRecover>();
        }
        public void Detect(BinaryWriter writer)
        {
            // Data is a single nested record, so null is its empty case.
            writer.Detect((Data == null));
            writer.Detect((Recover == null || Recover.Count == 0));
        }
    }
    /// <summary>
    /// Role entry in BattleRoundData.RoleList: a long id, four ints, a CampType, a Position and a
    /// RoleBaseInfo, written in that order.
    /// </summary>
    public class SpawnRole : ISerializable
    {
        public long Uid;
        public int Hp;
        public int Mp;
        public int MaxHp;
        public int MaxMp;
        public CampType CampType;
        public Position Location;
        public RoleBaseInfo BattleKind;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Uid);
            writer.WriteInt32(Hp);
            writer.WriteInt32(Mp);
            writer.WriteInt32(MaxHp);
            writer.WriteInt32(MaxMp);
            writer.WriteEnum<CampType>(CampType);
            writer.WriteStruct<Position>(Location);
            writer.WriteStruct<RoleBaseInfo>(BattleKind);
        }
        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadInt64();
            Hp = reader.ReadInt32();
            Mp = reader.ReadInt32();
            MaxHp = reader.ReadInt32();
            MaxMp = reader.ReadInt32();
            CampType = reader.ReadEnum<CampType>();
            Location = reader.ReadStruct<Position>();
            BattleKind = reader.ReadStruct<RoleBaseInfo>();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Uid == 0));
            writer.Detect((Hp == 0));
            writer.Detect((Mp == 0));
            writer.Detect((MaxHp == 0));
            writer.Detect((MaxMp == 0));
            // CampType.Friend is the value this class reports as empty.
            writer.Detect((CampType == CampType.Friend));
            writer.Detect((Location == null));
            writer.Detect((BattleKind == null));
        }
    }
}
