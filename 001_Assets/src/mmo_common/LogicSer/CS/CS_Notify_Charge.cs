/*
 * Top-up notice carrying the granted Items, the amount, a GameBuyType and a config id.
 */
using System;
using System.Collections.Generic;
using Serializer;

namespace LogicSer
{
    //充值
    public class ChargeNotify : ISerializable
    {
        public List<Item> Item = new List<Item>();
        public int Count;           //充值金额（分）
        public GameBuyType BuyType; //游戏内购买类型
        public int CnfId;       //充值的ID

        /// <summary>
        /// Count goes on the wire before the Item list even though Item is declared first;
        /// Deserialize and Detect follow this wire order, not the declaration order.
        /// </summary>
        public void Serialize(BinaryWriter writer)
        {
            writer.WriteInt32(this.Count);
            writer.WriteStructList(this.Item);
            writer.WriteEnum(this.BuyType);
            writer.WriteInt32(this.CnfId);
        }

        public void Deserialize(BinaryReader reader)
        {
            this.Count = reader.ReadInt32();
            this.Item = reader.ReadStructList<Item>();
            this.BuyType = reader.ReadEnum<GameBuyType>();
            this.CnfId = reader.ReadInt32();
        }

        public void Detect(BinaryWriter writer)
        {
            writer.Detect(this.Count == 0);
            writer.Detect(this.Item == null || this.Item.Count == 0);
            // GoldDiamond is the BuyType value counted as the default here.
            writer.Detect(this.BuyType == GameBuyType.GoldDiamond);
            writer.Detect(this.CnfId == 0);
        }
    }
}
