// Stand-in for the game's logic server: the towns of the GameTown table — the shop (ShopData, BuyShopItem), the mail
// station (ReadMail, TakeRewardMail, DeleteMail), the storage (InsertItemToStorage, TakeItemFormStorage), the blacksmith
// (StrengthEquipSlot) and the refiner (EquipRefine). Goods come and go by ItemChangeNotify, sent before the response.
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private void RegisterTown()
        {
            Handle<ReqShopData>(MsgId.ShopData, ShopData);
            Handle<ReqBuyShopItem>(MsgId.BuyShopItem, BuyShopItem);
            Handle<ReqReadMail>(MsgId.ReadMail, ReadMail);
            Handle<ReqTakeRewardMail>(MsgId.TakeRewardMail, TakeRewardMail);
            Handle<ReqDeleteMail>(MsgId.DeleteMail, DeleteMail);
            Handle<ReqInsertItemToStorage>(MsgId.InsertItemToStorage, InsertItemToStorage);
            Handle<ReqTakeItemFormStorage>(MsgId.TakeItemFormStorage, TakeItemFormStorage);
            Handle<ReqStrengthEquipSlot>(MsgId.StrengthEquipSlot, StrengthEquipSlot);
            Handle<ReqEquipRefine>(MsgId.EquipRefine, EquipRefine);
        }

        private void SendChanges(Session s, List<Item> changes, bool show = false)
        {
            if (changes.Count > 0)
                s.Send(MsgId.ItemChangeNotify, new ItemChangeNotify() { List = changes, Show = show });
        }

        // the shop of a town: its City's GroceryStore rows, each goods#count#currency#price as ShopItem.Show reads it
        private ISerializable ShopData(Session s, Role role, ReqShopData req)
        {
            var res = new ResShopData();
            foreach (var row in PlanTable.ConfigManager.GetConfigList<PlanTable.GroceryStore>().Where(g => g.City == req.TownId))
                res.List.Add(new ShopData() { Id = row.Id, ShopInfo = row.GoodsInfo });
            return res;
        }

        // req.CnfId is the GroceryStore row: Count times its goods for Count times its price in its currency
        private ISerializable BuyShopItem(Session s, Role role, ReqBuyShopItem req)
        {
            var row = PlanTable.ConfigManager.GetConfigById<PlanTable.GroceryStore>(req.CnfId);
            if (row == null || req.Count <= 0)
            {
                s.Error(MsgId.BuyShopItem, "商品不存在", 1);
                return null;
            }
            var info = row.GoodsInfo.Split('#').Select(long.Parse).ToArray();
            int currency = (int)info[2];
            long price = info[3] * req.Count;
            if (world.GoodsCount(role.Info, currency) < price)
            {
                s.Error(MsgId.BuyShopItem, PlanTable.ConfigManager.GetConfigById<PlanTable.Item>(currency).Name + "不足", 1);
                return null;
            }
            SendChanges(s, world.TakeGoods(role.Info, currency, price));
            SendChanges(s, new List<Item>() { world.GiveGoods(role.Info, (int)info[0], info[1] * req.Count) }, true);
            return new ResBuyShopItem() { Succeed = true };
        }

        private ISerializable ReadMail(Session s, Role role, ReqReadMail req)
        {
            var res = new ResReadMail();
            foreach (var mail in role.Mails.Where(m => req.MailUidList.ContainsKey(m.MailId)))
            {
                mail.Read = true;
                res.MailUidList.Add(mail.MailId);
            }
            return res;
        }

        private ISerializable TakeRewardMail(Session s, Role role, ReqTakeRewardMail req)
        {
            var res = new ResTakeRewardMail();
            var changes = new List<Item>();
            foreach (var mail in role.Mails.Where(m => req.MailUidList.ContainsKey(m.MailId)))
            {
                if (mail.EndTime <= World.NowSeconds())
                {
                    res.TimeOutList.Add(mail.MailId);
                    continue;
                }
                if (!mail.TakeReward)
                    foreach (var item in mail.ItemList)
                        changes.Add(world.GiveGoods(role.Info, item.ItemId, item.Count));
                mail.Read = true;
                mail.TakeReward = true;
                res.MailUidList.Add(mail.MailId);
            }
            SendChanges(s, changes, true);
            return res;
        }

        private ISerializable DeleteMail(Session s, Role role, ReqDeleteMail req)
        {
            var res = new ResDeleteMail();
            foreach (var mail in role.Mails.Where(m => req.MailUidList.ContainsKey(m.MailId)).ToList())
            {
                if (mail.ItemList.Count > 0 && !mail.TakeReward && mail.EndTime > World.NowSeconds())
                    continue;
                role.Mails.Remove(mail);
                res.MailUidList.Add(mail.MailId);
            }
            return res;
        }

        // as the client's ServerData.InsertToStorage: goods past the drugs stack by item id
        private ISerializable InsertItemToStorage(Session s, Role role, ReqInsertItemToStorage req)
        {
            var item = world.TakeGoodsByUid(role.Info, req.ItemUid);
            if (item == null)
            {
                s.Error(MsgId.InsertItemToStorage, "物品不存在", 1);
                return null;
            }
            SendChanges(s, new List<Item>() { World.Change(item, ChangeType.Del, item.Count) });
            var stack = item.ItemType > EquipType.ItemTypeDRUG ? role.Storage.Find(i => i.ItemId == item.ItemId) : null;
            if (stack != null)
                stack.Count += item.Count;
            else
                role.Storage.Add(item);
            return new ResInsertItemToStorage() { Succeed = true };
        }

        private ISerializable TakeItemFormStorage(Session s, Role role, ReqTakeItemFormStorage req)
        {
            var item = role.Storage.Find(i => i.ItemUUID == req.ItemUid);
            if (item == null)
            {
                s.Error(MsgId.TakeItemFormStorage, "物品不存在", 1);
                return null;
            }
            role.Storage.Remove(item);
            SendChanges(s, new List<Item>() { world.GiveGoods(role.Info, item) });
            return new ResTakeItemFormStorage() { Succeed = true };
        }

        // the next level of an equipment slot costs the EquipSlotStrength row's item and gold
        private ISerializable StrengthEquipSlot(Session s, Role role, ReqStrengthEquipSlot req)
        {
            var slot = role.Info.SlotList.Find(x => x.Index == req.Index);
            var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.EquipSlotStrength>((slot?.StrengthLevel ?? 0) + 1);
            if (req.Index == EquipIndex.NoneEquip || cnf == null)
            {
                s.Error(MsgId.StrengthEquipSlot, "已强化到最高等级", 1);
                return null;
            }
            var need = cnf.Item.Split('#');
            int itemId = int.Parse(need[0]);
            long count = long.Parse(need[1]);
            if (world.GoodsCount(role.Info, itemId) < count)
            {
                s.Error(MsgId.StrengthEquipSlot, PlanTable.ConfigManager.GetConfigById<PlanTable.Item>(itemId).Name + "不足", 1);
                return null;
            }
            if (world.GoodsCount(role.Info, 1) < cnf.NeedGold)
            {
                s.Error(MsgId.StrengthEquipSlot, "金币不足", 1);
                return null;
            }
            var changes = world.TakeGoods(role.Info, itemId, count);
            changes.AddRange(world.TakeGoods(role.Info, 1, cnf.NeedGold));
            SendChanges(s, changes);
            if (slot == null)
            {
                slot = new LogicSer.EquipSlotStrength() { Index = req.Index };
                role.Info.SlotList.Add(slot);
            }
            slot.StrengthLevel++;
            return new ResStrengthEquipSlot() { Index = slot.Index, CurLevel = slot.StrengthLevel };
        }

        // refining a worn equipment costs the Global RefineNeed and raises its star, with an attribute for each star
        private ISerializable EquipRefine(Session s, Role role, ReqEquipRefine req)
        {
            var equip = role.Info.Equip.Find(e => e.Item != null && e.Item.ItemUUID == req.ItemUid);
            if (equip == null)
            {
                s.Error(MsgId.EquipRefine, "请先穿戴装备", 1);
                return null;
            }
            var need = PlanTable.ConfigManager.GetGlobalData().RefineNeed.Split('#');
            int itemId = int.Parse(need[0]);
            long count = long.Parse(need[1]);
            if (world.GoodsCount(role.Info, itemId) < count)
            {
                s.Error(MsgId.EquipRefine, PlanTable.ConfigManager.GetConfigById<PlanTable.Item>(itemId).Name + "不足", 1);
                return null;
            }
            SendChanges(s, world.TakeGoods(role.Info, itemId, count));
            var item = equip.Item;
            item.Star++;
            item.AttributeSuper = equip.Index == EquipIndex.Weapon
                ? new LogicSer.Attribute() { Atkmin = item.Star, Atkmax = item.Star * 2 }
                : new LogicSer.Attribute() { Defmin = item.Star, Defmax = item.Star * 2 };
            return new ResEquipRefine() { CurLv = item.Star, StarAttribute = item.AttributeSuper };
        }
    }
}
