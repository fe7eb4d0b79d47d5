/*
 * Services a battle scene offers to its roles and skills: skill effect playback, role lookup and
 * iteration, map coordinate conversion, pooling of roles and hit texts, role selection and the
 * mute setting.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using LogicSer;
using DG.Tweening.Core;

namespace Battle
{
    public interface BattleFunctionInterface
    {
        void RemoveBattleByUid(long uid);
        void SkillHitEffect(PlanTable.Magic skill,Vector3 target);
        void SkillHitEffect(string effectPath,Vector3 target);
        void SkillCastEffect(PlanTable.Magic skill, Vector3 castRole, System.Action endAction);
        void SkillBuffEffect(PlanTable.Buff buff,int time,Game.Role role);
        void SkillCastRangeEffect(PlanTable.Magic skill, Vector3 center);
        void SkillFlyEffect(PlanTable.Magic skill, Vector3 start, Vector3 end, System.Action endAction);
        void RangeAllRole(System.Func<Game.Role, bool> func);
        Game.Role FindRoleInMap(long uid);
        /// <summary>
        /// Converts map grid coordinates to a world position; the int overload takes them
        /// separately.
        /// </summary>
        Vector3 GetPostionByXY(Vector2 p);
        Vector3 GetPostionByXY(int x, int y);
        PlanTable.Instance GetMapCnf();
        void PutInRolePool(Game.Role obj);
        BattleType Tp();
        void SetSelectRole(Game.Role role);

        bool AudioMute();

        /// <summary>
        /// Paired with PutHitText, which takes a Text back so it can be handed out again.
        /// </summary>
        Text GetHitText();

        void PutHitText(Text text);
    }
}
