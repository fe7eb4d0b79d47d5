/*
 * Defines hero-related message payloads, each implementing Serializer.ISerializable with three
 * matching methods. Serialize writes the fields to a BinaryWriter, Deserialize reads them back
 * from a BinaryReader in the same sequence, and Detect hands the writer one flag per field saying
 * whether that field holds its default value. The classes share no state. The order of the calls
 * inside Serialize fixes the byte layout, so Deserialize and Detect have to follow that sequence
 * whenever a field is added, removed or moved.
 */
namespace LogicSer
{
    /// <summary>
    /// Carries one HeroData struct and nothing else. ResHeroUnlock below calls the same WriteStruct
    /// and ReadStruct&lt;HeroData&gt; pair, so the two classes produce identical payload layouts.
    /// </summary>
    public class ResHeroData : Serializer.ISerializable
    {
       public HeroData Data;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStruct(Data);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Data = reader.ReadStruct<HeroData>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           // Only a null reference counts as empty here; a HeroData object whose own fields are
           // all default still reports false.
           writer.Detect(Data == null);
       }
    }
    public class ResHeroEquip : Serializer.ISerializable
    {
       /// <summary>
       /// The first two fields match ResEquipItem and ResRingEquipSave, but this class writes an
       /// Attribute struct after them, so its payload is longer by that trailing struct.
       /// </summary>
       public Equip CurWearing ;
		public bool TakeOff ;
		public Attribute CurAttribute ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStruct(CurWearing);
		writer.WriteBool(TakeOff);
		writer.WriteStruct(CurAttribute);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           CurWearing = reader.ReadStruct<Equip>();
		TakeOff = reader.ReadBool();
		CurAttribute = reader.ReadStruct<Attribute>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(CurWearing == null);
		// Bool flags are inverted, because false is the default: !TakeOff is true exactly when
		// TakeOff is false.
		writer.Detect(!TakeOff);
		writer.Detect(CurAttribute == null);
       }
    }
    public class ResHeroExpLvUp : Serializer.ISerializable
    {
       /// <summary>
       /// Written as two int64 values, then an int32, then the Attribute struct. For example,
       /// CurExp 0, MaxExp 0 and CurLv 0 with a null CurAttribute give Detect the flags true, true,
       /// true, true in that order.
       /// </summary>
       public long CurExp ;
		public long MaxExp ;
		public int CurLv ;
		public Attribute CurAttribute ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt64(CurExp);
		writer.WriteInt64(MaxExp);
		writer.WriteInt32(CurLv);
		writer.WriteStruct(CurAttribute);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           CurExp = reader.ReadInt64();
		MaxExp = reader.ReadInt64();
		CurLv = reader.ReadInt32();
		CurAttribute = reader.ReadStruct<Attribute>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(CurExp == 0L);
		writer.Detect(MaxExp == 0L);
		writer.Detect(CurLv == 0);
		writer.Detect(CurAttribute == null);
       }
    }
    public class ResHeroSkillDel : Serializer.ISerializable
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
    public class ResHeroSkillList : Serializer.ISerializable
    {
       /// <summary>
       /// Starts as an empty list, but Deserialize replaces the reference with whatever
       /// ReadStructList returns, so a reference taken before a read does not see the new items.
       /// </summary>
       public System.Collections.Generic.List<SkillInfo> List = new System.Collections.Generic.List<SkillInfo>();
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStructList(List);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           List = reader.ReadStructList<SkillInfo>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(List == null || List.Count == 0);
       }
    }
    public class ResHeroSkillSetState : Serializer.ISerializable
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
    public class ResHeroUnlock : Serializer.ISerializable
    {
       public HeroData Data;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStruct(Data);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           Data = reader.ReadStruct<HeroData>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(Data == null);
       }
    }
    /// <summary>
    /// Has no fields: Serialize writes no bytes, Deserialize consumes none, and Detect reports no
    /// flags.
    /// </summary>
    public class ResRebirth : Serializer.ISerializable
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
