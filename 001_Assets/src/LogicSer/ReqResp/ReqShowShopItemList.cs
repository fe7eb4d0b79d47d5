/*
 * Request with a TradeType filter and a minimum star count, sent as the enum first and then the
 * Int32.
 */
using Serializer;

namespace LogicSer
{
    public class ReqShowShopItemList : ISerializable
    {
        public int MinStar;

        public TradeType Tp;

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(Tp);
            writer.WriteInt32(MinStar);
        }

        public void Deserialize(BinaryReader reader)
        {
            Tp = reader.ReadEnum<TradeType>();
            MinStar = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            // Flags mark Tp at TradeType.All and MinStar at zero, in the same order as Serialize.
            writer.Detect(Tp == TradeType.All);
            writer.Detect(MinStar == 0);
        }
    }
}
