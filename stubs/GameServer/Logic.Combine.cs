// Stand-in for the game's logic server: special combine (十二珍品, CombinePage) — the chosen items must be the materials
// of one SpecialCombine recipe, in its counts; they are taken and the recipe's reward is given (ItemChangeNotify).
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private void RegisterCombine()
        {
            Handle<ReqSpecialCombine>(MsgId.SpecialCombine, SpecialCombine);
        }

        private ISerializable SpecialCombine(Session s, Role role, ReqSpecialCombine req)
        {
            var chosen = req.Uid.Select(uid => Goods.Find(role, uid)).ToList();
            if (chosen.Count == 0 || chosen.Contains(null))
            {
                s.Error(MsgId.SpecialCombine, "请选择投入材料", 1);
                return null;
            }
            foreach (var cnf in PlanTable.ConfigManager.GetConfigList<PlanTable.SpecialCombine>())
            {
                var need = cnf.Deduct.Select(d => d.Split('#')).ToDictionary(d => int.Parse(d[0]), d => long.Parse(d[1]));
                if (need.Count != chosen.Count || chosen.Any(i => !need.ContainsKey(i.ItemId)))
                    continue;
                if (chosen.Any(i => (Goods.IsEquip(i.ItemId) ? role.Info.Package.Items.Count(p => p.ItemId == i.ItemId) : i.Count) < need[i.ItemId]))
                {
                    s.Error(MsgId.SpecialCombine, "材料不足", 1);
                    return null;
                }
                var changes = new List<Item>();
                foreach (var i in chosen)
                {
                    if (Goods.IsEquip(i.ItemId))
                        changes.AddRange(role.Info.Package.Items.Where(p => p.ItemId == i.ItemId).Take((int)need[i.ItemId]).ToList()
                            .Select(p => Goods.Take(role, p, 1)));
                    else
                        changes.Add(Goods.Take(role, i, need[i.ItemId]));
                }
                Goods.Notify(s, false, changes.ToArray());
                Goods.Notify(s, true, Goods.Give(world, role, cnf.Reward, 1, 0).ToArray());
                return new ResSpecialCombine();
            }
            s.Error(MsgId.SpecialCombine, "没有可合成的珍品", 1);
            return null;
        }
    }
}
