/*
 * Holds four 32-bit values, GoldSingleTimes, GoldTenTimes, DiamondSingleTimes and DiamondTenTimes,
 * written and read in that fixed order. Detect sends four flags in the same order, each true when
 * its value is zero, so reordering the fields means changing all three methods together.
 */
using Serializer;

namespace LogicSer
{
    public class LotteryData : ISerializable
    {
        public int GoldSingleTimes;
        public int GoldTenTimes;
        public int DiamondSingleTimes;
        public int DiamondTenTimes;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(GoldSingleTimes);
            writer.WriteInt32(GoldTenTimes);
            writer.WriteInt32(DiamondSingleTimes);
            writer.WriteInt32(DiamondTenTimes);
        }

        public void Deserialize(BinaryReader reader)
        {
            GoldSingleTimes = reader.ReadInt32();
            GoldTenTimes = reader.ReadInt32();
            DiamondSingleTimes = reader.ReadInt32();
            DiamondTenTimes = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(GoldSingleTimes == 0);
            writer.Detect(GoldTenTimes == 0);
            writer.Detect(DiamondSingleTimes == 0);
            writer.Detect(DiamondTenTimes == 0);
        }
    }
}
