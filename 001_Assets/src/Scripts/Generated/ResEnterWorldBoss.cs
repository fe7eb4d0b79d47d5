/*
 * Carries a list of SingleRoundBattle rounds, an Item list, an int Dmg and a long TotalDmg through
 * the Serializer format, in that order in both directions. Dmg is 32-bit and TotalDmg is 64-bit,
 * so each must keep its matching write and read call, or every later byte is misread.
 */
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
    public class ResEnterWorldBoss : ISerializable
    {
        public List<SingleRoundBattle> List = new List<SingleRoundBattle>();
        public List<Item> Reward = new List<Item>();
        public int Dmg;
        public long TotalDmg;
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteStructList<SingleRoundBattle>(List);
            writer.WriteStructList<Item>(Reward);
            writer.WriteInt32(Dmg);
            writer.WriteInt64(TotalDmg);
        }
        public void Deserialize(BinaryReader reader)
        {
            List = reader.ReadStructList<SingleRoundBattle>();
            Reward = reader.ReadStructList<Item>();
            Dmg = reader.ReadInt32();
            TotalDmg = reader.ReadInt64();
        }
        public void Detect(BinaryWriter writer)
        {
            writer.Detect((List == null || List.Count == 0));
            writer.Detect((Reward == null || Reward.Count == 0));
            writer.Detect((Dmg == 0));
            writer.Detect((TotalDmg == 0));
        }
    }
}
