// Stand-in for the game's logic server: the requests of the GamePlay page (sign-in, seven days, achievements,
// compendium, equipment collection, tasks, lottery, instances and PK targets, world boss, rebirth, strengthen,
// practice, tower, ranks), answered from the role's state and the config tables; the items they give or take are
// pushed as ItemChangeNotify where the client's own handler does not read them.
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;
using Serializer;
using Item = LogicSer.Item;

namespace GameServer
{
    public partial class LogicServer
    {
        private static readonly Random gamePlayRandom = new Random();

        private void RegisterGamePlay()
        {
            Handle<ReqSignDay>(MsgId.SignDay, SignDay);
            Handle<ReqSevenDayRewardTake>(MsgId.SevenDayRewardTake, SevenDayRewardTake);
            Handle<ReqAchievementData>(MsgId.AchievementData, AchievementData);
            Handle<ReqTakeAchievementReward>(MsgId.TakeAchievementReward, TakeAchievementReward);
            Handle<ReqTujianData>(MsgId.TujianData, TujianData);
            Handle<ReqTujianRewardTake>(MsgId.TujianRewardTake, TujianRewardTake);
            Handle<ReqPutEquipOn>(MsgId.PutEquipOn, PutEquipOn);
            Handle<ReqDailyTaskList>(MsgId.DailyTaskList, DailyTaskList);
            Handle<ReqTakeDailyTaskReward>(MsgId.TakeDailyTaskReward, TakeDailyTaskReward);
            Handle<ReqLotteryPick>(MsgId.LotteryPick, LotteryPick);
            Handle<ReqGameInstanceEnterMap>(MsgId.GameInstanceEnterMap, GameInstanceEnterMap);
            Handle<ReqGameInstanceLeave>(MsgId.GameInstanceLeave, GameInstanceLeave);
            Handle<ReqSelectTarget>(MsgId.SelectTarget, SelectTarget);
            Handle<ReqEnterWorldBoss>(MsgId.EnterWorldBoss, EnterWorldBoss);
            Handle<ReqRanKList>(MsgId.RanKList, RanKList);
            Handle<ReqRebirth>(MsgId.Rebirth, Rebirth);
            Handle<ReqEquipStrengthen>(MsgId.EquipStrengthen, EquipStrengthen);
            Handle<ReqPractice>(MsgId.Practice, Practice);
            Handle<ReqTowerChallenge>(MsgId.TowerChallenge, TowerChallenge);
        }

        // "itemId#count" lists of the tables, given to the role
        private List<Item> GiveAll(Role role, IEnumerable<string> rewards)
        {
            var changes = new List<Item>();
            foreach (var reward in rewards)
            {
                var parts = reward.Split('#');
                if (parts.Length < 2 || !int.TryParse(parts[0], out int id) || !long.TryParse(parts[1], out long count))
                    continue;
                changes.AddRange(Goods.Give(world, role, id, count, 0));
                if (id == Goods.Gold) role.Count(3, count);
                if (id == Goods.Exp) role.Count(4, count);
            }
            return changes;
        }

        // takes the "itemId#count" costs if the role has them all, counted and taken over every entry of the id as
        // Goods.Give makes them (equipment one per piece); null (and the error sent) if not
        private List<Item> TakeAll(Session s, Role role, MsgId msgId, IEnumerable<string> costs)
        {
            var need = costs.Select(c => c.Split('#')).Where(p => p.Length >= 2)
                .Select(p => new { Id = int.Parse(p[0]), Count = long.Parse(p[1]) }).ToList();
            foreach (var n in need)
            {
                if (world.GoodsCount(role.Info, n.Id) < n.Count)
                {
                    var cnf = extendOfConfig.GetConfigById<PlanTable.Item>(n.Id);
                    s.Error(msgId, (cnf == null ? "材料" : cnf.Name) + "不足", 1);
                    return null;
                }
            }
            var taken = new List<Item>();
            foreach (var n in need)
                for (long left = n.Count; left > 0; )
                {
                    var stack = Goods.FindById(role, n.Id);
                    long count = Math.Min(left, stack.Count);
                    taken.Add(Goods.Take(role, stack, count));
                    left -= count;
                }
            return taken;
        }

        private static int DaysSinceFirst(Role role)
        {
            if (role.FirstDay < 0)
                role.FirstDay = World.Today();
            return World.Today() - role.FirstDay;
        }

        private ISerializable SignDay(Session s, Role role, ReqSignDay req)
        {
            if (role.SignedDay == World.Today())
            {
                s.Error(MsgId.SignDay, "今日已签到", 1);
                return null;
            }
            var signs = ConfigManager.GetConfigList<Sign>();
            role.SignedDay = World.Today();
            role.Info.SignDay = role.Info.SignDay % signs.Count + 1;
            var sign = ConfigManager.GetConfigById<Sign>(role.Info.SignDay);
            // the client reads the items of the response itself
            return new ResSignDay() { SignDay = role.Info.SignDay, List = GiveAll(role, new[] { sign.Reward }) };
        }

        private ISerializable SevenDayRewardTake(Session s, Role role, ReqSevenDayRewardTake req)
        {
            var cnf = ConfigManager.GetConfigById<Sevenday>(req.Day);
            if (cnf == null || role.Info.SevenDayTaked.Contains(req.Day))
            {
                s.Error(MsgId.SevenDayRewardTake, "奖励已领取", 1);
                return null;
            }
            if (req.Day > DaysSinceFirst(role) + 1)
            {
                s.Error(MsgId.SevenDayRewardTake, "第" + req.Day + "天才能领取", 1);
                return null;
            }
            role.Info.SevenDayTaked.Add(req.Day);
            Goods.Notify(s, true, GiveAll(role, cnf.Reward).ToArray());
            return new ResSevenDayRewardTake();
        }

        // an achievement's progress by its Type: "1" kills, "2#monId" kills of that monster, "3" level, "4" days played,
        // "6" gold got, "7" joined a guild, "10" task points; the others are not counted here
        private static long AchieveCount(Role role, string type)
        {
            var parts = type.Split('#');
            switch (parts[0])
            {
                case "1": return role.Kills;
                case "2": return role.MonKills.TryGetValue(parts.Length > 1 ? parts[1] : "", out int n) ? n : 0;
                case "3": return role.Info.Level;
                case "4": return DaysSinceFirst(role) + 1;
                case "6": return role.WeekCount.TryGetValue(3, out long g) ? g : 0;
                case "7": return role.Info.GuildId != 0 ? 1 : 0;
                case "10": return role.TaskPoints;
                default: return 0;
            }
        }

        private ISerializable AchievementData(Session s, Role role, ReqAchievementData req)
        {
            var data = new Achievement();
            foreach (var type in ConfigManager.GetConfigList<Achieve>().Select(a => a.Type).Distinct())
            {
                var parts = type.Split('#');
                data.List.Add(new AchievementVal() { Type = int.Parse(parts[0]), Val = parts.Length > 1 ? parts[1] : "", Count = AchieveCount(role, type) });
            }
            data.TakedList.AddRange(role.AchieveTaken);
            return new ResAchievementData() { Data = data };
        }

        // takes the first achievement of the group not yet taken, as the page shows it
        private ISerializable TakeAchievementReward(Session s, Role role, ReqTakeAchievementReward req)
        {
            var cnf = ConfigManager.GetConfigList<Achieve>().FirstOrDefault(a => a.Group == req.GId && !role.AchieveTaken.Contains(a.Id));
            if (cnf == null || AchieveCount(role, cnf.Type) < cnf.Count)
            {
                s.Error(MsgId.TakeAchievementReward, "成就未完成", 1);
                return null;
            }
            role.AchieveTaken.Add(cnf.Id);
            if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
            {
                role.Info.RoleAttribute.Add(cnf.RewardAttribute);
                s.Send(MsgId.AttributeNotify, new AttributeNotify() { Sum = role.Info.RoleAttribute });
            }
            Goods.Notify(s, true, GiveAll(role, cnf.RewardItem).ToArray());
            return new ResTakeAchievementReward() { Succeed = true };
        }

        private ISerializable TujianData(Session s, Role role, ReqTujianData req)
        {
            return new ResTujianData() { KillMap = new Dictionary<string, int>(role.MonKills), TakeList = new Dictionary<string, int>(role.TujianTaken) };
        }

        private ISerializable TujianRewardTake(Session s, Role role, ReqTujianRewardTake req)
        {
            role.TujianTaken.TryGetValue(req.MonName ?? "", out int taken);
            role.MonKills.TryGetValue(req.MonName ?? "", out int kills);
            var cnf = ConfigManager.GetConfigList<TujianShow>().Where(t => t.MonName == req.MonName && t.RewardNeed > taken)
                .OrderBy(t => t.RewardNeed).FirstOrDefault();
            if (cnf == null || kills < cnf.RewardNeed)
            {
                s.Error(MsgId.TujianRewardTake, "击杀数不足", 1);
                return null;
            }
            role.TujianTaken[req.MonName] = cnf.RewardNeed;
            if (cnf.RewardAttribute != null && cnf.RewardAttribute.Count > 0)
            {
                role.Info.RoleAttribute.Add(cnf.RewardAttribute);
                s.Send(MsgId.AttributeNotify, new AttributeNotify() { Sum = role.Info.RoleAttribute });
            }
            Goods.Notify(s, true, GiveAll(role, cnf.Reward).ToArray());
            return new ResTujianRewardTake() { Succeed = true };
        }

        // an equipment of the bag goes into a collection (a better star replaces the one there); a full collection
        // gives its reward once and the attribute of its lowest star
        private ISerializable PutEquipOn(Session s, Role role, ReqPutEquipOn req)
        {
            var cnf = ConfigManager.GetConfigById<EquipShow>(req.CnfId);
            var item = Goods.Find(role, req.ItemUid);
            if (cnf == null || item == null || !cnf.EquipNeeds.Contains(item.ItemId.ToString()))
            {
                s.Error(MsgId.PutEquipOn, "该装备不能收集", 1);
                return null;
            }
            if (role.Info.Level < cnf.LevelNeed)
            {
                s.Error(MsgId.PutEquipOn, "等级不足,收集未解锁", 1);
                return null;
            }
            if (!role.Collection.TryGetValue(cnf.Id, out var collection))
                role.Collection[cnf.Id] = collection = new LogicSer.EquipCollection() { CnfId = cnf.Id };
            if (collection.ItemNameList.TryGetValue(item.ItemId, out var old) && old.Star >= item.Star)
            {
                s.Error(MsgId.PutEquipOn, "已收集更好的装备", 1);
                return null;
            }
            bool wasFull = collection.ItemNameList.Count >= cnf.EquipNeeds.Count;
            var taken = Goods.Take(role, item, 1);
            var kept = Goods.Copy(item, ChangeType.Add, 1);
            collection.ItemNameList[item.ItemId] = kept;
            Goods.Notify(s, false, taken);
            if (!wasFull && collection.ItemNameList.Count >= cnf.EquipNeeds.Count)
                Goods.Notify(s, true, GiveAll(role, cnf.Reward).ToArray());
            return new ResPutEquipOn() { NewCnf = collection, TotalAttribute = CollectionAttribute(role) };
        }

        private static LogicSer.Attribute CollectionAttribute(Role role)
        {
            var sum = new LogicSer.Attribute();
            foreach (var collection in role.Collection.Values)
            {
                var cnf = ConfigManager.GetConfigById<EquipShow>(collection.CnfId);
                if (cnf == null || collection.ItemNameList.Count < cnf.EquipNeeds.Count)
                    continue;
                int star = Math.Min(5, collection.ItemNameList.Values.Min(i => i.Star));
                sum.Add(new[] { cnf.Reward0, cnf.Reward1, cnf.Reward2, cnf.Reward3, cnf.Reward4, cnf.Reward5 }[Math.Max(0, star)]);
            }
            return sum;
        }

        private ISerializable DailyTaskList(Session s, Role role, ReqDailyTaskList req)
        {
            role.Count(2, 0);
            var res = new ResDailyTaskList() { WeekLeft = World.WeekLeft() };
            foreach (var cnf in ConfigManager.GetConfigList<PlanTable.Task>())
            {
                var counts = cnf.TaskType == 1 ? role.DayCount : role.WeekCount;
                var data = new DailyTaskData() { CnfId = cnf.Id, Cnt = counts.TryGetValue(cnf.TaskRequire, out long n) ? n : 0, Take = role.TasksTaken.Contains(cnf.Id) };
                (cnf.TaskType == 1 ? res.DailyTasks : res.WeeklyTasks).Add(data);
            }
            return res;
        }

        private ISerializable TakeDailyTaskReward(Session s, Role role, ReqTakeDailyTaskReward req)
        {
            role.Count(2, 0);
            var cnf = ConfigManager.GetConfigById<PlanTable.Task>(req.CnfId);
            var counts = cnf == null ? null : cnf.TaskType == 1 ? role.DayCount : role.WeekCount;
            if (cnf == null || role.TasksTaken.Contains(cnf.Id) || !counts.TryGetValue(cnf.TaskRequire, out long n) || n < cnf.RequireCount)
            {
                s.Error(MsgId.TakeDailyTaskReward, "任务未完成", 1);
                return null;
            }
            role.TasksTaken.Add(cnf.Id);
            role.TaskPoints += cnf.Point;
            Goods.Notify(s, false, GiveAll(role, cnf.RewardItem).ToArray());
            return new ResTakeDailyTaskReward();
        }

        // Global.LotterGoodNeed: gold one#ten#元宝 one#ten; Global.LotterNeed: the gold#元宝 tickets; groups 1-4 are the
        // gold pool, the others the 元宝 pool
        private ISerializable LotteryPick(Session s, Role role, ReqLotteryPick req)
        {
            var global = ConfigManager.GetConfigById<Global>(1);
            var prices = global.LotterGoodNeed.Split('#');
            var tickets = global.LotterNeed.Split('#');
            bool gold = req.PickType == PickType.GoldSinglePick || req.PickType == PickType.GoldTenPick;
            bool ten = req.PickType == PickType.GoldTenPick || req.PickType == PickType.DiamondTenPick;
            if (req.PickType == PickType.None)
            {
                s.Error(MsgId.LotteryPick, "抽奖类型错误", 1);
                return null;
            }
            string cost = req.UseItem ? tickets[gold ? 0 : 1] + "#" + (ten ? 10 : 1)
                : (gold ? Goods.Gold : Goods.Diamond) + "#" + prices[(gold ? 0 : 2) + (ten ? 1 : 0)];
            var taken = TakeAll(s, role, MsgId.LotteryPick, new[] { cost });
            if (taken == null)
                return null;
            var pool = ConfigManager.GetConfigList<Lottery>().Where(l => gold ? l.Group <= 4 : l.Group > 4).ToList();
            var gains = new List<Item>();
            for (int i = 0; i < (ten ? 10 : 1); i++)
                gains.AddRange(GiveAll(role, new[] { pool[gamePlayRandom.Next(pool.Count)].Item }));
            Goods.Notify(s, false, taken.ToArray());
            Goods.Notify(s, true, gains.ToArray());
            return new ResLotteryPick();
        }

        // the lines of every instance with the online roles in each, and the role's time left in the timed ones
        private void InstanceLines(Role role)
        {
            foreach (var cnf in ConfigManager.GetConfigList<Instance>())
            {
                if (!role.Instances.TryGetValue(cnf.Id, out var data))
                    role.Instances[cnf.Id] = data = new GameInstanceBigWorld();
                for (int line = 0; line < Math.Max(1, cnf.MapMaxCnt); line++)
                    data.InstanceList[line] = world.Roles.Values.Count(r => r.Online && r.InstanceMap == cnf.Id && r.InstanceLine == line);
            }
        }

        private ISerializable GameInstanceEnterMap(Session s, Role role, ReqGameInstanceEnterMap req)
        {
            var cnf = ConfigManager.GetConfigById<Instance>(req.CnfMapId);
            if (cnf == null || req.MId < 0 || req.MId >= Math.Max(1, cnf.MapMaxCnt))
            {
                s.Error(MsgId.GameInstanceEnterMap, "副本不存在", 1);
                return null;
            }
            if (role.Info.Level < cnf.EnterMinLv)
            {
                s.Error(MsgId.GameInstanceEnterMap, "进入需求等级 " + cnf.EnterMinLv, 1);
                return null;
            }
            if (cnf.Kind == 1 && role.Info.GuildId == 0)
            {
                s.Error(MsgId.GameInstanceEnterMap, "非行会成员无法进入行会专属图", 1);
                return null;
            }
            InstanceLines(role);
            var data = role.Instances[cnf.Id];
            if (cnf.EnterTimeLimit > 0 && data.LeftTime <= 0)
            {
                var taken = TakeAll(s, role, MsgId.GameInstanceEnterMap, cnf.EnterNeed);
                if (taken == null)
                    return null;
                if (taken.Count > 0)
                    Goods.Notify(s, false, taken.ToArray());
                data.LeftTime = cnf.EnterTimeLimit * 60;
            }
            role.InstanceMap = cnf.Id;
            role.InstanceLine = req.MId;
            role.Target = 0;
            EnterLine(role, cnf);
            s.Send(MsgId.GameInstanceEnterMap, new ResGameInstanceEnterMap() { LeftSec = cnf.EnterTimeLimit > 0 ? data.LeftTime : 0 });
            // the map as the instance battle shows it: the role, the others on this line and the monsters
            var others = world.Roles.Values.Where(r => r != role && r.Online && r.InstanceMap == role.InstanceMap && r.InstanceLine == role.InstanceLine).ToList();
            var round = new BattleRoundData();
            round.RoleList.Add(Spawn(role, 1, 5));
            round.RoleList.AddRange(others.Select((r, i) => Spawn(r, 1 + i % 6, 6)));
            round.RoleList.AddRange(role.InstanceMobs);
            s.Send(MsgId.BattleDataNotify, new BattleDataNotify() { BattleTp = BattleType.InstanceBattle, Data = round });
            foreach (var session in Sessions().Where(o => others.Contains(o.Role)))
            {
                var seen = new BattleRoundData();
                seen.RoleList.Add(Spawn(role, 1, 5));
                session.Send(MsgId.BattleDataNotify, new BattleDataNotify() { BattleTp = BattleType.InstanceBattle, Data = seen });
            }
            return null;
        }

        private ISerializable GameInstanceLeave(Session s, Role role, ReqGameInstanceLeave req)
        {
            role.InstanceMap = 0;
            role.Target = 0;
            role.InstanceMobs = new List<SpawnRole>();
            return new ResGameInstanceLeave();
        }

        // a target on the role's map: one of its monsters or another role on its line
        private ISerializable SelectTarget(Session s, Role role, ReqSelectTarget req)
        {
            bool there = role.InstanceMap != 0 && (role.InstanceMobs.Any(m => m.Uid == req.TargetUid) || world.Roles.Values.Any(r =>
                r != role && r.Online && r.Info != null && r.Info.UUID == req.TargetUid && r.InstanceMap == role.InstanceMap && r.InstanceLine == role.InstanceLine));
            if (!there)
            {
                s.Error(MsgId.SelectTarget, "目标不存在", 1);
                return null;
            }
            role.Target = req.TargetUid;
            return new ResSelectTarget();
        }

        private static SpawnRole Spawn(long uid, Monster mon, int x, int y)
        {
            return new SpawnRole()
            {
                Uid = uid, Hp = mon.Hp, MaxHp = mon.Hp, Mp = 0, MaxMp = 0, CampType = CampType.Enemy,
                Location = new Position() { X = x, Y = y },
                BattleKind = new RoleBaseInfo() { RoleKind = RoleKind.RoleTypeMonster, MonId = mon.Id, MonLevel = mon.MonLevel, RoleName = mon.Name },
            };
        }

        private SpawnRole Spawn(Role role, int x, int y)
        {
            var f = Fighter(role);
            return new SpawnRole()
            {
                Uid = role.Info.UUID, Hp = f.Hpmax, MaxHp = f.Hpmax, Mp = f.Mpmax, MaxMp = f.Mpmax, CampType = (CampType)role.Info.GuildId,
                Location = new Position() { X = x, Y = y },
                BattleKind = new RoleBaseInfo() { RoleKind = RoleKind.RoleTypePerson, RoleName = role.Info.Name, GuildId = role.Info.GuildId, GuildName = role.Info.GuildName, Red = role.Info.PkPint >= (world.Settings.TryGetValue("RedPkPoint", out string red) ? int.Parse(red) : 200) },
            };
        }

        // the role's fighting attributes: its attributes, at least those of its level
        private static LogicSer.Attribute Fighter(Role role)
        {
            var a = role.Info.RoleAttribute ?? new LogicSer.Attribute();
            var lv = extendOfConfig.GetConfigById<LvCnf>(role.Info.Level);
            if (lv == null)
                return a;
            return new LogicSer.Attribute()
            {
                Hpmax = Math.Max(a.Hpmax, lv.Hp), Mpmax = Math.Max(a.Mpmax, lv.Mp), Atkmin = Math.Max(a.Atkmin, lv.MinAtk),
                Atkmax = Math.Max(a.Atkmax, lv.MaxAtk), Defmin = Math.Max(a.Defmin, lv.MinDef), Defmax = Math.Max(a.Defmax, lv.MaxDef),
            };
        }

        // a fight of the role against one monster, one exchange of blows a round, as RoundBattleInstance replays it;
        // returns the damage the role did and whether the monster died
        private List<SingleRoundBattle> RoundFight(Role role, SpawnRole mon, int monAtk, int monDef, int rounds, out long dmgDone, out bool won)
        {
            var me = Fighter(role);
            var self = Spawn(role, 2, 4);
            var list = new List<SingleRoundBattle>();
            var first = new BattleRoundData();
            first.RoleList.Add(self);
            first.RoleList.Add(mon);
            list.Add(new SingleRoundBattle() { Data = first });
            int hp = self.Hp;
            long monHp = mon.Hp;
            dmgDone = 0;
            won = false;
            for (int i = 0; i < rounds && hp > 0 && !won; i++)
            {
                var round = new BattleRoundData();
                int dmg = Math.Max(1, gamePlayRandom.Next(me.Atkmin, me.Atkmax + 1) - monDef);
                monHp = Math.Max(0, monHp - dmg);
                dmgDone += dmg;
                won = monHp == 0;
                var hit = new BattleDamage() { Uid = mon.Uid, Dmg = dmg, HpCur = (int)monHp };
                if (won)
                    hit.DeadRole.Add(new BattleRoleDead() { RoleUid = mon.Uid });
                round.ListOfDmg.Add(new BattleSkillDmg() { Attacker = self.Uid, UseSkill = 1, MaxHp = self.MaxHp, AttackerMp = self.Mp, TargetDmg = { hit } });
                if (!won)
                {
                    int back = Math.Max(1, monAtk - gamePlayRandom.Next(me.Defmin, me.Defmax + 1));
                    hp = Math.Max(0, hp - back);
                    var blow = new BattleDamage() { Uid = self.Uid, Dmg = back, HpCur = hp };
                    if (hp == 0)
                        blow.DeadRole.Add(new BattleRoleDead() { RoleUid = self.Uid });
                    round.ListOfDmg.Add(new BattleSkillDmg() { Attacker = mon.Uid, UseSkill = 1, MaxHp = mon.MaxHp, TargetDmg = { blow } });
                }
                list.Add(new SingleRoundBattle() { Data = round });
            }
            return list;
        }

        // three fights a day; the boss does not die, the role's damage of the fight gives the reward of the highest step it reached
        private ISerializable EnterWorldBoss(Session s, Role role, ReqEnterWorldBoss req)
        {
            if (role.BossDay != World.Today())
            {
                role.BossDay = World.Today();
                role.Info.WorldBossBattleTime = 3;
            }
            if (role.BossWeek != World.ThisWeek())
            {
                role.BossWeek = World.ThisWeek();
                role.BossWeekDmg = 0;
            }
            if (role.Info.WorldBossBattleTime <= 0)
            {
                s.Error(MsgId.EnterWorldBoss, "世界BOSS已无挑战次数", 1);
                return null;
            }
            role.Info.WorldBossBattleTime--;
            var boss = Spawn(world.NewUid(), ConfigManager.GetConfigById<Monster>(144), 5, 4);
            boss.Hp = boss.MaxHp = 100000000;
            var list = RoundFight(role, boss, 150, 0, 12, out long dmg, out _);
            role.BossWeekDmg += dmg;
            var step = ConfigManager.GetConfigList<WorldBossDamageReward>().Where(r => r.Damage <= dmg).OrderBy(r => r.Damage).LastOrDefault();
            var reward = step == null ? new List<Item>() : GiveAll(role, step.Reward);
            Goods.Notify(s, false, reward.ToArray());
            return new ResEnterWorldBoss() { List = list, Reward = reward, Dmg = (int)dmg, TotalDmg = role.BossWeekDmg };
        }

        // the next floor's monster (Endless); a won fight climbs one floor and gives its rewards, which the client reads itself
        private ISerializable TowerChallenge(Session s, Role role, ReqTowerChallenge req)
        {
            var cnf = ConfigManager.GetConfigById<Endless>(role.Info.TowerLevel + 1);
            if (cnf == null)
            {
                s.Error(MsgId.TowerChallenge, "已通关全部关卡", 1);
                return null;
            }
            var mon = ConfigManager.GetConfigList<Monster>().FirstOrDefault(m => m.Name == cnf.MonName) ?? ConfigManager.GetConfigById<Monster>(5);
            var boss = Spawn(world.NewUid(), mon, 5, 4);
            boss.Hp = boss.MaxHp = cnf.Hp;
            var list = RoundFight(role, boss, cnf.MonAtak, cnf.MonDef, 1000, out _, out bool won);   // until one side falls
            var res = new ResTowerChallenge() { List = list, Succeed = won, CostTime = (list.Count - 1) * 1000 };
            if (won)
            {
                role.Info.TowerLevel++;
                res.Rewards = GiveAll(role, cnf.RewardItem);
            }
            return res;
        }

        // Level rank values carry two decimals (the page divides by 100)
        private ISerializable RanKList(Session s, Role role, ReqRanKList req)
        {
            Func<Role, long> value;
            switch (req.RankType)
            {
                case RankType.Level: value = r => r.Info.Level * 100L; break;
                case RankType.BattlePower: value = r => Fighter(r).BattleCnt(); break;
                case RankType.Killer: value = r => r.Kills; break;
                case RankType.WorldBoss: value = r => r.BossWeek == World.ThisWeek() ? r.BossWeekDmg : 0; break;
                default: value = r => r.Info.TowerLevel; break;
            }
            Func<Role, RankBean> bean = r => new RankBean() { RoleId = r.Info.UUID, Name = r.Info.Name, Val = value(r), Time = r.LastOnline };
            var res = new ResRanKList() { Self = bean(role) };
            res.RankList.AddRange(world.Roles.Values.Where(r => r.Info != null).OrderByDescending(value).Take(50).Select(bean));
            return res;
        }

        // 转生: the level of the next Reincarnation and its ReLevelNeed item; back to ReLevel, the gear below the
        // fashion slots taken off as EquipItem type 2 does (and the equip list pushed), back to map 1
        private ISerializable Rebirth(Session s, Role role, ReqRebirth req)
        {
            var cnf = ConfigManager.GetConfigById<Reincarnation>(role.Info.RebirthLevel + 1);
            if (cnf == null)
            {
                s.Error(MsgId.Rebirth, "已达最高转生", 1);
                return null;
            }
            if (role.Info.Level < cnf.LevelNeed)
            {
                s.Error(MsgId.Rebirth, "等级达" + cnf.LevelNeed + "级才能转生", 1);
                return null;
            }
            var taken = TakeAll(s, role, MsgId.Rebirth, new[] { cnf.ReLevelNeed });
            if (taken == null)
                return null;
            role.Info.RebirthLevel++;
            role.Info.Level = cnf.ReLevel;
            role.Info.CurExp = 0;
            role.Info.MapId = 1;
            foreach (var equip in role.Info.Equip.Where(e => (int)e.Index < 16).ToList())
            {
                role.Info.Equip.Remove(equip);
                role.Info.Package.Items.Add(equip.Item);
                taken.Add(Goods.Copy(equip.Item, ChangeType.Add, 1));
                AddAttribute(role.Info.RoleAttribute, ItemAttribute(equip.Item), -1);
            }
            Goods.Notify(s, false, taken.ToArray());
            s.Send(MsgId.AttributeNotify, new AttributeNotify() { Sum = role.Info.RoleAttribute });
            s.Send(MsgId.EquipListFlashNotify, new EquipListFlashNotify() { List = role.Info.Equip });
            return new ResRebirth();
        }

        // EquipStrengthUp of the item's next level: its NeedItem, a FailedRate in 1/10000 that drops to a FailLevel
        private ISerializable EquipStrengthen(Session s, Role role, ReqEquipStrengthen req)
        {
            var item = Goods.Find(role, req.ItemUid);
            var cnf = item == null ? null : ConfigManager.GetConfigById<EquipStrengthUp>(item.Level + 1);
            if (cnf == null || !Goods.IsEquip(item.ItemId))
            {
                s.Error(MsgId.EquipStrengthen, "无法强化", 1);
                return null;
            }
            var taken = TakeAll(s, role, MsgId.EquipStrengthen, cnf.NeedItem);
            if (taken == null)
                return null;
            Goods.Notify(s, false, taken.ToArray());
            bool ok = gamePlayRandom.Next(10000) >= cnf.FailedRate;
            if (ok)
                item.Level++;
            else if (cnf.FailLevel.Count > 0)
                item.Level = int.Parse(cnf.FailLevel[gamePlayRandom.Next(cnf.FailLevel.Count)].Split('#')[0]);
            return new ResEquipStrengthen() { Succeed = ok, Level = item.Level, StrengthAttribute = item.StrengthAttribute };
        }

        // 炼体: the next Saṃsāra level for its gold and item
        private ISerializable Practice(Session s, Role role, ReqPractice req)
        {
            var cnf = ConfigManager.GetConfigById<Saṃsāra>(role.Info.PracticeLevel + 1);
            if (cnf == null)
            {
                s.Error(MsgId.Practice, "已达最大等级", 1);
                return null;
            }
            var taken = TakeAll(s, role, MsgId.Practice, new[] { Goods.Gold + "#" + cnf.NeedGold, cnf.Item });
            if (taken == null)
                return null;
            role.Info.PracticeLevel++;
            role.Info.RoleAttribute.Add(cnf.RewardAttribute);
            Goods.Notify(s, false, taken.ToArray());
            s.Send(MsgId.AttributeNotify, new AttributeNotify() { Sum = role.Info.RoleAttribute });
            return new ResPractices() { Level = role.Info.PracticeLevel };
        }
    }
}
