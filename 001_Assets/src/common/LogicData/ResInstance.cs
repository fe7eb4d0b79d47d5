/*
 * Defines the instance-related request and response payloads for Serializer. Each type writes its
 * fields with a BinaryWriter, reads them back with a BinaryReader in the same sequence, and
 * reports per-field default flags through Detect in that sequence too. GameInstanceBigWorld is a
 * payload in its own right and is also the value type of ResGameInstanceData's dictionary. Several
 * request and response types here carry no fields at all.
 */
using System.Collections.Generic;
namespace LogicSer
{
    public class GameInstanceBigWorld : Serializer.ISerializable
    {
       /// <summary>
       /// Int32-to-int32 dictionary, written as one block by WriteInt32Int32 before LeftTime.
       /// Detect reports a null dictionary and one with zero entries the same way.
       /// </summary>
       public System.Collections.Generic.Dictionary<int,int> InstanceList = new System.Collections.Generic.Dictionary<int,int>();
		public int LeftTime ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32Int32(InstanceList);
		writer.WriteInt32(LeftTime);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           // The returned dictionary replaces the initial empty one, so InstanceList may be a
           // different object after every read.
           InstanceList = reader.ReadInt32Int32();
		LeftTime = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(InstanceList == null || InstanceList.Count == 0);
		writer.Detect(LeftTime == 0);
       }
    }
    /// <summary>
    /// No fields: Serialize, Deserialize and Detect are empty, as they are in ReqGameInstanceLeave
    /// below.
    /// </summary>
    public class ReqGameInstanceData : Serializer.ISerializable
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
    public class ReqGameInstanceEnterMap : Serializer.ISerializable
    {
       /// <summary>
       /// Written as int32 CnfMapId, int32 MId, then the bool Fast. Deserialize must read them in
       /// exactly that order, because it takes the values in sequence without any field tags.
       /// </summary>
       public int CnfMapId ;
		public int MId ;
		public bool Fast ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(CnfMapId);
		writer.WriteInt32(MId);
		writer.WriteBool(Fast);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           CnfMapId = reader.ReadInt32();
		MId = reader.ReadInt32();
		Fast = reader.ReadBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(CnfMapId == 0);
		writer.Detect(MId == 0);
		// Fast is reported as empty when it is false, which matches the bool default.
		writer.Detect(!Fast);
       }
    }
    public class ReqGameInstanceLeave : Serializer.ISerializable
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
    public class ReqSelectTarget : Serializer.ISerializable
    {
       /// <summary>
       /// A TargetUid of 0 is what Detect flags as empty, so in that check 0 cannot be told apart
       /// from an unset target.
       /// </summary>
       public long TargetUid ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt64(TargetUid);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           TargetUid = reader.ReadInt64();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(TargetUid == 0L);
       }
    }
    public class ResGameInstanceData : Serializer.ISerializable
    {
       /// <summary>
       /// Keys are int32 and values are GameInstanceBigWorld objects, so each entry holds its own
       /// int-to-int map plus a LeftTime. WorldPoint is written only after the whole dictionary.
       /// </summary>
       public System.Collections.Generic.Dictionary<int,GameInstanceBigWorld> InstanceList = new System.Collections.Generic.Dictionary<int,GameInstanceBigWorld>();
		public int WorldPoint ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32Struct(InstanceList);
		writer.WriteInt32(WorldPoint);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           InstanceList = reader.ReadInt32Struct<GameInstanceBigWorld>();
		WorldPoint = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(InstanceList == null || InstanceList.Count == 0);
		writer.Detect(WorldPoint == 0);
       }
    }
    public class ResGameInstanceEnterMap : Serializer.ISerializable
    {
       /// <summary>
       /// A single int32; Detect reports a LeftSec of 0 as empty.
       /// </summary>
       public int LeftSec ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteInt32(LeftSec);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           LeftSec = reader.ReadInt32();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(LeftSec == 0);
       }
    }
    /// <summary>
    /// ResGameInstanceLeave and ResSelectTarget carry no fields, so neither writes nor reads any
    /// bytes. ReqSelectTarget's TargetUid has no counterpart field in ResSelectTarget.
    /// </summary>
    public class ResGameInstanceLeave : Serializer.ISerializable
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
    public class ResSelectTarget : Serializer.ISerializable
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
