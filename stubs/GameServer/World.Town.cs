// Stand-in for the game's servers: the role's goods as the logic server keeps them (package, currencies, exp and level),
// the idle battle of a role in the game, the server's red packets, and the settings a new role may start with.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;

namespace GameServer
{
    public partial class World
    {
        // red packets players can take; the server-opening one is there from the start
        public readonly List<RedPacket> RedPackets = new List<RedPacket>()
        {
            new RedPacket() { Uid = 1, SendRoleName = "系统", Msg = "开服大吉，见者有份", Count = 20, Left = 20, ItemId = 2, Each = 10 },
        };

        // settings a new role starts with (none by default): NewRoleLevel=40, NewRoleItems=2#2000,31#10 (id#count)
        public void SeedNewRole(AccountInfo info)
        {
            if (Settings.TryGetValue("NewRoleLevel", out string level))
                info.Level = int.Parse(level);
            if (Settings.TryGetValue("NewRoleItems", out string items))
                foreach (var pair in items.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split('#');
                    GiveGoods(info, int.Parse(parts[0]), long.Parse(parts[1]));
                }
        }

        public static bool IsCurrency(int itemId)
        {
            return itemId == 1 || itemId == 2;
        }

        // an item of the item table, typed as the client types it (ItemShow.GetItemType), with the table's Star
        public Item NewGoods(int itemId, long count)
        {
            return new Item() { ItemUUID = NewUid(), ItemId = itemId, Count = count, ItemType = ItemShow.GetItemType(itemId),
                Star = PlanTable.ConfigManager.GetConfigById<PlanTable.Item>(itemId)?.Star ?? 0 };
        }

        public static Item Change(Item item, ChangeType type, long count)
        {
            return new Item()
            {
                ChangeType = type, ItemUUID = item.ItemUUID, ItemId = item.ItemId, Count = count, ItemType = item.ItemType,
                Star = item.Star, Level = item.Level, AttributeSuper = item.AttributeSuper, StrengthLevel = item.StrengthLevel,
                StrengthAttribute = item.StrengthAttribute, ElementAttribute = item.ElementAttribute, ShopTime = item.ShopTime,
            };
        }

        public long GoodsCount(AccountInfo info, int itemId)
        {
            return info.Package.Items.Where(i => i.ItemId == itemId).Sum(i => i.Count);
        }

        // adds to the package as the client's ServerData.AddItemToPackage does: exp raises the level, currencies and
        // other non-equipment stack by item id, equipment comes as its own item; returns the change for ItemChangeNotify
        public Item GiveGoods(AccountInfo info, int itemId, long count)
        {
            var item = NewGoods(itemId, count);
            if (itemId == 3)
            {
                info.CurExp += count;
                PlanTable.LvCnf cnf;
                while ((cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.LvCnf>(info.Level)) != null && info.CurExp >= cnf.upNeed)
                {
                    info.CurExp -= cnf.upNeed;
                    info.Level++;
                }
                return Change(item, ChangeType.Add, count);
            }
            var stack = IsCurrency(itemId) || item.ItemType > EquipType.ItemTypeRecoverRock
                ? info.Package.Items.Find(i => i.ItemId == itemId) : null;
            if (stack == null)
                info.Package.Items.Add(item);
            else
                stack.Count += count;
            return Change(stack ?? item, ChangeType.Add, count);
        }

        public Item GiveGoods(AccountInfo info, Item item)
        {
            if (item.ItemType > EquipType.ItemTypeRecoverRock)
                return GiveGoods(info, item.ItemId, item.Count);
            info.Package.Items.Add(item);
            return Change(item, ChangeType.Add, item.Count);
        }

        // takes count of an item id (the caller checked GoodsCount), spent 元宝 counted in DiamondUseCnt; a part of an
        // equipment-typed stack becomes a new item
        public List<Item> TakeGoods(AccountInfo info, int itemId, long count)
        {
            var changes = new List<Item>();
            if (itemId == 2)
                info.DiamondUseCnt += count;
            foreach (var stack in info.Package.Items.Where(i => i.ItemId == itemId).ToList())
            {
                if (count <= 0)
                    break;
                long n = Math.Min(count, stack.Count);
                count -= n;
                if (IsCurrency(itemId) || stack.ItemType > EquipType.ItemTypeRecoverRock)
                {
                    stack.Count -= n;
                    if (stack.Count <= 0)
                        info.Package.Items.Remove(stack);
                    changes.Add(Change(stack, ChangeType.Del, n));
                    continue;
                }
                info.Package.Items.Remove(stack);
                changes.Add(Change(stack, ChangeType.Del, stack.Count));
                if (stack.Count > n)
                {
                    var rest = NewGoods(itemId, stack.Count - n);
                    info.Package.Items.Add(rest);
                    changes.Add(Change(rest, ChangeType.Add, rest.Count));
                }
            }
            return changes;
        }

        // takes a whole item of the package by its uid; null if it is not there
        public Item TakeGoodsByUid(AccountInfo info, long uid)
        {
            var item = info.Package.Items.Find(i => i.ItemUUID == uid);
            if (item != null)
                info.Package.Items.Remove(item);
            return item;
        }
    }

    // One player's role: its idle battle (from entering the game), the red packets it took, whether it got the opening gift.
    public partial class Role
    {
        public IdleBattle Battle;
        public readonly HashSet<long> TakenRedPackets = new HashSet<long>();
        public bool OpeningGiftSent;
    }

    public class RedPacket
    {
        public long Uid;
        public string SendRoleName;
        public string Msg;
        public int Count;
        public int Left;
        public int ItemId;
        public long Each;
    }

    // The role's idle battle on its map: the role against the map's monsters, one round a second.
    public class IdleBattle
    {
        public Session Session;
        public int MapId;
        public int Hp, Mp, MaxHp, MaxMp;
        public bool Spawned;
        public int ReviveIn;
        public int Kills, SuperKills;   // kills on the map since its boss, since its elite
        public readonly List<Fighter> Monsters = new List<Fighter>();
    }

    public class Fighter
    {
        public long Uid;
        public int MonId;
        public int Hp, MaxHp;
        public int X, Y;
        public bool Boss;
    }
}
