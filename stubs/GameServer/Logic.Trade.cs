// Stand-in for the game's logic server: the player trading market (Trade page) — put on sale, the list and buying,
// my sales and taking back, my history; and the package changes they make (pushed as ItemChangeNotify).
using System;
using System.Collections.Generic;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private void RegisterTrade()
        {
            Handle<ReqShopPutItemToSell>(MsgId.ShopPutItemToSell, ShopPutItemToSell);
            Handle<ReqShowShopItemList>(MsgId.ShowShopItemList, ShowShopItemList);
            Handle<ReqShopBuyItemFromShop>(MsgId.ShopBuyItemFromShop, ShopBuyItemFromShop);
            Handle<ReqShowSelfSellItem>(MsgId.ShowSelfSellItem, ShowSelfSellItem);
            Handle<ReqShopGetBackItemInSell>(MsgId.ShopGetBackItemInSell, ShopGetBackItemInSell);
            Handle<ReqShopShowSelfHistory>(MsgId.ShopShowSelfHistory, ShopShowSelfHistory);
        }

        private ISerializable ShopPutItemToSell(Session s, Role role, ReqShopPutItemToSell req)
        {
            var stack = Goods.Find(role, req.ItemUid);
            var cnf = stack == null ? null : extendOfConfig.GetConfigById<PlanTable.Item>(stack.ItemId);
            if (cnf == null || !cnf.Shop || stack.ShopTime > 0)
            {
                s.Error(MsgId.ShopPutItemToSell, "该物品不能交易", 1);
                return null;
            }
            if (req.Count <= 0 || req.Count > stack.Count)
            {
                s.Error(MsgId.ShopPutItemToSell, "物品数量不正确", 1);
                return null;
            }
            if (req.NeedDiamond < Math.Max(100, cnf.ShopMinPrice))
            {
                s.Error(MsgId.ShopPutItemToSell, "价格过低", 1);
                return null;
            }
            var taken = Goods.Take(role, stack, req.Count);
            var good = Goods.New(0, stack.ItemId, req.Count);
            good.Star = stack.Star;
            world.Market.Add(new SellBean()
            {
                Id = world.NewUid().ToString(),
                PutOnTimeSec = World.NowSeconds(),
                SellType = stack.ItemType,
                Good = good,
                Price = new SimpleItem() { ItemId = Goods.Diamond, Count = req.NeedDiamond },
                Belong = role.Info.UUID,
                BelongName = role.Info.Name,
            });
            Goods.Notify(s, false, taken);
            return new ResShopPutItemToSell();
        }

        private ISerializable ShowShopItemList(Session s, Role role, ReqShowShopItemList req)
        {
            var res = new ResShowShopItemList();
            foreach (var bean in world.Market)
                if (req.Tp == TradeType.All || (req.Tp == TradeType.Equip) == (bean.Good.ItemType <= EquipType.ItemTypeSHIELD))
                    res.List.Add(bean);
            return res;
        }

        private ISerializable ShopBuyItemFromShop(Session s, Role role, ReqShopBuyItemFromShop req)
        {
            var bean = world.Market.Find(b => b.Id == req.SellUid);
            if (bean == null)
            {
                s.Error(MsgId.ShopBuyItemFromShop, "该物品已售出", 1);
                return null;
            }
            if (bean.Belong == role.Info.UUID)
            {
                s.Error(MsgId.ShopBuyItemFromShop, "不能购买自己的物品", 1);
                return null;
            }
            var money = Goods.FindById(role, bean.Price.ItemId);
            if (money == null || money.Count < bean.Price.Count)
            {
                s.Error(MsgId.ShopBuyItemFromShop, "元宝不足", 1);
                return null;
            }
            world.Market.Remove(bean);
            var changes = new List<Item>() { Goods.Take(role, money, bean.Price.Count) };
            changes.AddRange(Goods.Give(world, role, bean.Good.ItemId, bean.Good.Count, bean.Good.Star));
            role.TradeHistory.Add(bean);
            Goods.Notify(s, false, changes.ToArray());
            var seller = world.FindRole(bean.Belong);
            if (seller != null)
            {
                seller.TradeHistory.Add(bean);
                var income = Goods.Give(world, seller, bean.Price.ItemId, bean.Price.Count, 0);
                foreach (var other in Sessions())
                    if (other.Role == seller)
                        Goods.Notify(other, false, income.ToArray());
            }
            return new ResShopBuyItemFromShop();
        }

        private ISerializable ShowSelfSellItem(Session s, Role role, ReqShowSelfSellItem req)
        {
            var res = new ResShowSelfSellItem();
            res.List.AddRange(world.Market.FindAll(b => b.Belong == role.Info.UUID));
            return res;
        }

        private ISerializable ShopGetBackItemInSell(Session s, Role role, ReqShopGetBackItemInSell req)
        {
            var changes = new List<Item>();
            foreach (var uid in req.Uid)
            {
                var bean = world.Market.Find(b => b.Id == uid && b.Belong == role.Info.UUID);
                if (bean == null)
                    continue;
                world.Market.Remove(bean);
                changes.AddRange(Goods.Give(world, role, bean.Good.ItemId, bean.Good.Count, bean.Good.Star));
            }
            if (changes.Count == 0)
            {
                s.Error(MsgId.ShopGetBackItemInSell, "该物品已售出", 1);
                return null;
            }
            Goods.Notify(s, false, changes.ToArray());
            return new ResShopGetBackItemInSell();
        }

        private ISerializable ShopShowSelfHistory(Session s, Role role, ReqShopShowSelfHistory req)
        {
            var res = new ResShopShowSelfHistory();
            res.List.AddRange(role.TradeHistory);
            return res;
        }
    }

    // The role's package on the server, kept as the client keeps it (ServerData.AddItemToPackage / TakeItemFromPackage):
    // one stack per ItemId for goods, one item per piece of equipment, gold and 元宝 as stacks of ItemId 1 and 2, exp
    // raising the level through LvCnf. Each change returns the Item the client reads in ItemChangeNotify.
    public static class Goods
    {
        public const int Gold = 1, Diamond = 2, Exp = 3;

        public static Item New(long uuid, int itemId, long count)
        {
            var cnf = extendOfConfig.GetConfigById<PlanTable.Item>(itemId);
            return new Item()
            {
                ItemUUID = uuid,
                ItemId = itemId,
                Count = count,
                ItemType = ItemShow.GetItemType(itemId),
                Star = cnf == null ? 0 : cnf.Star,
                ChangeType = ChangeType.Add,
            };
        }

        public static bool IsEquip(int itemId)
        {
            return itemId != Gold && itemId != Diamond && itemId != Exp && ItemShow.GetItemType(itemId) <= EquipType.ItemTypeRecoverRock;
        }

        public static Item Find(Role role, long uuid)
        {
            return role.Info.Package.Items.Find(i => i.ItemUUID == uuid);
        }

        public static Item FindById(Role role, int itemId)
        {
            return role.Info.Package.Items.Find(i => i.ItemId == itemId);
        }

        public static List<Item> Give(World world, Role role, int itemId, long count, int star)
        {
            var changes = new List<Item>();
            var info = role.Info;
            if (itemId == Exp)
            {
                info.CurExp += count;
                for (var c = extendOfConfig.GetConfigById<PlanTable.LvCnf>(info.Level); c != null && info.CurExp >= c.upNeed;
                     c = extendOfConfig.GetConfigById<PlanTable.LvCnf>(info.Level))
                {
                    info.CurExp -= c.upNeed;
                    info.Level++;
                }
                changes.Add(New(0, itemId, count));
                return changes;
            }
            if (IsEquip(itemId))
            {
                for (long i = 0; i < count; i++)
                {
                    var item = New(world.NewUid(), itemId, 1);
                    if (star > 0)
                        item.Star = star;
                    info.Package.Items.Add(item);
                    changes.Add(Copy(item, ChangeType.Add, 1));
                }
                return changes;
            }
            var stack = FindById(role, itemId);
            if (stack == null)
            {
                stack = New(world.NewUid(), itemId, 0);
                info.Package.Items.Add(stack);
            }
            stack.Count += count;
            changes.Add(Copy(stack, ChangeType.Add, count));
            return changes;
        }

        public static Item Take(Role role, Item stack, long count)
        {
            stack.Count -= count;
            if (stack.Count <= 0)
                role.Info.Package.Items.Remove(stack);
            if (stack.ItemId == Diamond)
                role.Info.DiamondUseCnt += count;
            return Copy(stack, ChangeType.Del, count);
        }

        public static Item Copy(Item item, ChangeType change, long count)
        {
            var copy = New(item.ItemUUID, item.ItemId, count);
            copy.Star = item.Star;
            copy.ChangeType = change;
            return copy;
        }

        public static void Notify(Session s, bool show, params Item[] changes)
        {
            var notify = new ItemChangeNotify() { Show = show };
            notify.List.AddRange(changes);
            s.Send(MsgId.ItemChangeNotify, notify);
        }
    }
}
