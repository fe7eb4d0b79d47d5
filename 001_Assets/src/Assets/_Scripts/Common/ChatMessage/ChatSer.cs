/*
 * Defines the chat messages as ISerializable classes that flatten their fields through the
 * project's BinaryWriter and BinaryReader. In each class, Serialize writes the fields in
 * declaration order and Deserialize reads them back in that same order. Detect passes
 * writer.Detect one flag per field, in that order, telling whether the field still holds its empty
 * value: an empty string, zero, false, or a null or empty list or dictionary. A field must
 * therefore be added, removed or moved in all three methods alike, or the reader will take bytes
 * meant for another field.
 */
using System.Collections.Generic;
using Serializer;

namespace Chat
{
    public class PlayerOnlineStateNotify : ISerializable
    {
        public string Uid;
        public bool Online;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Uid);
            writer.WriteBool(Online);
        }

        public void Deserialize(BinaryReader reader)
        {
            Uid = reader.ReadString();
            Online = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            // Online counts as empty when it is false, the default of a bool.
            writer.Detect(Uid == "");
            writer.Detect(!Online);
        }
    }

    public class ReqAssignToServer : ISerializable
    {
        public string UserId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(UserId);
        }

        public void Deserialize(BinaryReader reader)
        {
            UserId = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(UserId == "");
        }
    }

    public class ReqChangeTroop : ISerializable
    {
        public string TroopId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(TroopId);
        }

        public void Deserialize(BinaryReader reader)
        {
            TroopId = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(TroopId == "");
        }
    }

    /// <summary>
    /// ToWho and Way sit between the two ints, so the order on the wire is string, int, string,
    /// string, int.
    /// </summary>
    public class ReqChat : ISerializable
    {
        public string Msg;
        public int Kind;
        public string ToWho;
        public string Way;
        public int Level;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Msg);
            writer.WriteInt32(Kind);
            writer.WriteString(ToWho);
            writer.WriteString(Way);
            writer.WriteInt32(Level);
        }

        public void Deserialize(BinaryReader reader)
        {
            Msg = reader.ReadString();
            Kind = reader.ReadInt32();
            ToWho = reader.ReadString();
            Way = reader.ReadString();
            Level = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // Compares with "" only, so a null Msg counts as not empty. For example, Msg "hi" with
            // Kind 0 yields false and then true for the first two flags.
            writer.Detect(Msg == "");
            writer.Detect(Kind == 0);
            writer.Detect(ToWho == "");
            writer.Detect(Way == "");
            writer.Detect(Level == 0);
        }
    }

    public class ReqPlayerOnlineState : ISerializable
    {
        /// <summary>
        /// Starts as an empty list, so a new request serializes a zero-length list and Detect
        /// reports it as empty.
        /// </summary>
        public List<string> PersonList = new List<string>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringList(PersonList);
        }

        public void Deserialize(BinaryReader reader)
        {
            // Replaces the list with the one read instead of adding to the existing one.
            PersonList = reader.ReadStringList();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(PersonList == null || PersonList.Count == 0);
        }
    }

    public class ResAssignToServer : ISerializable
    {
        public bool Succeed;
        public long ServerTime;
        /// <summary>
        /// WriteStructList writes each element through ResChat.Serialize, so the field order of
        /// ResChat is also part of this message's layout.
        /// </summary>
        public List<ResChat> HistoryChat = new List<ResChat>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
            writer.WriteInt64(ServerTime);
            writer.WriteStructList(HistoryChat);
        }

        public void Deserialize(BinaryReader reader)
        {
            Succeed = reader.ReadBool();
            ServerTime = reader.ReadInt64();
            // Replaces the initial empty list with the ResChat elements just read.
            HistoryChat = reader.ReadStructList<ResChat>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(!Succeed);
            // A ServerTime of exactly 0 is reported as empty.
            writer.Detect(ServerTime == 0L);
            writer.Detect(HistoryChat == null || HistoryChat.Count == 0);
        }
    }

    public class ResChangeTroop : ISerializable
    {
        public bool Succeed;
        /// <summary>
        /// Same element type as in ResAssignToServer, but with no ServerTime between Succeed and
        /// the list.
        /// </summary>
        public List<ResChat> HistoryChat = new List<ResChat>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
            writer.WriteStructList(HistoryChat);
        }

        public void Deserialize(BinaryReader reader)
        {
            Succeed = reader.ReadBool();
            HistoryChat = reader.ReadStructList<ResChat>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(!Succeed);
            writer.Detect(HistoryChat == null || HistoryChat.Count == 0);
        }
    }

    /// <summary>
    /// Used both as a message on its own and as the element type of the HistoryChat lists above, so
    /// any change here alters three layouts.
    /// </summary>
    public class ResChat : ISerializable
    {
        public string Msg;
        public int Kind;
        public string Way;
        public string SelfUid;
        public string SelfName;
        public int Level;
        public long Time;
        public string ServerName;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteString(Msg);
            writer.WriteInt32(Kind);
            writer.WriteString(Way);
            writer.WriteString(SelfUid);
            writer.WriteString(SelfName);
            writer.WriteInt32(Level);
            // Time is the only 64-bit field, written between Level and ServerName.
            writer.WriteInt64(Time);
            writer.WriteString(ServerName);
        }

        public void Deserialize(BinaryReader reader)
        {
            Msg = reader.ReadString();
            Kind = reader.ReadInt32();
            Way = reader.ReadString();
            SelfUid = reader.ReadString();
            SelfName = reader.ReadString();
            Level = reader.ReadInt32();
            Time = reader.ReadInt64();
            ServerName = reader.ReadString();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Msg == "");
            writer.Detect(Kind == 0);
            writer.Detect(Way == "");
            writer.Detect(SelfUid == "");
            writer.Detect(SelfName == "");
            writer.Detect(Level == 0);
            writer.Detect(Time == 0L);
            writer.Detect(ServerName == "");
        }
    }

    public class ResPlayerOnlineState : ISerializable
    {
        /// <summary>
        /// Maps a string key to a long value. WriteStringInt64 and ReadStringInt64 handle the whole
        /// dictionary as a single field.
        /// </summary>
        public Dictionary<string, long> PersonState = new Dictionary<string, long>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStringInt64(PersonState);
        }

        public void Deserialize(BinaryReader reader)
        {
            PersonState = reader.ReadStringInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(PersonState == null || PersonState.Count == 0);
        }
    }
}
