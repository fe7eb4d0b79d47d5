/*
 * Charge token request: a GameBuyType enum, then an Int32 config id, read back in that order.
 * Detect counts GoldDiamond and a zero CnfId as the defaults, with one flag each.
 */
using Serializer;

namespace LogicSer
{
    //获取充值装备
    public class ReqChargeToken : ISerializable
    {
        public GameBuyType BuyType;
        public int CnfId;       //充值的ID

        public void Serialize(BinaryWriter writer)
        {
            writer.WriteEnum(this.BuyType);
            writer.WriteInt32(this.CnfId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.BuyType = reader.ReadEnum<GameBuyType>();
            this.CnfId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.BuyType == GameBuyType.GoldDiamond);
            writer.Detect(this.CnfId == 0);
        }
    }
}
