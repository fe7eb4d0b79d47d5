namespace LogicSer
{
    /// <summary>
    /// Ids are grouped by explicit starting values, not by source order: requests from 2000,
    /// notifications from 3001, mail from 600, and rebirth and tower from 4000.
    /// </summary>
    public enum MsgId
    {
        All = 0,                    //ALL = 0  请求的消息ID只能在游戏定义枚举Proto.MsgIdGameCli中取值

        Login = 2000,               //客户端登陆请求    2000-2699用于请求的消息号
        /// <summary>
        /// Each member after Login takes the next value, from 2001 onward. Inserting or reordering
        /// one renumbers every later request id.
        /// </summary>
        CreateNewRole,              //客户端创建新角色
        EnterGame,                  //客户端进入游戏   
        BookStoreData,              //书店信息请求
        UsedItem,                   //使用物品
        EquipItem,                  //穿上装备
        ShopData,                   //杂货商店信息
        BuyShopItem,                //购买商店物品
        ChangeMap,                  //切换地图  
        OpenSkillPanel,             //打开技能面板
        SetSkillOnPos,              //设置技能到快捷键
        SwitchSkillPosIndex,        //交换技能位置   
        RanKList,                   //排行榜
        CdKeyReward,                //CDKey奖励
        TakeItemFormStorage,        //取走物品
        InsertItemToStorage,        //插入物品
        GetStorageData,             //获取仓库数据
        StrengthEquipSlot,          //装备强化成功率
        LotteryPick,                //取回抽奖结果    
        LevelUpSkill,               //技能升级
        AlterGuildBulletin,         //修改行会公告
        SendGameLineNotice,         //发送全服通知
        EnterWorldBattle,           //进入沙巴克
        BuyWorldBattleShop,         //购买沙巴克商店物品
        InputCheckLineString,       //输入验证口令行
        TujianData,                 //取得装备图鉴
        TujianRewardTake,           //取图鉴奖励
        AchievementData,            //成就数据
        TakeAchievementReward,      //取成就奖励
        EnterWorldBoss,             //进入周BOSS
        TakeRedProfit,              //取红包
        GuildPage,                  //行会页面
        GuildReward,                //获取行会奖励
        GuildRequest,               //请求加入行会
        GuildRequestOption,         //加入行会请求审核操作
        GuildDelPerson,             //行会踢人
        GuildBoss,                  //行会BOSS
        GuildCreateGuild,           //创建行会
        GuildSetOfficer,            //设置行会官员
        GuildList,                  //进入行会列表
        GuildLeaveGuild,            //行会主动离会
        GuildTouxiShaBaKe,          //投稀沙巴克
        GuildSetEnterMinLevel,      //会长设置入行会最低等级
        GuildJoinGongCheng,         //加入行会工程
        GuildLookGongCheng,         //打开行会工程界面
        EquipCombine,               //装备进阶
        EquipCombineAll,            //装备一键进阶
        PerDayBuyList,              //每日商店购买列表（礼包列表）
        ReChargeTake,               //充值领取
        SpecialCombine,             //十二珍品进阶・新
        SelectTarget,               //选择怪物为目标
        TransportSelfData,          //输送自身数据
        HeroExpLvUp,                //英雄升级
        HeroUnlock,                 //解锁英雄
        HeroSkillList,              //英雄技能列表
        HeroSkillSetState,          //技能状态设置
        HeroSkillDel,               //删除英雄技能
        AlterName,                  //改名
        ChargeToken,                //充值
        AutoGameOption,             //自动游戏中的设置   
        OfflineReward,              //离线奖励
        DailyTaskList,              //每日任务列表
        TakeDailyTaskReward,        //提交每日任务
        InstanceBuyTime,            //购买副本次数
        GameInstanceData,           //取副本信息数据
        GameInstanceLeave,          //离开副本
        GameInstanceEnterMap,       //进入副本地图
        SignDay,                    //每日签到
        SevenDayRewardTake,         //七日登录奖励领取
        EquipCollectionInfo,        //装备图鉴领取
        PutEquipOn,                 //穿上装备
        EquipRefine,                //装备洗练
        TakePartEquipRefine,        //领取部分装备洗练
        WatchAd,                    //观看广告
        ShowShopItemList,           //显示商店上架列表
        ShopPutItemToSell,          //上架出售物品
        ShopBuyItemFromShop,        //从商店中购入
        ShopGetBackItemInSell,      //下架出售物品
        ShopShowSelfHistory,        //显示玩家交易历史记录
        ShowSelfSellItem,           //显示商店出售列表
        ShopBuyTreadPointLevel,     //购入交易商店等级
        ShopCheckPassword,          //检查是否设置交易密码
        /// <summary>
        /// This is the last request in the run, at 2082, inside the 2000-2699 range noted on Login.
        /// </summary>
        BattleQuickDrug,            //模拟器战斗快速使用某个药品

        BeingAtkNotify = 3001,      //被攻击者死亡  通知消息ID 3001-3099
        EquipListFlashNotify,       //穿戴装备成员列表变化 
        ItemChangeNotify,           //物品变化
        /// <summary>
        /// The explicit 3006 leaves 3004 and 3005 unused. The members below continue from 3007 to
        /// 3023, with MapAutoKickNotify at 3023.
        /// </summary>
        HongBaoNotify = 3006,       //红包消息推送
        AttributeNotify,            //玩家属性消息推送
        GuildEnterNotify,           //会员进入行会消息
        GuildRequestNotify,         //行会请求记录
        ChargeNotify,               //充值信息变化五分钟检查一次。
        BattleDataNotify,           //战斗数据变化
        RecoverNotify,              //台血推送
        ZeroTimeInvokeNotify,       //0点触发系统
        BeingKilledNotify,          //被击杀提醒
        KilledPersonNotify,         //击杀玩家提醒
        GuildBulletinNotify,        //行会公告修改推送
        PkPointNotify,              //Pk值变化
        GuildTransportNotify,       //行会物资配送
        GameLineNoticeNotify,       //游戏全服通知消息
        WorldBossSpawnNotify,       //世界boss产生推送
        WorldBattlePointFlashNotify,//沙巴克活动争夺分数变化推送
        MapCheckAliveNotify,        //请求检查是否AFK
        MapAutoKickNotify,          //被踢下线


        /*
         *邮件系统   600 - 1099
         */

        MailList = 600,             //邮件列表数据
        /// <summary>
        /// These follow MailList as 601, 602 and 603.
        /// </summary>
        ReadMail,                   //读取邮件
        DeleteMail,                 //删除邮件
        TakeRewardMail,             //批量领取邮件的奖励


         
        /// <summary>
        /// Set explicitly, so it does not continue from the mail requests.
        /// </summary>
        NewMailNotify = 1699,

        /*
         * 天梯系统
         */
        Rebirth = 4000, // 转生
        /// <summary>
        /// These count on from Rebirth at 4000, so TowerLevelInfo is 4005.
        /// </summary>
        RingEquipSave, // 降装备
        EquipStrengthen, // 装备强化
        Practice, // 突破
        TowerChallenge, // 塔挑战结果
        
        TowerLevelInfo, // 塔关卡
    }

    /// <summary>
    /// None is 0, which is also the value of an unset PickType.
    /// </summary>
    public enum PickType
    {
        None,
        GoldSinglePick,     //金币单一抽奖
        GoldTenPick,        //金币10次抽奖
        DiamondSinglePick,  //钻石单一抽奖
        DiamondTenPick,     //钻石10次抽奖
    }

    /// <summary>
    /// Values are positional: GoldDiamond is 0 and the default, and GameGift is 3.
    /// </summary>
    public enum GameBuyType
    {
        GoldDiamond,        //金币，钻石
        BookStore,          //书的商店
        PerDayShop,         //每日每人购买一次
        GameGift,           //游戏礼包
    }

    //队员类型
    public enum GuildPersonType
    {
        /// <summary>
        /// Member is 0, so an unset value reads as an ordinary member.
        /// </summary>
        Member,
        Officer,    //会官
        GuilderFu,  //逆副会长
        GuilderPlus,    //副会长
    }

    /// <summary>
    /// Values are positional: Level is 0 and Tower is 4.
    /// </summary>
    public enum RankType
    {
        Level,
        BattlePower,
        Killer,
        WorldBoss,
        Tower, // 天梯排行榜
    }

    public enum ChangeType
    {
        Add,
        Del,
        Cover,
    }

    /// <summary>
    /// Values 0x00 to 0x17 (23) run without gaps. ItemTypeRUBBISH alone sits at 0x03E7, which is
    /// 999.
    /// </summary>
    public enum EquipType
    {
        ItemTypeCLOTHWOMAN = 0x00,	//女衣服
        ItemTypeCLOTHMAN = 0x01,	//男衣服
        ItemTypeWEAPON = 0x02,		//武器
        ItemTypeHET = 0x03,			//头盔
        ItemTypeHAND = 0x04,		//手
        ItemTypeRING = 0x05,		//戒子
        ItemTypeNECKLACE = 0x06,	//项链
        ItemTypeMEDAL = 0x07,		//勋章
        ItemTypeBELT = 0x08,		//腰带
        ItemTypeSHOES = 0x09,		//鞋子
        ItemTypeJEWEL = 0x0A,		//宝石
        ItemTypeSHIELD = 0x0B,		//盾牌
        ItemTypeMASK = 0x0C,		//面具
        ItemTypeHorseMedal = 0x0D,  //坐骑勋章
        ItemTypeDrum = 0x0E,        //指挥鼓
        ItemTypeFashionCloth = 0x0F,	//时装衣服
        ItemTypeFashionWeapon = 0x10,		//武器 
        ItemTypeRecoverRock = 0x11,  //台血石

        ItemTypeDRUG = 0x12,		//药物
        ItemTypeBOOK = 0x13,		//技能书
        ItemTypeSCROLL = 0x14,		//卷轴
        ItemTypeExpBall = 0x15,     //T石头也就是经验宝珠
        ItemTypeKuangShi = 0x16,     //矿石，升级仓库扩建矿工所用

        ItemTypeUsable = 0x17,      //物品是自动使用类型

        ItemTypeRUBBISH = 0x03E7,	//废物
    }

    public enum EquipIndex
    {
        /// <summary>
        /// Slot indexes run from 1 to 0x16 (22) with no gaps, and 0 means no slot.
        /// </summary>
        NoneEquip = 0x0000,

        Cloth = 0x0001,			//身体衣服
        Weapon = 0x0002,		//武器
        Shield = 0x0003,		//盾牌
        Het = 0x0004,			//头盔
        Mask = 0x0005,			//面罩
        HandOne = 0x0006,		//手镯一
        HandTwo = 0x0007,		//手镯二
        RingOne = 0x0008,		//戒指 左
        RingTwo = 0x0009,		//戒指 右
        NeckLace = 0x000A,		//项链
        Medal = 0x000B,			//勋章
        Belt = 0x000C,			//腰带
        Shoes = 0x000D,			//鞋子
        Jewel = 0x000E,			//宝石手镯
        Drum = 0x000F,          //指挥鼓

        FashionWeapon = 0x0010,	//时装武器
        FashionCloth = 0x0011,	//时装衣服

        //珍品戒指
        SpecialRing0 = 0x0012,
        /// <summary>
        /// The five special rings take 0x12 to 0x16 in sequence.
        /// </summary>
        SpecialRing1 = 0x0013,
        SpecialRing2 = 0x0014,
        SpecialRing3 = 0x0015,
        SpecialRing4 = 0x0016,
        
    }

    public enum RoleKind
    {
        RoleTypePerson = 0,	//玩家
        RoleTypeMonster,	//怪物
    }

    public enum BattleType
    {
        MainBattle, //主战场
        InstanceBattle,//副本战场
    }

    public enum CampType
    {
        Friend = 0,
        /// <summary>
        /// This is the only negative value, and the default of 0 is Friend.
        /// </summary>
        Enemy = -1,
    }

    public enum SkillOnPosIndex
    {
        /// <summary>
        /// Zero-based: One is 0 and Three is 2.
        /// </summary>
        One,
        Two,
        Three,
    }

    public enum TradeType
    {
        All, //全部
        Equip, //装备
        Book, //技能书
    }
}
