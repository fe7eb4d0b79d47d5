// Stand-in for the game's logic server: the battle of a multiplayer instance line, run each second with the idle battle.
// The roles on a line share its monsters (the map's BossList); each role strikes its chosen target (SelectTarget: a
// monster or a player of another camp, the camp being the guild id) or else the line's first monster, the monsters
// strike it, and its round goes to every role on the line. A player killed by another gets BeingKilledNotify, the
// killer KilledPersonNotify and PkPointNotify; a mining line (Kind 2) gives
// a stone as the role comes and every ten seconds while it stays: the blacksmith's (EquipSlotMaterial) or the refiner's (RefineNeed).
using System;
using System.Collections.Generic;
using System.Linq;
using LogicSer;
using PlanTable;

namespace GameServer
{
    public partial class LogicServer
    {
        // a blow of the idle battle: an attack of min..max less the defence, at least 1
        private int Blow(int min, int max, int def)
        {
            return Math.Max(1, battleRandom.Next(min, Math.Max(min, max) + 1) - def);
        }

        private BattleDamage Hit(int min, int max, int def, long uid, ref int hp)
        {
            int dmg = Blow(min, max, def);
            hp = Math.Max(0, hp - dmg);
            return new BattleDamage() { Uid = uid, Dmg = dmg, HpCur = hp };
        }

        // the roles in the game on the role's line, the role among them
        private List<Role> Line(Role role)
        {
            return world.Roles.Values.Where(r => r.Online && r.Battle != null && r.InstanceMap == role.InstanceMap && r.InstanceLine == role.InstanceLine).ToList();
        }

        // the role enters its line at full strength and joins the monsters there; an empty line spawns them
        private void EnterLine(Role role, Instance cnf)
        {
            role.InstanceHp = Fighter(role).Hpmax;
            role.Mined = 0;
            role.InstanceMobs = Line(role).FirstOrDefault(r => r != role)?.InstanceMobs ?? new List<SpawnRole>();
            if (role.InstanceMobs.Count == 0)
                SpawnMobs(role.InstanceMobs, cnf);
        }

        private void SpawnMobs(List<SpawnRole> mobs, Instance cnf)
        {
            foreach (var boss in cnf.BossList.Take(4))
            {
                var mon = ConfigManager.GetConfigById<Monster>(int.Parse(boss.Split('#')[0]));
                if (mon != null)
                    mobs.Add(Spawn(world.NewUid(), mon, 2 + mobs.Count, 2));
            }
        }

        private void InstanceRound(Role role)
        {
            var cnf = ConfigManager.GetConfigById<Instance>(role.InstanceMap);
            if (cnf == null || role.InstanceHp == 0)
                return;
            var line = Line(role);
            var data = new BattleRoundData();
            if (role.InstanceMobs.Count == 0)
            {
                SpawnMobs(role.InstanceMobs, cnf);
                data.RoleList.AddRange(role.InstanceMobs);
            }
            var me = Fighter(role);
            var foe = line.FirstOrDefault(r => cnf.PK && r.Info.UUID == role.Target && r.Info.GuildId != role.Info.GuildId && r.InstanceHp > 0);
            var mob = role.InstanceMobs.FirstOrDefault(m => m.Uid == role.Target) ?? role.InstanceMobs.FirstOrDefault();
            BattleDamage hit = null;
            if (foe != null)
            {
                var def = Fighter(foe);
                hit = Hit(me.Atkmin, me.Atkmax, battleRandom.Next(def.Defmin, Math.Max(def.Defmin, def.Defmax) + 1), foe.Info.UUID, ref foe.InstanceHp);
                if (foe.InstanceHp == 0)
                {
                    hit.DeadRole.Add(new BattleRoleDead() { RoleUid = foe.Info.UUID });
                    Killed(role, foe);
                }
            }
            else if (mob != null)
            {
                var mon = ConfigManager.GetConfigById<Monster>(mob.BattleKind.MonId);
                hit = Hit(me.Atkmin, me.Atkmax, mon.AC, mob.Uid, ref mob.Hp);
                if (mob.Hp == 0)
                {
                    role.InstanceMobs.Remove(mob);
                    role.CountKill(mon.Id);
                    hit.DeadRole.Add(new BattleRoleDead() { RoleUid = mob.Uid, Belong = role.Info.UUID, ItemList = { world.GiveGoods(role.Info, 3, mon.Exp) } });
                }
            }
            if (hit != null)
                data.ListOfDmg.Add(new BattleSkillDmg() { Attacker = role.Info.UUID, MaxHp = me.Hpmax, UseSkill = 1, TargetDmg = { hit } });
            foreach (var m in role.InstanceMobs.TakeWhile(m => role.InstanceHp > 0))
            {
                var mon = ConfigManager.GetConfigById<Monster>(m.BattleKind.MonId);
                var blow = Hit(mon.Dc, mon.DcMax, me.Defmin, role.Info.UUID, ref role.InstanceHp);
                if (role.InstanceHp == 0)
                    blow.DeadRole.Add(new BattleRoleDead() { RoleUid = role.Info.UUID });
                data.ListOfDmg.Add(new BattleSkillDmg() { Attacker = m.Uid, MaxHp = m.MaxHp, UseSkill = 1, TargetDmg = { blow } });
            }
            if (cnf.Kind == 2 && role.Mined++ % 10 == 0)
            {
                var g = ConfigManager.GetGlobalData();
                int stone = battleRandom.Next(2) == 0 ? g.EquipSlotMaterial : int.Parse(g.RefineNeed.Split('#')[0]);
                data.DeadRoles.Add(new BattleRoleDead() { Belong = role.Info.UUID, ItemList = { world.GiveGoods(role.Info, stone, 1) } });
            }
            foreach (var r in line)
                r.Battle.Session.Send(MsgId.BattleDataNotify, new BattleDataNotify() { BattleTp = BattleType.InstanceBattle, Data = data });
        }

        // a player killed by another: the notices of both and the killer's PK points, 100 a kill (200 and more, or the setting RedPkPoint in tests, is 红名)
        private void Killed(Role killer, Role dead)
        {
            killer.Info.PkPint += 100;
            dead.Battle.Session.Send(MsgId.BeingKilledNotify, new BeingKilledNotify() { List = dead.Info.Equip, Killer = killer.Info.Name });
            killer.Battle.Session.Send(MsgId.KilledPersonNotify, new KilledPersonNotify() { DeadRole = dead.Info.Name });
            killer.Battle.Session.Send(MsgId.PkPointNotify, new PkPointNotify() { Point = killer.Info.PkPint });
        }
    }

    public partial class Role
    {
        public int InstanceHp, Mined;   // the role's hp on its instance line (0: dead there until it enters again), seconds on a mining line
    }
}
