/*
 * Defines the mail payloads: a single mail record, a notification wrapping a list of those
 * records, a delete request keyed by string, and an empty list request. Each type writes its
 * fields in declaration order, reads them back in that same order, and hands Detect per-field
 * default flags in that order too.
 */
using System.Collections.Generic;
namespace LogicSer
{
    public class Mail : Serializer.ISerializable
    {
       /// <summary>
       /// Eight fields go out as MailId and Msg, two bools, the SimpleItem list, SendTime and
       /// EndTime, and Title last. Title sits at the end of the stream even though it is a string,
       /// so inserting a field anywhere before it shifts its position.
       /// </summary>
       public string MailId ;
		public string Msg ;
		public bool Read ;
		public bool TakeReward ;
		public System.Collections.Generic.List<SimpleItem> ItemList = new System.Collections.Generic.List<SimpleItem>();
		public long SendTime ;
		public long EndTime ;
		public string Title ;
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteString(MailId);
		writer.WriteString(Msg);
		writer.WriteBool(Read);
		writer.WriteBool(TakeReward);
		writer.WriteStructList(ItemList);
		writer.WriteInt64(SendTime);
		writer.WriteInt64(EndTime);
		writer.WriteString(Title);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           MailId = reader.ReadString();
		Msg = reader.ReadString();
		Read = reader.ReadBool();
		TakeReward = reader.ReadBool();
		ItemList = reader.ReadStructList<SimpleItem>();
		SendTime = reader.ReadInt64();
		EndTime = reader.ReadInt64();
		Title = reader.ReadString();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           // String fields count as empty only when they equal ""; a null string compares unequal
           // and reports false.
           writer.Detect(MailId == "");
		writer.Detect(Msg == "");
		writer.Detect(!Read);
		writer.Detect(!TakeReward);
		writer.Detect(ItemList == null || ItemList.Count == 0);
		writer.Detect(SendTime == 0L);
		writer.Detect(EndTime == 0L);
		writer.Detect(Title == "");
       }
    }
    public class NewMailNotify : Serializer.ISerializable
    {
       /// <summary>
       /// Holds whole Mail objects, each carrying its own SimpleItem list.
       /// </summary>
       public System.Collections.Generic.List<Mail> MailList = new System.Collections.Generic.List<Mail>();
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStructList(MailList);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           MailList = reader.ReadStructList<Mail>();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(MailList == null || MailList.Count == 0);
       }
    }
    public class ReqDeleteMail : Serializer.ISerializable
    {
       /// <summary>
       /// String keys paired with bool values. WriteStringBool and ReadStringBool carry both the
       /// keys and the values, and Detect treats a null dictionary and an empty one alike.
       /// </summary>
       public System.Collections.Generic.Dictionary<string,bool> MailUidList = new System.Collections.Generic.Dictionary<string,bool>();
       public void Serialize(Serializer.BinaryWriter writer)
       {
           writer.WriteStringBool(MailUidList);
       }
       public void Deserialize(Serializer.BinaryReader reader)
       {
           MailUidList = reader.ReadStringBool();
       }
       public void Detect(Serializer.BinaryWriter  writer)
       {
           writer.Detect(MailUidList == null || MailUidList.Count == 0);
       }
    }
    public class ReqMailList : Serializer.ISerializable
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
