/*
 * Defines an account snapshot and two records it nests, in the Serializer binary format.
 * AccountInfo is a flat record of 34 fields that nests an Equip list, a Package, an Attribute and
 * several other record lists. Equip pairs an Item with an EquipIndex. Serialize, Deserialize and
 * Detect each visit every field once in the same fixed order, and that order alone ties bytes to
 * fields. Inside LogicSer the name Attribute resolves to the class here, not System.Attribute,
 * even though System is imported.
 */
using System;
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    /// <summary>
    /// Mixes scalars (ints, longs, strings and one bool), two single nested records (Package,
    /// RoleAttribute) that stay null until assigned, and lists of records or of ints.
    /// </summary>
    public class AccountInfo : ISerializable
    {
        public long UUID;
        public int Level;
        public string SdkName;
        public int UnlockMap;
        public string Name;
        public int MapId;
        /// <summary>
        /// The field shares its name with its element type; inside generic arguments such as
        /// WriteStructList&lt;Equip&gt; the name still means the type, since only types are looked
        /// up there.
        /// </summary>
        public List<Equip> Equip = new List<Equip>();
        public Package Package;
        public List<int> SevenDayTaked = new List<int>();
        /// <summary>
        /// ServerTime, CurExp, LeftDoubleTime, DiamondUseCnt, MonthCardSecLeft and ChargeAmount are
        /// 64-bit, unlike most of their neighbours, so each must stay on WriteInt64 and ReadInt64.
        /// </summary>
        public long ServerTime;
        public List<EquipSlotStrength> SlotList = new List<EquipSlotStrength>();
        public long CurExp;
        public Attribute RoleAttribute;
        public long LeftDoubleTime;
        public long DiamondUseCnt;
        public int PkPint;
        public bool MonthCardUser;
        public long MonthCardSecLeft;
        public string ServerName;
        public int GuildId;
        public string GuildName;
        public List<SkillInfo> SkillList = new List<SkillInfo>();
        public List<PosSkill> OnPosSkill = new List<PosSkill>();
        public string ChargeAddr;
        public int SignDay;
        public int TowerLevel;
        public int WorldBossBattleTime;
        public int LeftGoldAdTimes;
        public long ChargeAmount;
        public List<RecycleOption> Settings = new List<RecycleOption>();
        public SkillOnPosIndex PosIndexNumber;
        public int ExpRateNum;
        public int RebirthLevel;
        public int PracticeLevel;
        /// <summary>
        /// Writes all 34 fields top to bottom. Reordering them, or inserting a field in the middle,
        /// shifts every later read in Deserialize.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(UUID);
            writer.WriteInt32(Level);
            writer.WriteString(SdkName);
            writer.WriteInt32(UnlockMap);
            writer.WriteString(Name);
            writer.WriteInt32(MapId);
            writer.WriteStructList<Equip>(Equip);
            // Package and RoleAttribute go through WriteStruct as single nested records, between
            // list-valued members.
            writer.WriteStruct<Package>(Package);
            writer.WriteInt32List(SevenDayTaked);
            writer.WriteInt64(ServerTime);
            writer.WriteStructList<EquipSlotStrength>(SlotList);
            writer.WriteInt64(CurExp);
            writer.WriteStruct<Attribute>(RoleAttribute);
            writer.WriteInt64(LeftDoubleTime);
            writer.WriteInt64(DiamondUseCnt);
            writer.WriteInt32(PkPint);
            writer.WriteBool(MonthCardUser);
            writer.WriteInt64(MonthCardSecLeft);
            writer.WriteString(ServerName);
            writer.WriteInt32(GuildId);
            writer.WriteString(GuildName);
            writer.WriteStructList<SkillInfo>(SkillList);
            writer.WriteStructList<PosSkill>(OnPosSkill);
            writer.WriteString(ChargeAddr);
            writer.WriteInt32(SignDay);
            writer.WriteInt32(TowerLevel);
            writer.WriteInt32(WorldBossBattleTime);
            writer.WriteInt32(LeftGoldAdTimes);
            writer.WriteInt64(ChargeAmount);
            writer.WriteStructList<RecycleOption>(Settings);
            // PosIndexNumber is the class's one enum and goes through WriteEnum.
            writer.WriteEnum<SkillOnPosIndex>(PosIndexNumber);
            writer.WriteInt32(ExpRateNum);
            writer.WriteInt32(RebirthLevel);
            writer.WriteInt32(PracticeLevel);
        }
        /// <summary>
        /// Overwrites every field and replaces the initializer-created lists with the reader's
        /// results. Reads must follow Serialize exactly; swapping the first two reads would take an
        /// Int32 from UUID's bytes and then an Int64 that crosses into Level's.
        /// </summary>
        public void Deserialize(BinaryReader reader)
        {
            UUID = reader.ReadInt64();
            Level = reader.ReadInt32();
            SdkName = reader.ReadString();
            UnlockMap = reader.ReadInt32();
            Name = reader.ReadString();
            MapId = reader.ReadInt32();
            Equip = reader.ReadStructList<Equip>();
            Package = reader.ReadStruct<Package>();
            SevenDayTaked = reader.ReadInt32List();
            ServerTime = reader.ReadInt64();
            SlotList = reader.ReadStructList<EquipSlotStrength>();
            CurExp = reader.ReadInt64();
            RoleAttribute = reader.ReadStruct<Attribute>();
            LeftDoubleTime = reader.ReadInt64();
            DiamondUseCnt = reader.ReadInt64();
            PkPint = reader.ReadInt32();
            MonthCardUser = reader.ReadBool();
            MonthCardSecLeft = reader.ReadInt64();
            ServerName = reader.ReadString();
            GuildId = reader.ReadInt32();
            GuildName = reader.ReadString();
            SkillList = reader.ReadStructList<SkillInfo>();
            OnPosSkill = reader.ReadStructList<PosSkill>();
            ChargeAddr = reader.ReadString();
            SignDay = reader.ReadInt32();
            TowerLevel = reader.ReadInt32();
            WorldBossBattleTime = reader.ReadInt32();
            LeftGoldAdTimes = reader.ReadInt32();
            ChargeAmount = reader.ReadInt64();
            Settings = reader.ReadStructList<RecycleOption>();
            PosIndexNumber = reader.ReadEnum<SkillOnPosIndex>();
            ExpRateNum = reader.ReadInt32();
            RebirthLevel = reader.ReadInt32();
            PracticeLevel = reader.ReadInt32();
        }
        /// <summary>
        /// Produces 34 flags in Serialize order. Example: a new instance with only UUID=7 and
        /// Level=1 assigned starts false, false, false, true, false, true, because SdkName and Name
        /// are still null and null does not equal "". Equip then reports true from its empty
        /// initializer list, and Package reports true because it is null.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((UUID == 0));
            writer.Detect((Level == 0));
            writer.Detect((SdkName == ""));
            writer.Detect((UnlockMap == 0));
            writer.Detect((Name == ""));
            writer.Detect((MapId == 0));
            writer.Detect((Equip == null || Equip.Count == 0));
            writer.Detect((Package == null));
            writer.Detect((SevenDayTaked == null || SevenDayTaked.Count == 0));
            writer.Detect((ServerTime == 0));
            writer.Detect((SlotList == null || SlotList.Count == 0));
            writer.Detect((CurExp == 0));
            writer.Detect((RoleAttribute == null));
            writer.Detect((LeftDoubleTime == 0));
            writer.Detect((DiamondUseCnt == 0));
            writer.Detect((PkPint == 0));
            // MonthCardUser is the class's one bool, so its empty case is false and the check is
            // negated.
            writer.Detect((!MonthCardUser));
            writer.Detect((MonthCardSecLeft == 0));
            writer.Detect((ServerName == ""));
            writer.Detect((GuildId == 0));
            writer.Detect((GuildName == ""));
            writer.Detect((SkillList == null || SkillList.Count == 0));
            writer.Detect((OnPosSkill == null || OnPosSkill.Count == 0));
            writer.Detect((ChargeAddr == ""));
            writer.Detect((SignDay == 0));
            writer.Detect((TowerLevel == 0));
            writer.Detect((WorldBossBattleTime == 0));
            writer.Detect((LeftGoldAdTimes == 0));
            writer.Detect((ChargeAmount == 0));
            writer.Detect((Settings == null || Settings.Count == 0));
            // SkillOnPosIndex.One is the value reported as empty, not a numeric zero.
            writer.Detect((PosIndexNumber == SkillOnPosIndex.One));
            writer.Detect((ExpRateNum == 0));
            writer.Detect((RebirthLevel == 0));
            writer.Detect((PracticeLevel == 0));
        }
    }
    /// <summary>
    /// Twenty-five int stats nested in AccountInfo.RoleAttribute. Every field has the same width,
    /// so a reorder on one side would still parse but would put each value into the wrong stat.
    /// </summary>
    public class Attribute : ISerializable
    {
        public int Hpmax;
        public int Mpmax;
        public int Atkmin;
        public int Atkmax;
        public int Defmin;
        public int Defmax;
        public int DmgIncr;
        public int DmgDesc;
        public int Critical;
        public int CriticalDmg;
        public int Hit;
        public int Luck;
        public int AtkSpeed;
        public int ExpUp;
        public int HpPercent;
        public int MpPercent;
        public int AttackRate;
        public int DefRate;
        public int SuckBlood;
        public int IgnoreDef;
        public int Batter;
        public int GoldGainUp;
        public int SkillCdDown;
        public int HpRecover;
        public int MpRecover;
        /// <summary>
        /// Each stat is one WriteInt32. A new stat needs a matching line at the same position in
        /// Deserialize and Detect.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Hpmax);
            writer.WriteInt32(Mpmax);
            writer.WriteInt32(Atkmin);
            writer.WriteInt32(Atkmax);
            writer.WriteInt32(Defmin);
            writer.WriteInt32(Defmax);
            writer.WriteInt32(DmgIncr);
            writer.WriteInt32(DmgDesc);
            writer.WriteInt32(Critical);
            writer.WriteInt32(CriticalDmg);
            writer.WriteInt32(Hit);
            writer.WriteInt32(Luck);
            writer.WriteInt32(AtkSpeed);
            writer.WriteInt32(ExpUp);
            writer.WriteInt32(HpPercent);
            writer.WriteInt32(MpPercent);
            writer.WriteInt32(AttackRate);
            writer.WriteInt32(DefRate);
            writer.WriteInt32(SuckBlood);
            writer.WriteInt32(IgnoreDef);
            writer.WriteInt32(Batter);
            writer.WriteInt32(GoldGainUp);
            writer.WriteInt32(SkillCdDown);
            writer.WriteInt32(HpRecover);
            writer.WriteInt32(MpRecover);
        }
        public void Deserialize(BinaryReader reader)
        {
            Hpmax = reader.ReadInt32();
            Mpmax = reader.ReadInt32();
            Atkmin = reader.ReadInt32();
            Atkmax = reader.ReadInt32();
            Defmin = reader.ReadInt32();
            Defmax = reader.ReadInt32();
            DmgIncr = reader.ReadInt32();
            DmgDesc = reader.ReadInt32();
            Critical = reader.ReadInt32();
            CriticalDmg = reader.ReadInt32();
            Hit = reader.ReadInt32();
            Luck = reader.ReadInt32();
            AtkSpeed = reader.ReadInt32();
            ExpUp = reader.ReadInt32();
            HpPercent = reader.ReadInt32();
            MpPercent = reader.ReadInt32();
            AttackRate = reader.ReadInt32();
            DefRate = reader.ReadInt32();
            SuckBlood = reader.ReadInt32();
            IgnoreDef = reader.ReadInt32();
            Batter = reader.ReadInt32();
            GoldGainUp = reader.ReadInt32();
            SkillCdDown = reader.ReadInt32();
            HpRecover = reader.ReadInt32();
            MpRecover = reader.ReadInt32();
        }
        /// <summary>
        /// Example: Hpmax=500, Atkmin=10 and Atkmax=20 with the rest at zero gives false for the
        /// first, third and fourth flags and true for the other 22.
        /// </summary>
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((Hpmax == 0));
            writer.Detect((Mpmax == 0));
            writer.Detect((Atkmin == 0));
            writer.Detect((Atkmax == 0));
            writer.Detect((Defmin == 0));
            writer.Detect((Defmax == 0));
            writer.Detect((DmgIncr == 0));
            writer.Detect((DmgDesc == 0));
            writer.Detect((Critical == 0));
            writer.Detect((CriticalDmg == 0));
            writer.Detect((Hit == 0));
            writer.Detect((Luck == 0));
            writer.Detect((AtkSpeed == 0));
            writer.Detect((ExpUp == 0));
            writer.Detect((HpPercent == 0));
            writer.Detect((MpPercent == 0));
            writer.Detect((AttackRate == 0));
            writer.Detect((DefRate == 0));
            writer.Detect((SuckBlood == 0));
            writer.Detect((IgnoreDef == 0));
            writer.Detect((Batter == 0));
            writer.Detect((GoldGainUp == 0));
            writer.Detect((SkillCdDown == 0));
            writer.Detect((HpRecover == 0));
            writer.Detect((MpRecover == 0));
        }
    }
    /// <summary>
    /// Pairs a nested Item with an EquipIndex value; AccountInfo.Equip holds a list of these.
    /// </summary>
    public class Equip : ISerializable
    {
        public Item Item;
        public EquipIndex Index;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct<Item>(Item);
            writer.WriteEnum<EquipIndex>(Index);
        }
        public void Deserialize(BinaryReader reader)
        {
            Item = reader.ReadStruct<Item>();
            Index = reader.ReadEnum<EquipIndex>();
        }
        public void Detect(BinaryWriter writer)
        {
            // A missing Item reports true, and so does an Index equal to EquipIndex.NoneEquip; an
            // Item with Index NoneEquip gives false, then true.
            writer.Detect((Item == null));
            writer.Detect((Index == EquipIndex.NoneEquip));
        }
    }
}
