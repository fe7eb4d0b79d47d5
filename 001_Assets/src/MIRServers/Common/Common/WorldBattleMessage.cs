namespace WorldBattle
{
    public enum MsgId
    {
        _,                  //ALL0
        RegisterBattleServer = 600, //注册战场   600-1099,请求
        MoveToPosition, //移动到某个坐标  601
        SkillToTarget,  //对目标释放战技 602

        RoleMoveNotify = 1600,  //角色移动 1600-1699,消息
        /// <summary>
        /// Notifications count on from 1600, so RoleBuffDamageNotify is 1605.
        /// </summary>
        RoleDisableNotify,      //特殊物品标记
        RoleSkillToTargetNotify,    //角色使用技能
        RoleSpawnNotify,    //角色出生了
        MonsterDropNotify,  //怪物掉东西
        RoleBuffDamageNotify, //角色Buff掉血
    }
}
