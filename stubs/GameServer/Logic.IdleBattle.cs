// Stand-in for the game's logic server: the idle battle of each role in the game on its map (a BattleDataNotify round
// and a RecoverNotify every second, drops of exp and gold), potions in battle (BattleQuickDrug) and the map switch (ChangeMap).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LogicSer;
using Serializer;

namespace GameServer
{
    public partial class LogicServer
    {
        private readonly Random battleRandom = new Random();

        private void RegisterIdleBattle()
        {
            Handle<ReqBattleQuickDrug>(MsgId.BattleQuickDrug, BattleQuickDrug);
            Handle<ReqChangeMap>(MsgId.ChangeMap, ChangeMap);
            Handle<ReqInputCheckLineString>(MsgId.InputCheckLineString, InputCheckLineString);
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(1000);
                    lock (world.Sync)
                        foreach (var role in world.Roles.Values)
                            if (role.Battle != null && role.Online && role.Info != null)
                            {
                                BattleRound(role);
                                InstanceRound(role);
                                CheckAlive(role);
                            }
                }
            }) { IsBackground = true, Name = "idle battle" }.Start();
        }

        // the role enters its map (EnterGame): the next round spawns it and the map's monsters
        private void StartIdleBattle(Session s, Role role)
        {
            var a = role.Info.RoleAttribute ?? new LogicSer.Attribute();
            role.Battle = new IdleBattle()
            {
                Session = s, MapId = role.Info.MapId,
                MaxHp = Math.Max(1, a.Hpmax), Hp = Math.Max(1, a.Hpmax), MaxMp = a.Mpmax, Mp = a.Mpmax,
            };
        }

        private SpawnRole SpawnSelf(Role role)
        {
            var b = role.Battle;
            return new SpawnRole()
            {
                Uid = role.Info.UUID, Hp = b.Hp, Mp = b.Mp, MaxHp = b.MaxHp, MaxMp = b.MaxMp, CampType = CampType.Friend,
                Location = new Position() { X = 1, Y = 4 },
                BattleKind = new RoleBaseInfo() { RoleKind = RoleKind.RoleTypePerson, RoleName = role.Info.Name, GuildId = role.Info.GuildId, GuildName = role.Info.GuildName },
            };
        }

        private void BattleRound(Role role)
        {
            var b = role.Battle;
            var s = b.Session;
            var data = new BattleRoundData();
            if (b.ReviveIn > 0 && --b.ReviveIn > 0)
                return;
            if (!b.Spawned)
            {
                b.Spawned = true;
                b.Hp = b.MaxHp;
                b.Mp = b.MaxMp;
                data.RoleList.Add(SpawnSelf(role));
            }
            var map = PlanTable.ConfigManager.GetConfigById<PlanTable.MapInfo>(b.MapId);
            if (b.Monsters.Count == 0 && map != null)
            {
                // the map's boss alone after BOSSNeedCnt kills on it (the setting BossNeedCnt in tests), an elite after SuperNeedCnt
                bool boss = b.Kills >= (world.Settings.TryGetValue("BossNeedCnt", out string need) ? int.Parse(need) : map.BOSSNeedCnt);
                for (int i = 0; i < (boss ? 1 : Math.Max(1, map.SpawnCnt)); i++)
                {
                    bool elite = !boss && i == 0 && b.SuperKills >= map.SuperNeedCnt;
                    if (elite)
                        b.SuperKills = 0;
                    int monId = PickMonster(boss ? map.BossList : elite ? map.EliteList : map.MonList);
                    var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(monId);
                    if (cnf == null)
                        continue;
                    var mon = new Fighter() { Uid = world.NewUid(), MonId = monId, Hp = cnf.Hp, MaxHp = cnf.Hp, X = 6, Y = 2 + i * 2 % 6, Boss = boss };
                    b.Monsters.Add(mon);
                    data.RoleList.Add(new SpawnRole()
                    {
                        Uid = mon.Uid, Hp = mon.Hp, MaxHp = mon.MaxHp, CampType = CampType.Enemy,
                        Location = new Position() { X = mon.X, Y = mon.Y },
                        BattleKind = new RoleBaseInfo() { RoleKind = RoleKind.RoleTypeMonster, MonId = monId, MonLevel = cnf.MonLevel, RoleName = cnf.Name, MainLineBoss = boss },
                    });
                }
            }
            var a = role.Info.RoleAttribute ?? new LogicSer.Attribute();
            var target = b.Monsters.FirstOrDefault();
            if (target != null)
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(target.MonId);
                int dmg = Blow(a.Atkmin, a.Atkmax, cnf.AC);
                target.Hp = Math.Max(0, target.Hp - dmg);
                var hit = new BattleDamage() { Uid = target.Uid, Dmg = dmg, HpCur = target.Hp };
                if (target.Hp == 0)
                {
                    b.Monsters.Remove(target);
                    role.CountKill(target.MonId);
                    b.Kills = target.Boss ? 0 : b.Kills + 1;
                    b.SuperKills++;
                    if (target.Boss)
                        role.Info.UnlockMap = Math.Max(role.Info.UnlockMap, b.MapId);
                    var dead = new BattleRoleDead() { RoleUid = target.Uid, Belong = role.Info.UUID };
                    dead.ItemList.Add(world.GiveGoods(role.Info, 3, cnf.Exp));
                    if (map != null && map.GoldPerMin > 0)
                        dead.ItemList.Add(world.GiveGoods(role.Info, 1, map.GoldPerMin));
                    hit.DeadRole.Add(dead);
                }
                data.ListOfDmg.Add(new BattleSkillDmg() { Attacker = role.Info.UUID, MaxHp = b.MaxHp, AttackerMp = b.Mp, UseSkill = 1, TargetDmg = { hit } });
            }
            foreach (var mon in b.Monsters)
            {
                var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Monster>(mon.MonId);
                int dmg = Blow(cnf.Dc, cnf.DcMax, a.Defmin);
                b.Hp = Math.Max(0, b.Hp - dmg);
                var hit = new BattleDamage() { Uid = role.Info.UUID, Dmg = dmg, HpCur = b.Hp };
                data.ListOfDmg.Add(new BattleSkillDmg() { Attacker = mon.Uid, MaxHp = mon.MaxHp, UseSkill = 1, TargetDmg = { hit } });
                if (b.Hp == 0)
                {
                    // the role falls: the monsters leave, it comes back after 5 seconds
                    hit.DeadRole.Add(new BattleRoleDead() { RoleUid = role.Info.UUID });
                    foreach (var m in b.Monsters)
                        data.DeadRoles.Add(new BattleRoleDead() { RoleUid = m.Uid, RemoveDead = true });
                    b.Monsters.Clear();
                    b.Spawned = false;
                    b.ReviveIn = 5;
                    break;
                }
            }
            s.Send(MsgId.BattleDataNotify, new BattleDataNotify() { BattleTp = BattleType.MainBattle, Data = data });
            if (b.Spawned && (b.Hp < b.MaxHp || b.Mp < b.MaxMp))
            {
                int hp = Math.Min(b.MaxHp - b.Hp, Math.Max(1, b.MaxHp / 50));
                int mp = Math.Min(b.MaxMp - b.Mp, Math.Max(1, b.MaxMp / 50));
                RecoverRole(role, BattleType.MainBattle, hp, mp);
            }
        }

        // one monster id of a MapInfo list of "id#weight", by weight
        private int PickMonster(List<string> list)
        {
            int roll = battleRandom.Next(list.Sum(e => int.Parse(e.Split('#')[1])));
            foreach (var e in list)
                if ((roll -= int.Parse(e.Split('#')[1])) < 0)
                    return int.Parse(e.Split('#')[0]);
            return 0;
        }

        private void RecoverRole(Role role, BattleType tp, int hp, int mp)
        {
            var b = role.Battle;
            b.Hp = Math.Min(b.MaxHp, b.Hp + hp);
            b.Mp = Math.Min(b.MaxMp, b.Mp + mp);
            var n = new RecoverNotify() { BattleTp = tp };
            n.MsgList.Add(new BattleRoleRecover() { Uid = role.Info.UUID, Hp = hp, CurHp = b.Hp, Mp = mp, CurMp = b.Mp });
            b.Session.Send(MsgId.RecoverNotify, n);
        }

        private ISerializable BattleQuickDrug(Session s, Role role, ReqBattleQuickDrug req)
        {
            var item = role.Info.Package.Items.Find(i => i.ItemUUID == req.ItemUid);
            if (item == null || item.ItemType != EquipType.ItemTypeDRUG)
            {
                s.Error(MsgId.BattleQuickDrug, "药品不足", 1);
                return null;
            }
            var cnf = PlanTable.ConfigManager.GetConfigById<PlanTable.Item>(item.ItemId);
            var changes = world.TakeGoods(role.Info, item.ItemId, 1);
            s.Send(MsgId.ItemChangeNotify, new ItemChangeNotify() { List = changes });
            if (role.Battle != null && role.Battle.Spawned)
                RecoverRole(role, req.Tp, Math.Min(cnf.Hp, role.Battle.MaxHp - role.Battle.Hp), Math.Min(cnf.Mp, role.Battle.MaxMp - role.Battle.Mp));
            return new ResBattleQuickDrug();
        }

        private ISerializable ChangeMap(Session s, Role role, ReqChangeMap req)
        {
            if (PlanTable.ConfigManager.GetConfigById<PlanTable.MapInfo>(req.MapId) == null || req.MapId > role.Info.UnlockMap + 1)
            {
                s.Error(MsgId.ChangeMap, "需要击败上一关BOSS", 1);
                return null;
            }
            role.Info.MapId = req.MapId;
            if (role.Battle != null)
            {
                role.Battle.MapId = req.MapId;
                role.Battle.Monsters.Clear();
                role.Battle.Kills = role.Battle.SuperKills = 0;
            }
            return new ResChangeMap() { Succeed = true };
        }
    }
}
