/*
 * Defines the battle messages as ISerializable classes, several of them nested. Position sits
 * inside Move, People and ReqMoveToPosition; DamageInfo sits inside SkillDamageInfo and
 * RoleBuffDamageNotify; and SkillDamageInfo sits inside RoleSkillToTargetNotify. WriteStruct and
 * WriteStructList hand each nested object to its own Serialize, and ReadStruct and ReadStructList
 * rebuild it through Deserialize. A change to an inner class therefore changes the layout of every
 * message that contains it. Within each class the fields go out and come back in declaration
 * order, and Detect reports one emptiness flag per field in that same order.
 */
using System.Collections.Generic;
using Serializer;

namespace WorldBattle
{
    public class DamageInfo : ISerializable
    {
        public long TargetId;
        public int Damage;
        public int CurHpPercent;
        /// <summary>
        /// Maps int keys to int values and is written as one field by WriteInt32Int32. It starts
        /// empty, so a new DamageInfo serializes an empty map.
        /// </summary>
        public Dictionary<int, int> BuffInfo = new Dictionary<int, int>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(TargetId);
            writer.WriteInt32(Damage);
            writer.WriteInt32(CurHpPercent);
            writer.WriteInt32Int32(BuffInfo);
        }

        public void Deserialize(BinaryReader reader)
        {
            TargetId = reader.ReadInt64();
            Damage = reader.ReadInt32();
            CurHpPercent = reader.ReadInt32();
            BuffInfo = reader.ReadInt32Int32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(TargetId == 0L);
            writer.Detect(Damage == 0);
            // A CurHpPercent of 0 is flagged the same as an unset value.
            writer.Detect(CurHpPercent == 0);
            writer.Detect(BuffInfo == null || BuffInfo.Count == 0);
        }
    }

    public class MonsterDropNotify : ISerializable
    {
        /// <summary>
        /// Written as a list of 32-bit ints before CurPoint; on read, ReadInt32List replaces this
        /// list.
        /// </summary>
        public List<int> Items = new List<int>();
        public int CurPoint;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32List(Items);
            writer.WriteInt32(CurPoint);
        }

        public void Deserialize(BinaryReader reader)
        {
            Items = reader.ReadInt32List();
            CurPoint = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Items == null || Items.Count == 0);
            writer.Detect(CurPoint == 0);
        }
    }

    public class Move : ISerializable
    {
        public long RoleId;
        /// <summary>
        /// Not initialised, so a new Move has a null Location and Detect reports it as empty.
        /// </summary>
        public Position Location;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(RoleId);
            writer.WriteStruct(Location);
        }

        public void Deserialize(BinaryReader reader)
        {
            RoleId = reader.ReadInt64();
            Location = reader.ReadStruct<Position>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(RoleId == 0L);
            // Checks only that the nested Position exists; X and Y are not looked at here.
            writer.Detect(Location == null);
        }
    }

    public class People : ISerializable
    {
        public long RoleId;
        public string Name;
        public int HpRate;
        public string ServerName;
        public Position Position;
        /// <summary>
        /// Mon is a bool and MonId an int, both written after the Position. Detect reports Mon
        /// false and MonId 0 as empty.
        /// </summary>
        public bool Mon;
        public int MonId;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(RoleId);
            writer.WriteString(Name);
            writer.WriteInt32(HpRate);
            writer.WriteString(ServerName);
            // Position sits in the middle of the record, after ServerName and before Mon, so the
            // reader consumes both Position ints before it reads Mon.
            writer.WriteStruct(Position);
            writer.WriteBool(Mon);
            writer.WriteInt32(MonId);
        }

        public void Deserialize(BinaryReader reader)
        {
            RoleId = reader.ReadInt64();
            Name = reader.ReadString();
            HpRate = reader.ReadInt32();
            ServerName = reader.ReadString();
            Position = reader.ReadStruct<Position>();
            Mon = reader.ReadBool();
            MonId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(RoleId == 0L);
            writer.Detect(Name == "");
            writer.Detect(HpRate == 0);
            writer.Detect(ServerName == "");
            writer.Detect(Position == null);
            writer.Detect(!Mon);
            writer.Detect(MonId == 0);
        }
    }

    public class Position : ISerializable
    {
        /// <summary>
        /// Two 32-bit ints. The point (0, 0) makes Detect report both fields empty, while (0, 5)
        /// reports only X.
        /// </summary>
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
            writer.Detect(X == 0);
            writer.Detect(Y == 0);
        }
    }

    public class ReqMoveToPosition : ISerializable
    {
        /// <summary>
        /// The only field is the target Position, and a null P is reported as empty.
        /// </summary>
        public Position P;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStruct(P);
        }

        public void Deserialize(BinaryReader reader)
        {
            P = reader.ReadStruct<Position>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(P == null);
        }
    }

    public class ReqRegisterBattleServer : ISerializable
    {
        public long Token;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(Token);
        }

        public void Deserialize(BinaryReader reader)
        {
            Token = reader.ReadInt64();
        }

        public void Detect(BinaryWriter writer)
        {
            // A 64-bit Token of 0 is reported as empty.
            writer.Detect(Token == 0L);
        }
    }

    public class ReqSkillToTarget : ISerializable
    {
        public int SkillId;
        /// <summary>
        /// A list of 64-bit ids written after SkillId; an empty list and a null list both give the
        /// empty flag.
        /// </summary>
        public List<long> TargetUid = new List<long>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(SkillId);
            writer.WriteInt64List(TargetUid);
        }

        public void Deserialize(BinaryReader reader)
        {
            SkillId = reader.ReadInt32();
            TargetUid = reader.ReadInt64List();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(SkillId == 0);
            writer.Detect(TargetUid == null || TargetUid.Count == 0);
        }
    }

    public class ResMoveToPosition : ISerializable
    {
        public bool Succeed;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteBool(Succeed);
        }

        public void Deserialize(BinaryReader reader)
        {
            Succeed = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(!Succeed);
        }
    }

    /// <summary>
    /// Mixes scalars and lists: Hp and HpMax first, then the People list, then SelfUid, then the
    /// Skills int list. Reading must follow exactly that sequence.
    /// </summary>
    public class ResRegisterBattleServer : ISerializable
    {
        public int Hp;
        public int HpMax;
        public List<People> Roles = new List<People>();
        public long SelfUid;
        public List<int> Skills = new List<int>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(Hp);
            writer.WriteInt32(HpMax);
            writer.WriteStructList(Roles);
            writer.WriteInt64(SelfUid);
            writer.WriteInt32List(Skills);
        }

        public void Deserialize(BinaryReader reader)
        {
            Hp = reader.ReadInt32();
            HpMax = reader.ReadInt32();
            Roles = reader.ReadStructList<People>();
            SelfUid = reader.ReadInt64();
            Skills = reader.ReadInt32List();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Hp == 0);
            writer.Detect(HpMax == 0);
            writer.Detect(Roles == null || Roles.Count == 0);
            writer.Detect(SelfUid == 0L);
            writer.Detect(Skills == null || Skills.Count == 0);
        }
    }

    /// <summary>
    /// Has no fields, so all three methods do nothing and the message has an empty body.
    /// </summary>
    public class ResSkillToTarget : ISerializable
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

    public class RoleBuffDamageNotify : ISerializable
    {
        /// <summary>
        /// Each DamageInfo in this list carries its own BuffInfo map, so one message can hold a
        /// list of maps.
        /// </summary>
        public List<DamageInfo> BuffDamage = new List<DamageInfo>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(BuffDamage);
        }

        public void Deserialize(BinaryReader reader)
        {
            BuffDamage = reader.ReadStructList<DamageInfo>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(BuffDamage == null || BuffDamage.Count == 0);
        }
    }

    public class RoleDisableNotify : ISerializable
    {
        public long RoleId;
        public bool Dead;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(RoleId);
            writer.WriteBool(Dead);
        }

        public void Deserialize(BinaryReader reader)
        {
            RoleId = reader.ReadInt64();
            Dead = reader.ReadBool();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(RoleId == 0L);
            // Dead set to false is reported as empty.
            writer.Detect(!Dead);
        }
    }

    public class RoleMoveNotify : ISerializable
    {
        public List<Move> Move = new List<Move>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(Move);
        }

        public void Deserialize(BinaryReader reader)
        {
            Move = reader.ReadStructList<Move>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Move == null || Move.Count == 0);
        }
    }

    public class RoleSkillToTargetNotify : ISerializable
    {
        /// <summary>
        /// Each SkillDamageInfo carries its own DamageInfo list, so this message nests three
        /// levels: skill uses, then targets, then each target's buff map.
        /// </summary>
        public List<SkillDamageInfo> List = new List<SkillDamageInfo>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(List);
        }

        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<SkillDamageInfo>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(List == null || List.Count == 0);
        }
    }

    public class RoleSpawnNotify : ISerializable
    {
        public List<People> Roles = new List<People>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList(Roles);
        }

        public void Deserialize(BinaryReader reader)
        {
            Roles = reader.ReadStructList<People>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(Roles == null || Roles.Count == 0);
        }
    }

    public class SkillDamageInfo : ISerializable
    {
        public long UseSkillRoleId;
        public int HpRate;
        public int SkillId;
        public List<DamageInfo> TargetDamageInfo = new List<DamageInfo>();

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt64(UseSkillRoleId);
            writer.WriteInt32(HpRate);
            writer.WriteInt32(SkillId);
            // The DamageInfo list is written last, after the three scalars, so all three are read
            // before any target record.
            writer.WriteStructList(TargetDamageInfo);
        }

        public void Deserialize(BinaryReader reader)
        {
            UseSkillRoleId = reader.ReadInt64();
            HpRate = reader.ReadInt32();
            SkillId = reader.ReadInt32();
            TargetDamageInfo = reader.ReadStructList<DamageInfo>();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(UseSkillRoleId == 0L);
            writer.Detect(HpRate == 0);
            writer.Detect(SkillId == 0);
            writer.Detect(TargetDamageInfo == null || TargetDamageInfo.Count == 0);
        }
    }
}
