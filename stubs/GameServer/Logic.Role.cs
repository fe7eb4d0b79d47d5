// Stand-in for the game's logic server, the role page: the bag (equip, use, sell), bulk sell and the
// auto-recycle settings, dismantling, worn gear and its attributes, special rings and skills. The state is the role's
// own AccountInfo (Package, Equip, SkillList, OnPosSkill, PosIndexNumber, Settings, the double-exp and month-card times).
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using Item = LogicSer.Item;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        const int GoldId = 1, ExpId = 3, ExpBallId = 108, RefineStoneId = 55;

        private void RegisterRole()
        {
            Handle<ReqEquipItem>(MsgId.EquipItem, EquipItem);
            Handle<ReqUsedItem>(MsgId.UsedItem, UsedItem);
            Handle<ReqAutoGameOption>(MsgId.AutoGameOption, (s, role, req) =>
            {
                role.Info.Settings = req.Settings;
                return new ResAutoGameOption();
            });
            Handle<ReqTakePartEquipRefine>(MsgId.TakePartEquipRefine, TakePartEquipRefine);
            Handle<ReqOpenSkillPanel>(MsgId.OpenSkillPanel, (s, role, req) => new ResOpenSkillPanel() { Info = role.Info.SkillList });
            Handle<ReqSwitchSkillPosIndex>(MsgId.SwitchSkillPosIndex, (s, role, req) =>
            {
                role.Info.PosIndexNumber = req.TpIndex;
                return new ResSwitchSkillPosIndex();
            });
            Handle<ReqSetSkillOnPos>(MsgId.SetSkillOnPos, SetSkillOnPos);
            Handle<ReqLevelUpSkill>(MsgId.LevelUpSkill, LevelUpSkill);
        }

        // A new role's bag, worn gear, purse and skills, from the item and magic tables.
        private void GiveStartingBag(Role role)
        {
            AccountInfo info = role.Info;
            foreach (var item in info.Package.Items)
                item.ItemType = ItemShow.GetItemType(item.ItemId);
            var gold = info.Package.Items.FirstOrDefault(i => i.ItemId == GoldId);
            if (gold != null && gold.Count < 200000)
                gold.Count = 200000;
            foreach (int id in new[] { 116, 118, 119, 8, 10, 10, 11, 11, 12, 13, 50 })
                info.Package.Items.Add(NewItem(id, 1));
            info.Package.Items.Add(NewItem(14, 1, 4));
            info.Package.Items.Add(NewItem(15, 1, 4));
            foreach (var (id, count) in new[] { (31, 20), (32, 20), (75, 2), (ExpBallId, 49), (45, 50) })
                info.Package.Items.Add(NewItem(id, count));
            foreach (var (id, index) in new[] { (5, EquipIndex.Weapon), (6, EquipIndex.Cloth) })
            {
                var item = NewItem(id, 1);
                info.Equip.Add(new Equip() { Index = index, Item = item });
                AddAttribute(info.RoleAttribute, ItemAttribute(item), 1);
            }
            info.SkillList.Add(new SkillInfo() { SkillId = 1, Level = 3 });
            info.SkillList.Add(new SkillInfo() { SkillId = 4, Level = 1, CurExp = 1000 });
            var pos = new PosSkill() { PosIndexNumber = SkillOnPosIndex.One };
            pos.OnPosSkill[0] = 1;
            info.OnPosSkill.Add(pos);
        }

        private Item NewItem(int itemId, long count, int star = -1)
        {
            var cnf = ConfigManager.GetConfigById<PlanTable.Item>(itemId);
            return new Item()
            {
                ItemUUID = world.NewUid(), ItemId = itemId, Count = count, ItemType = ItemShow.GetItemType(itemId),
                Star = star >= 0 ? star : cnf.Star,
            };
        }

        // what the client's ItemShowCell shows of an equipment: the table's base values and attributes
        private static LogicSer.Attribute ItemAttribute(Item item)
        {
            var cnf = ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId);
            var a = new LogicSer.Attribute();
            if (cnf == null)
                return a;
            a.ReadItemCnf(cnf);
            a.Add(cnf.Attribute);
            if (cnf.StdMode == 38)
                a.Add(cnf.Amplification);
            return a;
        }

        private static void AddAttribute(LogicSer.Attribute to, LogicSer.Attribute a, int sign)
        {
            foreach (var f in typeof(LogicSer.Attribute).GetFields().Where(f => f.FieldType == typeof(int)))
                f.SetValue(to, (int)f.GetValue(to) + sign * (int)f.GetValue(a));
        }

        private static Item Change(Item item, ChangeType type, long count)
        {
            return new Item()
            {
                ChangeType = type, ItemUUID = item.ItemUUID, ItemId = item.ItemId, ItemType = item.ItemType, Star = item.Star,
                Count = count, Level = item.Level,
            };
        }

        private static Item Gain(int itemId, long count)
        {
            return new Item() { ChangeType = ChangeType.Add, ItemId = itemId, Count = count, ItemType = ItemShow.GetItemType(itemId) };
        }

        // takes count of the bag item (the whole entry when it runs out) and returns the Del change
        private static Item Take(Role role, Item item, long count)
        {
            item.Count -= count;
            if (item.Count <= 0 || item.IsEquip())
                role.Info.Package.Items.Remove(item);
            return Change(item, ChangeType.Del, count);
        }

        // puts a gain into the bag: equipment and jewels as their own entry, the rest stacked by item id
        private void Put(Role role, Item gain)
        {
            var items = role.Info.Package.Items;
            var same = gain.IsEquip() ? null : items.FirstOrDefault(i => i.ItemId == gain.ItemId);
            if (same != null)
                same.Count += gain.Count;
            else
                items.Add(new Item() { ItemUUID = gain.ItemUUID != 0 ? gain.ItemUUID : world.NewUid(), ItemId = gain.ItemId, Count = gain.Count,
                    ItemType = gain.ItemType, Star = gain.Star, Level = gain.Level });
        }

        private void Gains(Role role, List<Item> changes)
        {
            foreach (var change in changes.Where(c => c.ChangeType == ChangeType.Add && c.ItemId != ExpId))
            {
                if (change.ItemUUID == 0)
                    change.ItemUUID = world.NewUid();
                Put(role, change);
            }
        }

        private static void SendItems(Session s, List<Item> changes)
        {
            s.Send(MsgId.ItemChangeNotify, new ItemChangeNotify() { List = changes });
        }

        private static Item BagItem(Role role, long uid)
        {
            return role.Info.Package.Items.FirstOrDefault(i => i.ItemUUID == uid);
        }

        private static bool Fits(Item item, EquipIndex index)
        {
            var cnf = ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId);
            if (cnf.StdMode == 38)
                return index >= EquipIndex.SpecialRing0 && index <= EquipIndex.SpecialRing4;
            switch (item.ItemType)
            {
                case EquipType.ItemTypeCLOTHMAN: case EquipType.ItemTypeCLOTHWOMAN: return index == EquipIndex.Cloth;
                case EquipType.ItemTypeWEAPON: return index == EquipIndex.Weapon;
                case EquipType.ItemTypeHET: return index == EquipIndex.Het;
                case EquipType.ItemTypeHAND: return index == EquipIndex.HandOne || index == EquipIndex.HandTwo;
                case EquipType.ItemTypeRING: return index == EquipIndex.RingOne || index == EquipIndex.RingTwo;
                case EquipType.ItemTypeNECKLACE: return index == EquipIndex.NeckLace;
                case EquipType.ItemTypeMEDAL: case EquipType.ItemTypeHorseMedal: return index == EquipIndex.Medal;
                case EquipType.ItemTypeBELT: return index == EquipIndex.Belt;
                case EquipType.ItemTypeSHOES: return index == EquipIndex.Shoes;
                case EquipType.ItemTypeJEWEL: case EquipType.ItemTypeRecoverRock: return index == EquipIndex.Jewel;
                case EquipType.ItemTypeSHIELD: return index == EquipIndex.Shield;
                case EquipType.ItemTypeMASK: return index == EquipIndex.Mask;
                case EquipType.ItemTypeDrum: return index == EquipIndex.Drum;
                case EquipType.ItemTypeFashionCloth: return index == EquipIndex.FashionCloth;
                case EquipType.ItemTypeFashionWeapon: return index == EquipIndex.FashionWeapon;
            }
            return false;
        }

        // Type 1: wear the bag item ItemUid at Index (what was there goes back to the bag); Type 2: take off the gear at ItemUid (the index)
        private ISerializable EquipItem(Session s, Role role, ReqEquipItem req)
        {
            AccountInfo info = role.Info;
            var changes = new List<Item>();
            var res = new ResEquipItem();
            if (req.Type == 2)
            {
                var worn = info.Equip.FirstOrDefault(e => (long)e.Index == req.ItemUid && e.Item != null);
                if (worn == null)
                {
                    s.Error(MsgId.EquipItem, "该位置没有装备", 1);
                    return null;
                }
                info.Equip.Remove(worn);
                Put(role, worn.Item);
                changes.Add(Change(worn.Item, ChangeType.Add, 1));
                AddAttribute(info.RoleAttribute, ItemAttribute(worn.Item), -1);
                res.TakeOff = true;
                res.CurWearing = new Equip() { Index = worn.Index };
            }
            else
            {
                var item = BagItem(role, req.ItemUid);
                if (item == null || !item.IsEquip() || !Fits(item, req.Index))
                {
                    s.Error(MsgId.EquipItem, "无法穿戴该物品", 1);
                    return null;
                }
                var cnf = ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId);
                if (info.Level < cnf.NeedLevel)
                {
                    s.Error(MsgId.EquipItem, "等级不足" + cnf.NeedLevel + "级", 1);
                    return null;
                }
                changes.Add(Take(role, item, 1));
                item.Count = 1;
                var worn = info.Equip.FirstOrDefault(e => e.Index == req.Index);
                if (worn != null && worn.Item != null)
                {
                    Put(role, worn.Item);
                    changes.Add(Change(worn.Item, ChangeType.Add, 1));
                    AddAttribute(info.RoleAttribute, ItemAttribute(worn.Item), -1);
                }
                info.Equip.RemoveAll(e => e.Index == req.Index);
                res.CurWearing = new Equip() { Index = req.Index, Item = item };
                info.Equip.Add(res.CurWearing);
                AddAttribute(info.RoleAttribute, ItemAttribute(item), 1);
            }
            SendItems(s, changes);
            s.Send(MsgId.AttributeNotify, new AttributeNotify() { Sum = info.RoleAttribute });
            return res;
        }

        // UseType 2 sells the listed bag items for their table price in gold; UseType 1 uses them
        private ISerializable UsedItem(Session s, Role role, ReqUsedItem req)
        {
            AccountInfo info = role.Info;
            var changes = new List<Item>();
            foreach (var want in req.List)
            {
                var item = BagItem(role, want.ItemUUID);
                long count = item == null ? 0 : item.IsEquip() ? 1 : Math.Min(want.Count, item.Count);
                if (count <= 0)
                {
                    s.Error(MsgId.UsedItem, "物品不存在", 1);
                    return null;
                }
                var cnf = ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId);
                if (req.UseType == 2)
                {
                    changes.Add(Take(role, item, count));
                    if (cnf.Price > 0)
                        changes.Add(Gain(GoldId, cnf.Price * count));
                    continue;
                }
                string[] shape = (cnf.Shape ?? "").Split('#');
                long now = World.NowSeconds();
                if (item.ItemId == ExpBallId)
                {
                    changes.Add(Take(role, item, count));
                    changes.Add(Gain(ExpId, AddLevels(info, count)));
                }
                else if (item.ItemType == EquipType.ItemTypeSCROLL && shape.Length == 3 && shape[0] == "1")
                {
                    int.TryParse(shape[1], out int rate);
                    int.TryParse(shape[2], out int days);
                    if (info.LeftDoubleTime < now || rate != info.ExpRateNum)
                        info.LeftDoubleTime = now;
                    info.LeftDoubleTime += days * 24 * 3600 * count;
                    info.ExpRateNum = rate;
                    changes.Add(Take(role, item, count));
                }
                else if (item.ItemType == EquipType.ItemTypeSCROLL && shape[0] == "2")
                {
                    if (info.MonthCardSecLeft < now)
                        info.MonthCardSecLeft = now;
                    info.MonthCardSecLeft += 30 * 24 * 3600 * count;
                    info.MonthCardUser = true;
                    changes.Add(Take(role, item, count));
                }
                else
                {
                    s.Error(MsgId.UsedItem, cnf.Name + "无法直接使用", 1);
                    return null;
                }
            }
            Gains(role, changes);
            SendItems(s, changes);
            return new ResUsedItem();
        }

        // one 经验宝珠 holds the experience of one level, from the role's level on; returns the experience gained
        private static long AddLevels(AccountInfo info, long balls)
        {
            long exp = 0;
            for (long i = 0; i < balls; i++)
            {
                var lv = ConfigManager.GetConfigById<LvCnf>(info.Level);
                if (lv == null)
                    break;
                long gain = lv.upNeed - info.CurExp;
                exp += gain;
                info.CurExp = 0;
                info.Level++;
            }
            return exp;
        }

        // 4-star equipment gives one 精炼石, 5 stars and up two
        private ISerializable TakePartEquipRefine(Session s, Role role, ReqTakePartEquipRefine req)
        {
            var changes = new List<Item>();
            long stones = 0;
            foreach (long uid in req.ItemUid.Distinct())
            {
                var item = BagItem(role, uid);
                if (item == null || (int)item.ItemType >= 17 || item.Star < 4)
                    continue;
                changes.Add(Take(role, item, 1));
                stones += item.Star >= 5 ? 2 : 1;
            }
            if (stones == 0)
            {
                s.Error(MsgId.TakePartEquipRefine, "没有可以拆解的装备", 1);
                return null;
            }
            var gain = Gain(RefineStoneId, stones);
            gain.Star = ConfigManager.GetConfigById<PlanTable.Item>(RefineStoneId).Star;
            changes.Add(gain);
            Gains(role, changes);
            return new ResTakePartEquipRefine() { Succeed = true, List = changes };
        }

        // the preset in use; SkillId 0 takes the skill at Index off
        private ISerializable SetSkillOnPos(Session s, Role role, ReqSetSkillOnPos req)
        {
            AccountInfo info = role.Info;
            if (req.Index < 0 || req.Index >= 5 || (req.SkillId != 0 && !info.SkillList.Any(k => k.SkillId == req.SkillId)))
            {
                s.Error(MsgId.SetSkillOnPos, "无法设置该技能", 1);
                return null;
            }
            var pos = info.OnPosSkill.FirstOrDefault(p => p.PosIndexNumber == info.PosIndexNumber);
            if (pos == null)
            {
                pos = new PosSkill() { PosIndexNumber = info.PosIndexNumber };
                info.OnPosSkill.Add(pos);
            }
            foreach (var key in pos.OnPosSkill.Where(kv => kv.Value == req.SkillId).Select(kv => kv.Key).ToList())
                pos.OnPosSkill.Remove(key);
            pos.OnPosSkill.Remove(req.Index);
            if (req.SkillId != 0)
                pos.OnPosSkill[req.Index] = req.SkillId;
            return new ResSetSkillOnPos();
        }

        // from level 3 on a skill levels up with the items of its MagicLevelUp row ("itemId#count"; 1 = gold)
        private ISerializable LevelUpSkill(Session s, Role role, ReqLevelUpSkill req)
        {
            var skill = role.Info.SkillList.FirstOrDefault(k => k.SkillId == req.SkillId);
            var cnf = skill == null || skill.Level < 3 ? null : ConfigManager.GetSkillLevelUpCnfByIdAndLv(skill.SkillId, skill.Level - 2);
            if (cnf == null)
            {
                s.Error(MsgId.LevelUpSkill, "技能无法继续升级", 1);
                return null;
            }
            var need = cnf.LevelUpNeed.Select(n => n.Split('#')).Select(p => (int.Parse(p[0]), long.Parse(p[1]))).ToList();
            foreach (var (id, count) in need)
            {
                if (role.Info.Package.Items.Where(i => i.ItemId == id).Sum(i => i.Count) < count)
                {
                    s.Error(MsgId.LevelUpSkill, ConfigManager.GetConfigById<PlanTable.Item>(id).Name + "不足", 1);
                    return null;
                }
            }
            var changes = new List<Item>();
            foreach (var (id, count) in need)
                changes.Add(Take(role, role.Info.Package.Items.First(i => i.ItemId == id), count));
            skill.Level++;
            SendItems(s, changes);
            return new ResLevelUpSkill() { Succeed = true };
        }
    }
}
