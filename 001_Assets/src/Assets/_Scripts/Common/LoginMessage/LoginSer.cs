/*
 * Defines the login-side messages as ISerializable classes: requests for account login, SDK login,
 * registration, Pwd changes, bulletins and choosing a game server, plus their responses and a
 * notice carrying a Url. In each class, Serialize writes the fields in declaration order,
 * Deserialize reads them in the same order, and Detect hands writer.Detect one emptiness flag per
 * field in that order. The three methods therefore have to change together. ServerInfo is the
 * element type of the server lists in ResLoginToSer and ResSDKLogin, so its field order is part of
 * both of those layouts.
 */
using System;
using System.Collections.Generic;
using Serializer;

namespace LoginSer {
    public class NewClientNotify : ISerializable {
        public string Url;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Url);
        }

        public void Deserialize(BinaryReader reader) {
            Url = reader.ReadString();
        }

        public void Detect(BinaryWriter writer) {
            // Compares with "" only, so a null Url is not flagged as empty.
            writer.Detect(Url == "");
        }
    }

    /// <summary>
    /// Has no fields, so all three methods do nothing and the message serializes to nothing of its
    /// own.
    /// </summary>
    public class ReqBulletin : ISerializable {
        public void Serialize(BinaryWriter writer) { }

        public void Deserialize(BinaryReader reader) { }

        public void Detect(BinaryWriter writer) { }
    }

    public class ReqChangePwd : ISerializable {
        public string Account;
        public string OldPwd;
        public string NewPwd;

        /// <summary>
        /// Writes three strings in a row, so the reader must take them in this exact order or
        /// OldPwd and NewPwd land in each other's fields.
        /// </summary>
        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Account);
            writer.WriteString(OldPwd);
            writer.WriteString(NewPwd);
        }

        public void Deserialize(BinaryReader reader) {
            Account = reader.ReadString();
            OldPwd = reader.ReadString();
            NewPwd = reader.ReadString();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(Account == "");
            writer.Detect(OldPwd == "");
            writer.Detect(NewPwd == "");
        }
    }

    public class ReqChooseGameSer : ISerializable {
        public string ChooseUid;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(ChooseUid);
        }

        public void Deserialize(BinaryReader reader) {
            ChooseUid = reader.ReadString();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(ChooseUid == "");
        }
    }

    public class ReqLoginToSer : ISerializable {
        public string Account;
        public string Pwd;
        /// <summary>
        /// Version is written as a 32-bit int after the two strings, and Detect treats 0 as empty.
        /// </summary>
        public int Version;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Account);
            writer.WriteString(Pwd);
            writer.WriteInt32(Version);
        }

        public void Deserialize(BinaryReader reader) {
            Account = reader.ReadString();
            Pwd = reader.ReadString();
            Version = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(Account == "");
            writer.Detect(Pwd == "");
            writer.Detect(Version == 0);
        }
    }

    public class ReqRegisterNewUser : ISerializable {
        public string Account;
        public string Pwd;
        public string DeviceId;
        public string Email;
        public string Platform;

        /// <summary>
        /// All five fields are strings, so a reordering on one side still reads without any type
        /// mismatch but silently puts the values into the wrong fields.
        /// </summary>
        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Account);
            writer.WriteString(Pwd);
            writer.WriteString(DeviceId);
            writer.WriteString(Email);
            writer.WriteString(Platform);
        }

        public void Deserialize(BinaryReader reader) {
            Account = reader.ReadString();
            Pwd = reader.ReadString();
            DeviceId = reader.ReadString();
            Email = reader.ReadString();
            Platform = reader.ReadString();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(Account == "");
            writer.Detect(Pwd == "");
            writer.Detect(DeviceId == "");
            writer.Detect(Email == "");
            writer.Detect(Platform == "");
        }
    }

    public class ReqSDKLogin : ISerializable {
        public string UserId;
        public string Sign;
        /// <summary>
        /// TimeStamp is carried as a string, so Detect checks it against "" rather than 0.
        /// </summary>
        public string TimeStamp;
        public string Channel;
        public string DeviceId;
        public string Platform;
        public int Version;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(UserId);
            writer.WriteString(Sign);
            writer.WriteString(TimeStamp);
            writer.WriteString(Channel);
            writer.WriteString(DeviceId);
            writer.WriteString(Platform);
            // Version comes last, after six strings, and is flagged as empty only when it is 0.
            writer.WriteInt32(Version);
        }

        public void Deserialize(BinaryReader reader) {
            UserId = reader.ReadString();
            Sign = reader.ReadString();
            TimeStamp = reader.ReadString();
            Channel = reader.ReadString();
            DeviceId = reader.ReadString();
            Platform = reader.ReadString();
            Version = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(UserId == "");
            writer.Detect(Sign == "");
            writer.Detect(TimeStamp == "");
            writer.Detect(Channel == "");
            writer.Detect(DeviceId == "");
            writer.Detect(Platform == "");
            writer.Detect(Version == 0);
        }
    }

    public class ResBulletin : ISerializable {
        /// <summary>
        /// The response carries one Line string, while the matching request carries nothing.
        /// </summary>
        public string Line;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Line);
        }

        public void Deserialize(BinaryReader reader) {
            Line = reader.ReadString();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(Line == "");
        }
    }

    public class ResChangePwd : ISerializable {
        public bool Succeed;

        public void Serialize(BinaryWriter writer) {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(BinaryReader reader) {
            Succeed = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer) {
            // Succeed set to false is reported as empty, the same as a bool that was never set.
            writer.Detect(!Succeed);
        }
    }

    public class ResChooseGameSer : ISerializable {
        /// <summary>
        /// Holds two endpoints, Addr with Port and ChatAddr with ChatPort, with Token written
        /// between them. The order on the wire is Addr, Port, Token, ChatAddr, ChatPort.
        /// </summary>
        public string Addr;
        public int Port;
        public string Token;
        public string ChatAddr;
        public int ChatPort;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Addr);
            writer.WriteInt32(Port);
            writer.WriteString(Token);
            writer.WriteString(ChatAddr);
            writer.WriteInt32(ChatPort);
        }

        public void Deserialize(BinaryReader reader) {
            Addr = reader.ReadString();
            Port = reader.ReadInt32();
            Token = reader.ReadString();
            ChatAddr = reader.ReadString();
            ChatPort = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(Addr == "");
            // A Port or ChatPort of 0 is reported as empty.
            writer.Detect(Port == 0);
            writer.Detect(Token == "");
            writer.Detect(ChatAddr == "");
            writer.Detect(ChatPort == 0);
        }
    }

    public class ResLoginToSer : ISerializable {
        public List<ServerInfo> ServerList = new List<ServerInfo>();

        public void Serialize(BinaryWriter writer) {
            // Each ServerInfo is written by its own Serialize inside WriteStructList, so changing
            // ServerInfo changes this message's layout.
            writer.WriteStructList(ServerList);
        }

        public void Deserialize(BinaryReader reader) {
            ServerList = reader.ReadStructList<ServerInfo>();
        }

        public void Detect(BinaryWriter writer) {
            // Null and an empty list produce the same flag, so Detect does not tell them apart.
            writer.Detect(ServerList == null || ServerList.Count == 0);
        }
    }

    public class ResRegisterNewUser : ISerializable {
        public bool Succeed;

        public void Serialize(BinaryWriter writer) {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(BinaryReader reader) {
            Succeed = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(!Succeed);
        }
    }

    public class ResSDKLogin : ISerializable {
        public List<ServerInfo> ServerList = new List<ServerInfo>();
        public string Account;
        public string Pwd;

        /// <summary>
        /// The server list comes first and Account and Pwd follow, so the reader must finish the
        /// whole list before it reaches the two strings.
        /// </summary>
        public void Serialize(BinaryWriter writer) {
            writer.WriteStructList(ServerList);
            writer.WriteString(Account);
            writer.WriteString(Pwd);
        }

        public void Deserialize(BinaryReader reader) {
            ServerList = reader.ReadStructList<ServerInfo>();
            Account = reader.ReadString();
            Pwd = reader.ReadString();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(ServerList == null || ServerList.Count == 0);
            writer.Detect(Account == "");
            writer.Detect(Pwd == "");
        }
    }

    /// <summary>
    /// One entry of a server list. Two strings come first, then three ints, two bools, a string and
    /// a final int.
    /// </summary>
    public class ServerInfo : ISerializable {
        public string Uid;
        public string Name;
        public int State;
        public int OnlineCnt;
        public int Index;
        public bool Recommend;
        public bool Last;
        public string RoleName;
        public int Level;

        public void Serialize(BinaryWriter writer) {
            writer.WriteString(Uid);
            writer.WriteString(Name);
            writer.WriteInt32(State);
            writer.WriteInt32(OnlineCnt);
            writer.WriteInt32(Index);
            writer.WriteBool(Recommend);
            writer.WriteBool(Last);
            writer.WriteString(RoleName);
            writer.WriteInt32(Level);
        }

        public void Deserialize(BinaryReader reader) {
            Uid = reader.ReadString();
            Name = reader.ReadString();
            State = reader.ReadInt32();
            OnlineCnt = reader.ReadInt32();
            Index = reader.ReadInt32();
            Recommend = reader.ReadBool();
            Last = reader.ReadBool();
            RoleName = reader.ReadString();
            Level = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer) {
            writer.Detect(Uid == "");
            writer.Detect(Name == "");
            writer.Detect(State == 0);
            writer.Detect(OnlineCnt == 0);
            writer.Detect(Index == 0);
            // Recommend and Last count as empty when false, and an Index of 0 is flagged like any
            // other zero int.
            writer.Detect(!Recommend);
            writer.Detect(!Last);
            writer.Detect(RoleName == "");
            writer.Detect(Level == 0);
        }
    }
}
