/*
 * Bundles a SingleRoundBattle list, an Item list, a success flag and an int CostTime for the
 * Serializer format, in the same order on write and read. The first two lists match
 * ResEnterWorldBoss, but the tail differs (bool then int, against int then long), so one class's
 * Deserialize would misread the other's bytes.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    public class ResTowerChallenge : ISerializable
    {
        public List<SingleRoundBattle> List = new List<SingleRoundBattle>();
        public List<Item> Rewards = new List<Item>();
        public bool Succeed;
        public int CostTime;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList<SingleRoundBattle>(List);
            writer.WriteStructList<Item>(Rewards);
            writer.WriteBool(Succeed);
            writer.WriteInt32(CostTime);
        }
        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<SingleRoundBattle>();
            Rewards = reader.ReadStructList<Item>();
            Succeed = reader.ReadBool();
            CostTime = reader.ReadInt32();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
            writer.Detect((Rewards == null || Rewards.Count == 0));
            writer.Detect((!Succeed));
            writer.Detect((CostTime == 0));
        }
    }
}
