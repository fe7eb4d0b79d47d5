/*
 * Defines the player-side request and response payloads exchanged through Serializer. Each class
 * writes its fields to a BinaryWriter, reads them back from a BinaryReader in the same sequence,
 * and hands Detect one default-value flag per field in that sequence. The order of the calls
 * inside Serialize, not the order the fields are declared, fixes the byte layout; ReqUsedItem and
 * ResEquipStrengthen both write a later-declared field first. Many of the responses carry only a
 * Succeed bool, and several requests and responses have no fields.
 */
namespace LogicSer
{
    public class ReqAlterName : Serializer.ISerializable
    {
       /// <summary>
       /// The payload is exactly one WriteString call, and ReqCreateNewRole below uses the
       /// identical single-string layout.
       /// </summary>
       public string Name ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteString(Name);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Name = reader.ReadString();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Name == "");
       }
    }
    public class ReqBuyShopItem : Serializer.ISerializable
    {
       /// <summary>
       /// CnfId then Count, both int32. A Count of 0 is flagged as empty by Detect just as an unset
       /// CnfId is.
       /// </summary>
       public int CnfId ;
		public int Count ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(CnfId);
		writer.WriteInt32(Count);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           CnfId = reader.ReadInt32();
		Count = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(CnfId == 0);
		writer.Detect(Count == 0);
       }
    }
    public class ReqChangeMap : Serializer.ISerializable
    {
       /// <summary>
       /// A single int32. Detect reports a MapId of 0 as empty. ResChangeMap holds only a Succeed
       /// bool.
       /// </summary>
       public int MapId ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(MapId);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           MapId = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(MapId == 0);
       }
    }
    public class ReqCreateNewRole : Serializer.ISerializable
    {
       public string Name ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteString(Name);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Name = reader.ReadString();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Name == "");
       }
    }
    /// <summary>
    /// No payload: Serialize and Deserialize touch no bytes, and ResEnterGame below is empty in the
    /// same way.
    /// </summary>
    public class ReqEnterGame : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ReqEquipItem : Serializer.ISerializable
    {
       /// <summary>
       /// Written as an enum, an int64 and an int32, in that order. ReqRingEquipSave has the same
       /// shape but sends its Index through WriteInt32 instead of WriteEnum.
       /// </summary>
       public EquipIndex Index ;
		public long ItemUid ;
		public int Type ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteEnum(Index);
		writer.WriteInt64(ItemUid);
		writer.WriteInt32(Type);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Index = reader.ReadEnum<EquipIndex>();
		ItemUid = reader.ReadInt64();
		Type = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           // EquipIndex.NoneEquip is the member Detect treats as the default for Index.
           writer.Detect(Index == EquipIndex.NoneEquip);
		writer.Detect(ItemUid == 0L);
		writer.Detect(Type == 0);
       }
    }
    public class ReqEquipStrengthen : Serializer.ISerializable
    {
       /// <summary>
       /// ItemUid alone, written as an int64. ReqInsertItemToStorage and ReqTakeItemFormStorage use
       /// the same one-field layout.
       /// </summary>
       public long ItemUid ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt64(ItemUid);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           ItemUid = reader.ReadInt64();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(ItemUid == 0L);
       }
    }
    public class ReqGetStorageData : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ReqInsertItemToStorage : Serializer.ISerializable
    {
       public long ItemUid ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt64(ItemUid);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           ItemUid = reader.ReadInt64();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(ItemUid == 0L);
       }
    }
    public class ReqLevelUpSkill : Serializer.ISerializable
    {
       /// <summary>
       /// SkillId as an int32, then the Hero bool. Deserialize has to take the int32 before the
       /// bool, and Detect reports Hero as empty when it is false.
       /// </summary>
       public int SkillId ;
		public bool Hero ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(SkillId);
		writer.WriteBool(Hero);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           SkillId = reader.ReadInt32();
		Hero = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(SkillId == 0);
		writer.Detect(!Hero);
       }
    }
    public class ReqLogin : Serializer.ISerializable
    {
       /// <summary>
       /// Token is the only field, so this payload is one string and nothing else.
       /// </summary>
       public string Token ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteString(Token);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Token = reader.ReadString();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Token == "");
       }
    }
    public class ReqLotteryPick : Serializer.ISerializable
    {
       /// <summary>
       /// The PickType enum followed by the UseItem bool. Detect flags PickType.None as the default
       /// for the enum. ResLotteryPick has no fields at all.
       /// </summary>
       public PickType PickType ;
		public bool UseItem ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteEnum(PickType);
		writer.WriteBool(UseItem);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           PickType = reader.ReadEnum<PickType>();
		UseItem = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(PickType == PickType.None);
		writer.Detect(!UseItem);
       }
    }
    public class ReqOpenSkillPanel : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ReqPractice : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ReqRingEquipSave : Serializer.ISerializable
    {
       /// <summary>
       /// Index, ItemUid and Type are written as int32, int64 and int32. For example, Index 0,
       /// ItemUid 0 and Type 0 give Detect the flags true, true, true.
       /// </summary>
       public int Index ;
		public long ItemUid ;
		public int Type ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(Index);
		writer.WriteInt64(ItemUid);
		writer.WriteInt32(Type);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Index = reader.ReadInt32();
		ItemUid = reader.ReadInt64();
		Type = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Index == 0);
		writer.Detect(ItemUid == 0L);
		writer.Detect(Type == 0);
       }
    }
    public class ReqSetSkillOnPos : Serializer.ISerializable
    {
       public int SkillId ;
		public int Index ;
		/// <summary>
		/// Tp is written last, through WriteEnum, after the two int32 fields.
		/// </summary>
		public SkillOnPosIndex Tp ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(SkillId);
		writer.WriteInt32(Index);
		writer.WriteEnum(Tp);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           SkillId = reader.ReadInt32();
		Index = reader.ReadInt32();
		Tp = reader.ReadEnum<SkillOnPosIndex>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(SkillId == 0);
		writer.Detect(Index == 0);
		// SkillOnPosIndex.One is the value treated as the default here, so a Tp set to One makes
		// Detect report true.
		writer.Detect(Tp == SkillOnPosIndex.One);
       }
    }
    public class ReqSwitchSkillPosIndex : Serializer.ISerializable
    {
       public SkillOnPosIndex TpIndex ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteEnum(TpIndex);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           TpIndex = reader.ReadEnum<SkillOnPosIndex>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           // The same rule as in ReqSetSkillOnPos applies: TpIndex reports empty when it is
           // SkillOnPosIndex.One.
           writer.Detect(TpIndex == SkillOnPosIndex.One);
       }
    }
    public class ReqTakeItemFormStorage : Serializer.ISerializable
    {
       public long ItemUid ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt64(ItemUid);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           ItemUid = reader.ReadInt64();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(ItemUid == 0L);
       }
    }
    public class ReqTakeRedProfit : Serializer.ISerializable
    {
       /// <summary>
       /// Uid is the only field, an int64. ResTakeRedProfit holds a list of Item.
       /// </summary>
       public long Uid ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt64(Uid);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Uid = reader.ReadInt64();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Uid == 0L);
       }
    }
    public class ReqUsedItem : Serializer.ISerializable
    {
       public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();
		public int UseType ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           // List is declared first, but UseType is written before it, and both Deserialize and
           // Detect follow this write order. Swapping either pair of calls in only one method
           // would make the reader take the int32 and the list bytes out of order.
           writer.WriteInt32(UseType);
		writer.WriteStructList(List);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           UseType = reader.ReadInt32();
		List = reader.ReadStructList<Item>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(UseType == 0);
		writer.Detect(List == null || List.Count == 0);
       }
    }
    /// <summary>
    /// No fields, unlike ReqAlterName, which carries a single Name string.
    /// </summary>
    public class ResAlterName : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ResBuyShopItem : Serializer.ISerializable
    {
       /// <summary>
       /// Succeed is the only field, and Detect reports it as empty when it is false, so a false
       /// result and an unset field look the same to Detect. ResChangeMap, ResInsertItemToStorage,
       /// ResLevelUpSkill and ResTakeItemFormStorage use this same single-bool layout.
       /// </summary>
       public bool Succeed ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
       }
    }
    public class ResChangeMap : Serializer.ISerializable
    {
       public bool Succeed ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
       }
    }
    public class ResCreateNewRole : Serializer.ISerializable
    {
       public bool Succeed ;
		/// <summary>
		/// A Succeed bool, then an AccountInfo struct. ResLogin uses the same bool-then-AccountInfo
		/// layout, with IsNewHuman in the bool position.
		/// </summary>
		public AccountInfo Info ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
		writer.WriteStruct(Info);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
		Info = reader.ReadStruct<AccountInfo>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
		// Info is flagged only when it is null; Detect does not inspect its contents here.
		writer.Detect(Info == null);
       }
    }
    public class ResEnterGame : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ResEquipItem : Serializer.ISerializable
    {
       /// <summary>
       /// An Equip struct, then the TakeOff bool. ResRingEquipSave has this same layout, and
       /// ResHeroEquip adds an Attribute after it.
       /// </summary>
       public Equip CurWearing ;
		public bool TakeOff ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStruct(CurWearing);
		writer.WriteBool(TakeOff);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           CurWearing = reader.ReadStruct<Equip>();
		TakeOff = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(CurWearing == null);
		writer.Detect(!TakeOff);
       }
    }
    public class ResEquipStrengthen : Serializer.ISerializable
    {
       public bool Succeed ;
		/// <summary>
		/// Declared before Level, yet Serialize writes Succeed, then Level, then this list, and
		/// Deserialize and Detect keep that write order. For example, Succeed false, Level 0 and an
		/// empty list give Detect the flags true, true, true.
		/// </summary>
		public System.Collections.Generic.List<int> StrengthAttribute = new System.Collections.Generic.List<int>();
		public int Level ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
		writer.WriteInt32(Level);
		writer.WriteInt32List(StrengthAttribute);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
		Level = reader.ReadInt32();
		StrengthAttribute = reader.ReadInt32List();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
		writer.Detect(Level == 0);
		writer.Detect(StrengthAttribute == null || StrengthAttribute.Count == 0);
       }
    }
    public class ResGetStorageData : Serializer.ISerializable
    {
       /// <summary>
       /// A single Item list written by WriteStructList. A null list and an empty list both make
       /// Detect report true.
       /// </summary>
       public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStructList(List);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           List = reader.ReadStructList<Item>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(List == null || List.Count == 0);
       }
    }
    public class ResInsertItemToStorage : Serializer.ISerializable
    {
       public bool Succeed ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
       }
    }
    public class ResLevelUpSkill : Serializer.ISerializable
    {
       public bool Succeed ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
       }
    }
    public class ResLogin : Serializer.ISerializable
    {
       /// <summary>
       /// Detect reports IsNewHuman as empty when it is false, and Info when it is null.
       /// </summary>
       public bool IsNewHuman ;
		public AccountInfo Info ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(IsNewHuman);
		writer.WriteStruct(Info);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           IsNewHuman = reader.ReadBool();
		Info = reader.ReadStruct<AccountInfo>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!IsNewHuman);
		writer.Detect(Info == null);
       }
    }
    public class ResLotteryPick : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ResOpenSkillPanel : Serializer.ISerializable
    {
       /// <summary>
       /// A SkillInfo list, the same element type that ResHeroSkillList carries.
       /// </summary>
       public System.Collections.Generic.List<SkillInfo> Info = new System.Collections.Generic.List<SkillInfo>();
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStructList(Info);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Info = reader.ReadStructList<SkillInfo>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Info == null || Info.Count == 0);
       }
    }
    public class ResPractices : Serializer.ISerializable
    {
       /// <summary>
       /// A single int32, and Detect flags a Level of 0.
       /// </summary>
       public int Level ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(Level);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Level = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Level == 0);
       }
    }
    public class ResRingEquipSave : Serializer.ISerializable
    {
       public Equip CurWearing ;
		public bool TakeOff ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStruct(CurWearing);
		writer.WriteBool(TakeOff);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           CurWearing = reader.ReadStruct<Equip>();
		TakeOff = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(CurWearing == null);
		writer.Detect(!TakeOff);
       }
    }
    /// <summary>
    /// ResSetSkillOnPos and ResSwitchSkillPosIndex have no fields, so nothing is written or read
    /// for either of them.
    /// </summary>
    public class ResSetSkillOnPos : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ResSwitchSkillPosIndex : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
    public class ResTakeItemFormStorage : Serializer.ISerializable
    {
       public bool Succeed ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteBool(Succeed);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Succeed = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(!Succeed);
       }
    }
    public class ResTakeRedProfit : Serializer.ISerializable
    {
       /// <summary>
       /// An Item list from WriteStructList. Detect treats null and zero entries alike, so a
       /// payload with no items is flagged as empty.
       /// </summary>
       public System.Collections.Generic.List<Item> List = new System.Collections.Generic.List<Item>();
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStructList(List);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           List = reader.ReadStructList<Item>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(List == null || List.Count == 0);
       }
    }
    /// <summary>
    /// No fields, in contrast to ReqUsedItem, which carries UseType and an Item list.
    /// </summary>
    public class ResUsedItem : Serializer.ISerializable
    {
       public void Serialize(Serializer.BinaryWriter writer)
       {
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
       }
    }
}
