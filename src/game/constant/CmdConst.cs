namespace game.constant {
    /// <summary>
    /// Holds the command number of every message exchanged with the server. Each request code (C_)
    /// has a response code (S_) exactly 10000 higher, for example C_Login 10101 and S_Login 20101.
    /// Request codes fall between 10010 and 17009, so responses fall between 20010 and 27009. Each
    /// feature uses its own block of hundreds: 100xx for server pushes, 101xx for login and
    /// guidance, 102xx for the bag, 103xx for heroes, 104xx for equipment, and so on up to 170xx
    /// for battle. Gaps inside a block, such as 10020, 10063 to 10065 and 10104, are simply numbers
    /// that no field here uses. Every value is a short, so a code must stay within 32767. That
    /// leaves room for requests only up to 22767 if the 10000 offset is kept. The fields are static
    /// but neither const nor readonly, so any code can reassign them while the game runs. Each
    /// number has to match the server's own table, and changing one here alone splits the pair from
    /// its server handler.
    /// </summary>
    public class CmdConst {

        /// <summary>
        /// Every member is static, so an instance holds no state. Constructing one gives no access
        /// that the class name alone does not already give.
        /// </summary>
        public CmdConst() {
        }


    /// <summary>
    /// 推送玩家货币和属性
    /// </summary>
    public static short C_PushPlayerFund = 10010;

    /// <summary>
    /// 推送玩家货币和属性
    /// </summary>
    public static short S_PushPlayerFund = 20010;

    /// <summary>
    /// 推送添加背包道具
    /// </summary>
    public static short C_PushPlayerBag = 10011;

    /// <summary>
    /// 推送添加背包道具
    /// </summary>
    public static short S_PushPlayerBag = 20011;

    /// <summary>
    /// 推送恭喜获得
    /// </summary>
    public static short C_PushCongratulation = 10012;

    /// <summary>
    /// 推送恭喜获得
    /// </summary>
    public static short S_PushCongratulation = 20012;

    /// <summary>
    /// 推送刷新招募英雄
    /// </summary>
    public static short C_PushGatherHero = 10013;

    /// <summary>
    /// 推送刷新招募英雄
    /// </summary>
    public static short S_PushGatherHero = 20013;

    /// <summary>
    /// 推送英雄背包与招募数量
    /// </summary>
    public static short C_PushHeroBagInfo = 10014;

    /// <summary>
    /// 推送英雄背包与招募数量
    /// </summary>
    public static short S_PushHeroBagInfo = 20014;

    /// <summary>
    /// 推送装备背包和存在数量
    /// </summary>
    public static short C_PushEquipBagInfo = 10015;

    /// <summary>
    /// 推送装备背包和存在数量
    /// </summary>
    public static short S_PushEquipBagInfo = 20015;

    /// <summary>
    /// 推送玩家等级
    /// </summary>
    public static short C_PushPlayerRoleLv = 10016;

    /// <summary>
    /// 推送玩家等级
    /// </summary>
    public static short S_PushPlayerRoleLv = 20016;

    /// <summary>
    /// 通知剩余讨伐次数
    /// </summary>
    public static short C_PushJourneyBossLimit = 10017;

    /// <summary>
    /// 通知剩余讨伐次数
    /// </summary>
    public static short S_PushJourneyBossLimit = 20017;

    /// <summary>
    /// 收件箱未读消息
    /// </summary>
    public static short C_PushMailBox = 10018;

    /// <summary>
    /// 收件箱未读消息
    /// </summary>
    public static short S_PushMailBox = 20018;

    /// <summary>
    /// 推送商队搬运次数
    /// </summary>
    public static short C_PushPlayerEscortMission = 10019;

    /// <summary>
    /// 推送商队搬运次数
    /// </summary>
    public static short S_PushPlayerEscortMission = 20019;

    /// <summary>
    /// 推送玩家爵位等级
    /// </summary>
    public static short C_PushPlayerNobilityLv = 10021;

    /// <summary>
    /// 推送玩家爵位等级
    /// </summary>
    public static short S_PushPlayerNobilityLv = 20021;

    /// <summary>
    /// 推送玩家赏金猎杀数据
    /// </summary>
    public static short C_PushMissionInfo = 10022;

    /// <summary>
    /// 推送玩家赏金猎杀数据
    /// </summary>
    public static short S_PushMissionInfo = 20022;

    /// <summary>
    /// 通知排行奖励红点
    /// </summary>
    public static short C_PushRankAward = 10023;

    /// <summary>
    /// 通知排行奖励红点
    /// </summary>
    public static short S_PushRankAward = 20023;

    /// <summary>
    /// 主界面活动图片
    /// </summary>
    public static short C_PushIcon = 10024;

    /// <summary>
    /// 主界面活动图片
    /// </summary>
    public static short S_PushIcon = 20024;

    /// <summary>
    /// 登顶奖励
    /// </summary>
    public static short C_PushFightRankRed = 10025;

    /// <summary>
    /// 登顶奖励
    /// </summary>
    public static short S_PushFightRankRed = 20025;

    /// <summary>
    /// 首充战令红点
    /// </summary>
    public static short C_PushWarWand = 10026;

    /// <summary>
    /// 首充战令红点
    /// </summary>
    public static short S_PushWarWand = 20026;

    /// <summary>
    /// 跨天推送
    /// </summary>
    public static short C_PushEveryDayZero = 10027;

    /// <summary>
    /// 跨天推送
    /// </summary>
    public static short S_PushEveryDayZero = 20027;

    /// <summary>
    /// 爵位变化时推送战斗失败
    /// </summary>
    public static short C_PushEquipLose = 10028;

    /// <summary>
    /// 爵位变化时推送战斗失败
    /// </summary>
    public static short S_PushEquipLose = 20028;

    /// <summary>
    /// 前10结算时间  leftTime
    /// </summary>
    public static short C_PushRankTime = 10029;

    /// <summary>
    /// 前10结算时间  leftTime
    /// </summary>
    public static short S_PushRankTime = 20029;

    /// <summary>
    /// 新征途商店推送
    /// </summary>
    public static short C_PushExpeditionShop = 10030;

    /// <summary>
    /// 新征途商店推送
    /// </summary>
    public static short S_PushExpeditionShop = 20030;

    /// <summary>
    /// 新征途属性推送
    /// </summary>
    public static short C_PushExpeditionAttr = 10031;

    /// <summary>
    /// 新征途属性推送
    /// </summary>
    public static short S_PushExpeditionAttr = 20031;

    /// <summary>
    /// 新征途道具推送
    /// </summary>
    public static short C_PushExpeditionItems = 10032;

    /// <summary>
    /// 新征途道具推送
    /// </summary>
    public static short S_PushExpeditionItems = 20032;

    /// <summary>
    /// 新征途积分推送
    /// </summary>
    public static short C_PushExpeditionIntegral = 10033;

    /// <summary>
    /// 新征途积分推送
    /// </summary>
    public static short S_PushExpeditionIntegral = 20033;

    /// <summary>
    /// 新征途圣物推送
    /// </summary>
    public static short C_PushExpeditionArtifact = 10034;

    /// <summary>
    /// 新征途圣物推送
    /// </summary>
    public static short S_PushExpeditionArtifact = 20034;

    /// <summary>
    /// 新征途秒杀推送
    /// </summary>
    public static short C_PushExpeditionSecKill = 10035;

    /// <summary>
    /// 新征途秒杀推送
    /// </summary>
    public static short S_PushExpeditionSecKill = 20035;

    /// <summary>
    /// 新征途开垦推送
    /// </summary>
    public static short C_PushExpeditionTurnSoil = 10036;

    /// <summary>
    /// 新征途开垦推送
    /// </summary>
    public static short S_PushExpeditionTurnSoil = 20036;

    /// <summary>
    /// 新征途礼包推送
    /// </summary>
    public static short C_PushExpeditionGiftBag = 10037;

    /// <summary>
    /// 新征途礼包推送
    /// </summary>
    public static short S_PushExpeditionGiftBag = 20037;

    /// <summary>
    /// 新征途英雄鲜血推送
    /// </summary>
    public static short C_PushExpeditionHeroBlood = 10038;

    /// <summary>
    /// 新征途英雄鲜血推送
    /// </summary>
    public static short S_PushExpeditionHeroBlood = 20038;

    /// <summary>
    /// 新征途友军推送
    /// </summary>
    public static short C_PushExpeditionExport = 10039;

    /// <summary>
    /// 新征途友军推送
    /// </summary>
    public static short S_PushExpeditionExport = 20039;

    /// <summary>
    /// 讨伐通关进度奖励推送
    /// </summary>
    public static short C_PushJoureyAwardInfo = 10040;

    /// <summary>
    /// 讨伐通关进度奖励推送
    /// </summary>
    public static short S_PushJoureyAwardInfo = 20040;

    /// <summary>
    /// 妖王推送当前小怪血量
    /// </summary>
    public static short C_PushExpeditionNpcBlood = 10041;

    /// <summary>
    /// 妖王推送当前小怪血量
    /// </summary>
    public static short S_PushExpeditionNpcBlood = 20041;

    /// <summary>
    /// 妖王推送伤害排行榜
    /// </summary>
    public static short C_PushMonsterRank = 10042;

    /// <summary>
    /// 妖王推送伤害排行榜
    /// </summary>
    public static short S_PushMonsterRank = 20042;

    /// <summary>
    /// 推送自己当前伤害
    /// </summary>
    public static short C_PushExpeditionHarm = 10043;

    /// <summary>
    /// 推送自己当前伤害
    /// </summary>
    public static short S_PushExpeditionHarm = 20043;

    /// <summary>
    /// 羁绊属性变化
    /// </summary>
    public static short C_PushFetterAttribute = 10044;

    /// <summary>
    /// 羁绊属性变化
    /// </summary>
    public static short S_PushFetterAttribute = 20044;

    /// <summary>
    /// 妖王排行榜变化通知
    /// </summary>
    public static short C_PushMonsterSort = 10045;

    /// <summary>
    /// 妖王排行榜变化通知
    /// </summary>
    public static short S_PushMonsterSort = 20045;

    /// <summary>
    /// 妖王推送当前大妖血量
    /// </summary>
    public static short C_PushMonsterHp = 10046;

    /// <summary>
    /// 妖王推送当前大妖血量
    /// </summary>
    public static short S_PushMonsterHp = 20046;

    /// <summary>
    /// 妖王红包次数变化
    /// </summary>
    public static short C_PushMonsterRedBag = 10047;

    /// <summary>
    /// 妖王红包次数变化
    /// </summary>
    public static short S_PushMonsterRedBag = 20047;

    /// <summary>
    /// 推送刷新活动
    /// </summary>
    public static short C_PushActivity = 10048;

    /// <summary>
    /// 推送刷新活动
    /// </summary>
    public static short S_PushActivity = 20048;

    /// <summary>
    /// 推送背包装备信息更新
    /// </summary>
    public static short C_PushEquipInfo = 10049;

    /// <summary>
    /// 推送背包装备信息更新
    /// </summary>
    public static short S_PushEquipInfo = 20049;

    /// <summary>
    /// 推送背包装备数据移除
    /// </summary>
    public static short C_PushRemoveEquipBagId = 10050;

    /// <summary>
    /// 推送背包装备数据移除
    /// </summary>
    public static short S_PushRemoveEquipBagId = 20050;

    /// <summary>
    /// 战力提示
    /// </summary>
    public static short C_PushHeroRank = 10051;

    /// <summary>
    /// 战力提示
    /// </summary>
    public static short S_PushHeroRank = 20051;

    /// <summary>
    /// 推送英雄情缘数据
    /// </summary>
    public static short C_PushHeroEchoInfo = 10052;

    /// <summary>
    /// 推送英雄情缘数据
    /// </summary>
    public static short S_PushHeroEchoInfo = 20052;

    /// <summary>
    /// 推送小游戏事件
    /// </summary>
    public static short C_PushMiniGameEvent = 10053;

    /// <summary>
    /// 推送小游戏事件
    /// </summary>
    public static short S_PushMiniGameEvent = 20053;

    /// <summary>
    /// 离线10分钟奖励提示
    /// </summary>
    public static short C_PushOnlineRewards = 10054;

    /// <summary>
    /// 离线10分钟奖励提示
    /// </summary>
    public static short S_PushOnlineRewards = 20054;

    /// <summary>
    /// 充值结果
    /// </summary>
    public static short C_PushRechargeResult = 10055;

    /// <summary>
    /// 充值结果
    /// </summary>
    public static short S_PushRechargeResult = 20055;

    /// <summary>
    /// 推送前三
    /// </summary>
    public static short C_PushArenaTopPlayer = 10056;

    /// <summary>
    /// 推送前三
    /// </summary>
    public static short S_PushArenaTopPlayer = 20056;

    /// <summary>
    /// 推送签到状态
    /// </summary>
    public static short C_PushLoginAwardStatus = 10057;

    /// <summary>
    /// 推送签到状态
    /// </summary>
    public static short S_PushLoginAwardStatus = 20057;

    /// <summary>
    /// 推送下一轮boss时间
    /// </summary>
    public static short C_PushBossTime = 10058;

    /// <summary>
    /// 推送下一轮boss时间
    /// </summary>
    public static short S_PushBossTime = 20058;

    /// <summary>
    /// 账号在其它地方登录
    /// </summary>
    public static short C_PushLoginOut = 10059;

    /// <summary>
    /// 账号在其它地方登录
    /// </summary>
    public static short S_PushLoginOut = 20059;

    /// <summary>
    /// 推送聊天信息
    /// </summary>
    public static short C_PushChatMessage = 10060;

    /// <summary>
    /// 推送聊天信息
    /// </summary>
    public static short S_PushChatMessage = 20060;

    /// <summary>
    /// 推送公会申请信息
    /// </summary>
    public static short C_PushGuildApply = 10061;

    /// <summary>
    /// 推送公会申请信息
    /// </summary>
    public static short S_PushGuildApply = 20061;

    /// <summary>
    /// 推送公会邀请信息
    /// </summary>
    public static short C_PushGuildInvite = 10062;

    /// <summary>
    /// 推送公会邀请信息
    /// </summary>
    public static short S_PushGuildInvite = 20062;

    /// <summary>
    /// 战斗结果额外奖励
    /// </summary>
    public static short C_PushFightResultAward = 10066;

    /// <summary>
    /// 战斗结果额外奖励
    /// </summary>
    public static short S_PushFightResultAward = 20066;

    /// <summary>
    /// 羁绊属性变化时主动推送
    /// </summary>
    public static short C_PushHeroIntimacyInfo = 10072;

    /// <summary>
    /// 羁绊属性变化时主动推送
    /// </summary>
    public static short S_PushHeroIntimacyInfo = 20072;

    /// <summary>
    /// 新增英雄推送
    /// </summary>
    public static short C_PushNewHeroInfo = 10073;

    /// <summary>
    /// 新增英雄推送
    /// </summary>
    public static short S_PushNewHeroInfo = 20073;

    /// <summary>
    /// 英雄转生属性推送
    /// </summary>
    public static short C_PushHeroAwakenInfo = 10074;

    /// <summary>
    /// 英雄转生属性推送
    /// </summary>
    public static short S_PushHeroAwakenInfo = 20074;

    /// <summary>
    /// 推送剔出队伍
    /// </summary>
    public static short C_PushTeamOut = 10075;

    /// <summary>
    /// 推送剔出队伍
    /// </summary>
    public static short S_PushTeamOut = 20075;

    /// <summary>
    /// 推送月卡
    /// </summary>
    public static short C_PushRechargeCard = 10076;

    /// <summary>
    /// 推送月卡
    /// </summary>
    public static short S_PushRechargeCard = 20076;

    /// <summary>
    /// 请求登录
    /// </summary>
    public static short C_Login = 10101;

    /// <summary>
    /// 请求登录
    /// </summary>
    public static short S_Login = 20101;

    /// <summary>
    /// 请求创建角色
    /// </summary>
    public static short C_Register = 10102;

    /// <summary>
    /// 请求创建角色
    /// </summary>
    public static short S_Register = 20102;

    /// <summary>
    /// 战斗引导步骤
    /// </summary>
    public static short C_GuidanceStep = 10103;

    /// <summary>
    /// 战斗引导步骤
    /// </summary>
    public static short S_GuidanceStep = 20103;

    /// <summary>
    /// 客户端上报引导队数据
    /// </summary>
    public static short C_GuidanceArray = 10105;

    /// <summary>
    /// 客户端上报引导队数据
    /// </summary>
    public static short S_GuidanceArray = 20105;

    /// <summary>
    /// 客户端请求引导列表
    /// </summary>
    public static short C_GetGuideList = 10107;

    /// <summary>
    /// 客户端请求引导列表
    /// </summary>
    public static short S_GetGuideList = 20107;

    /// <summary>
    /// 客户端上报引导点
    /// </summary>
    public static short C_UpdateGuide = 10108;

    /// <summary>
    /// 客户端上报引导点
    /// </summary>
    public static short S_UpdateGuide = 20108;

    /// <summary>
    /// 客户端上传引导点日志
    /// </summary>
    public static short C_LogGuide = 10109;

    /// <summary>
    /// 客户端上传引导点日志
    /// </summary>
    public static short S_LogGuide = 20109;

    /// <summary>
    /// 客户端请求断线提示
    /// </summary>
    public static short C_LoseConnectionTip = 10110;

    /// <summary>
    /// 客户端请求断线提示
    /// </summary>
    public static short S_LoseConnectionTip = 20110;

    /// <summary>
    /// 客户端断开链接
    /// </summary>
    public static short C_ClientClose = 10111;

    /// <summary>
    /// 客户端断开链接
    /// </summary>
    public static short S_ClientClose = 20111;

    /// <summary>
    /// 玩家设置引导专属英雄
    /// </summary>
    public static short C_ChoiceGuidanceHero = 10112;

    /// <summary>
    /// 玩家设置引导专属英雄
    /// </summary>
    public static short S_ChoiceGuidanceHero = 20112;

    /// <summary>
    /// 玩家投降后客户端保存状态
    /// </summary>
    public static short C_GuidanceTwoArray = 10113;

    /// <summary>
    /// 玩家投降后客户端保存状态
    /// </summary>
    public static short S_GuidanceTwoArray = 20113;

    /// <summary>
    /// 需要做的地图引导点
    /// </summary>
    public static short C_AcceptMapGuideId = 10114;

    /// <summary>
    /// 需要做的地图引导点
    /// </summary>
    public static short S_AcceptMapGuideId = 20114;

    /// <summary>
    /// 领取在线奖励
    /// </summary>
    public static short C_DrawOnlineRewards = 10115;

    /// <summary>
    /// 领取在线奖励
    /// </summary>
    public static short S_DrawOnlineRewards = 20115;

    /// <summary>
    /// 获取服务器时间
    /// </summary>
    public static short C_PullServerTime = 10116;

    /// <summary>
    /// 获取服务器时间
    /// </summary>
    public static short S_PullServerTime = 20116;

    /// <summary>
    /// 拉取在线奖励时间
    /// </summary>
    public static short C_PullOnlineRewardsTime = 10117;

    /// <summary>
    /// 拉取在线奖励时间
    /// </summary>
    public static short S_PullOnlineRewardsTime = 20117;

    /// <summary>
    /// 领取签到
    /// </summary>
    public static short C_DrawLoginAward = 10118;

    /// <summary>
    /// 领取签到
    /// </summary>
    public static short S_DrawLoginAward = 20118;

    /// <summary>
    /// 心跳链接
    /// </summary>
    public static short C_HeartBeat = 10199;

    /// <summary>
    /// 心跳链接
    /// </summary>
    public static short S_HeartBeat = 20199;

    /// <summary>
    /// 请求背包物品信息
    /// </summary>
    public static short C_GetBagItemList = 10201;

    /// <summary>
    /// 请求背包物品信息
    /// </summary>
    public static short S_GetBagItemList = 20201;

    /// <summary>
    /// 添加背包格子上线
    /// </summary>
    public static short C_AddBagGridNum = 10202;

    /// <summary>
    /// 添加背包格子上线
    /// </summary>
    public static short S_AddBagGridNum = 20202;

    /// <summary>
    /// 背包物品回收
    /// </summary>
    public static short C_BagItemRecycle = 10203;

    /// <summary>
    /// 背包物品回收
    /// </summary>
    public static short S_BagItemRecycle = 20203;

    /// <summary>
    /// 装备加锁
    /// </summary>
    public static short C_BagEquipLock = 10204;

    /// <summary>
    /// 装备加锁
    /// </summary>
    public static short S_BagEquipLock = 20204;

    /// <summary>
    /// 配置英雄选择宝箱
    /// </summary>
    public static short C_EmployHeroChoiceBox = 10205;

    /// <summary>
    /// 配置英雄选择宝箱
    /// </summary>
    public static short S_EmployHeroChoiceBox = 20205;

    /// <summary>
    /// 打开宝箱配置英雄随机宝箱
    /// </summary>
    public static short C_EmployHeroRandomBox = 10206;

    /// <summary>
    /// 打开宝箱配置英雄随机宝箱
    /// </summary>
    public static short S_EmployHeroRandomBox = 20206;

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public static short C_OpenBox = 10207;

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public static short S_OpenBox = 20207;

    /// <summary>
    /// 新打开随机宝箱
    /// </summary>
    public static short C_OpenBoxHero = 10208;

    /// <summary>
    /// 新打开随机宝箱
    /// </summary>
    public static short S_OpenBoxHero = 20208;

    /// <summary>
    /// 查询英雄属性
    /// </summary>
    public static short C_GetHeroUpList = 10301;

    /// <summary>
    /// 查询英雄属性
    /// </summary>
    public static short S_GetHeroUpList = 20301;

    /// <summary>
    /// 查询英雄背包
    /// </summary>
    public static short C_GetHeroBagList = 10302;

    /// <summary>
    /// 查询英雄背包
    /// </summary>
    public static short S_GetHeroBagList = 20302;

    /// <summary>
    /// 英雄升级
    /// </summary>
    public static short C_HeroUpLv = 10303;

    /// <summary>
    /// 英雄升级
    /// </summary>
    public static short S_HeroUpLv = 20303;

    /// <summary>
    /// 英雄转生
    /// </summary>
    public static short C_HeroRebirth = 10304;

    /// <summary>
    /// 英雄转生
    /// </summary>
    public static short S_HeroRebirth = 20304;

    /// <summary>
    /// 英雄洗炼
    /// </summary>
    public static short C_HeroWash = 10305;

    /// <summary>
    /// 英雄洗炼
    /// </summary>
    public static short S_HeroWash = 20305;

    /// <summary>
    /// 英雄觉醒
    /// </summary>
    public static short C_HeroAwaken = 10306;

    /// <summary>
    /// 英雄觉醒
    /// </summary>
    public static short S_HeroAwaken = 20306;

    /// <summary>
    /// 英雄招募
    /// </summary>
    public static short C_GatherHeroList = 10307;

    /// <summary>
    /// 英雄招募
    /// </summary>
    public static short S_GatherHeroList = 20307;

    /// <summary>
    /// 英雄星级提升
    /// </summary>
    public static short C_HeroUpBurst = 10308;

    /// <summary>
    /// 英雄星级提升
    /// </summary>
    public static short S_HeroUpBurst = 20308;

    /// <summary>
    /// 英雄替换
    /// </summary>
    public static short C_HeroReplace = 10309;

    /// <summary>
    /// 英雄替换
    /// </summary>
    public static short S_HeroReplace = 20309;

    /// <summary>
    /// 抽卡
    /// </summary>
    public static short C_DrawGatherHero = 10310;

    /// <summary>
    /// 抽卡
    /// </summary>
    public static short S_DrawGatherHero = 20310;

    /// <summary>
    /// 获取情缘列表
    /// </summary>
    public static short C_HeroEchoList = 10311;

    /// <summary>
    /// 获取情缘列表
    /// </summary>
    public static short S_HeroEchoList = 20311;

    /// <summary>
    /// 英雄关联
    /// </summary>
    public static short C_HeroEchoLink = 10312;

    /// <summary>
    /// 英雄关联
    /// </summary>
    public static short S_HeroEchoLink = 20312;

    /// <summary>
    /// 英雄解除
    /// </summary>
    public static short C_HeroEchoBreak = 10313;

    /// <summary>
    /// 英雄解除
    /// </summary>
    public static short S_HeroEchoBreak = 20313;

    /// <summary>
    /// 英雄购买情缘格子
    /// </summary>
    public static short C_HeroEchoBuySlot = 10314;

    /// <summary>
    /// 英雄购买情缘格子
    /// </summary>
    public static short S_HeroEchoBuySlot = 20314;

    /// <summary>
    /// 查询英雄成长属性下级属性
    /// </summary>
    public static short C_GetHeroNextAttribute = 10321;

    /// <summary>
    /// 查询英雄成长属性下级属性
    /// </summary>
    public static short S_GetHeroNextAttribute = 20321;

    /// <summary>
    /// 英雄碎片分解
    /// </summary>
    public static short C_HeroFragmentBreakDown = 10322;

    /// <summary>
    /// 英雄碎片分解
    /// </summary>
    public static short S_HeroFragmentBreakDown = 20322;

    /// <summary>
    /// 精炼
    /// </summary>
    public static short C_HeroSynthesis = 10323;

    /// <summary>
    /// 精炼
    /// </summary>
    public static short S_HeroSynthesis = 20323;

    /// <summary>
    /// 英雄分解
    /// </summary>
    public static short C_HeroBreakDown = 10324;

    /// <summary>
    /// 英雄分解
    /// </summary>
    public static short S_HeroBreakDown = 20324;

    /// <summary>
    /// 英雄分解界面
    /// </summary>
    public static short C_ShowHeroBreakDown = 10325;

    /// <summary>
    /// 英雄分解界面
    /// </summary>
    public static short S_ShowHeroBreakDown = 20325;

    /// <summary>
    /// 查询英雄战斗属性，带成长等级
    /// </summary>
    public static short C_GetHeroFightAttribute = 10326;

    /// <summary>
    /// 查询英雄战斗属性，带成长等级
    /// </summary>
    public static short S_GetHeroFightAttribute = 20326;

    /// <summary>
    /// 查询英雄战力
    /// </summary>
    public static short C_GetHeroBagAttr = 10331;

    /// <summary>
    /// 查询英雄战力
    /// </summary>
    public static short S_GetHeroBagAttr = 20331;

    /// <summary>
    /// 确认激活英雄羁绊
    /// </summary>
    public static short C_ActivateHeroFetter = 10333;

    /// <summary>
    /// 确认激活英雄羁绊
    /// </summary>
    public static short S_ActivateHeroFetter = 20333;

    /// <summary>
    /// 查询英雄信息
    /// </summary>
    public static short C_NewGetHeroBagList = 10340;

    /// <summary>
    /// 查询英雄信息
    /// </summary>
    public static short S_NewGetHeroBagList = 20340;

    /// <summary>
    /// 查询招募列表
    /// </summary>
    public static short C_NewGetHeroGatherList = 10341;

    /// <summary>
    /// 查询招募列表
    /// </summary>
    public static short S_NewGetHeroGatherList = 20341;

    /// <summary>
    /// 英雄招募
    /// </summary>
    public static short C_NewDrawHeroGather = 10342;

    /// <summary>
    /// 英雄招募
    /// </summary>
    public static short S_NewDrawHeroGather = 20342;

    /// <summary>
    /// 英雄技能强化
    /// </summary>
    public static short C_NewHeroSkillIntensify = 10343;

    /// <summary>
    /// 英雄技能强化
    /// </summary>
    public static short S_NewHeroSkillIntensify = 20343;

    /// <summary>
    /// 激活英雄天赋
    /// </summary>
    public static short C_NewHeroTalentActivate = 10344;

    /// <summary>
    /// 激活英雄天赋
    /// </summary>
    public static short S_NewHeroTalentActivate = 20344;

    /// <summary>
    /// 武将升级
    /// </summary>
    public static short C_NewHeroLevelUp = 10345;

    /// <summary>
    /// 武将升级
    /// </summary>
    public static short S_NewHeroLevelUp = 20345;

    /// <summary>
    /// 武将升星
    /// </summary>
    public static short C_NewHeroStarUp = 10346;

    /// <summary>
    /// 武将升星
    /// </summary>
    public static short S_NewHeroStarUp = 20346;

    /// <summary>
    /// 武将觉醒
    /// </summary>
    public static short C_NewHeroAwaken = 10347;

    /// <summary>
    /// 武将觉醒
    /// </summary>
    public static short S_NewHeroAwaken = 20347;

    /// <summary>
    /// 武将精炼
    /// </summary>
    public static short C_NewHeroSynthesis = 10348;

    /// <summary>
    /// 武将精炼
    /// </summary>
    public static short S_NewHeroSynthesis = 20348;

    /// <summary>
    /// 增加羁绊
    /// </summary>
    public static short C_NewAddIntimacy = 10349;

    /// <summary>
    /// 增加羁绊
    /// </summary>
    public static short S_NewAddIntimacy = 20349;

    /// <summary>
    /// 获取自己的英雄战力排行
    /// </summary>
    public static short C_GetMyHeroRank = 10350;

    /// <summary>
    /// 获取自己的英雄战力排行
    /// </summary>
    public static short S_GetMyHeroRank = 20350;

    /// <summary>
    /// 查询英雄装备
    /// </summary>
    public static short C_GetHeroEquipList = 10401;

    /// <summary>
    /// 查询英雄装备
    /// </summary>
    public static short S_GetHeroEquipList = 20401;

    /// <summary>
    /// 查询装备背包
    /// </summary>
    public static short C_GetEquipBagList = 10402;

    /// <summary>
    /// 查询装备背包
    /// </summary>
    public static short S_GetEquipBagList = 20402;

    /// <summary>
    /// 替换和替换装备
    /// </summary>
    public static short C_ReplaceHeroEquip = 10403;

    /// <summary>
    /// 替换和替换装备
    /// </summary>
    public static short S_ReplaceHeroEquip = 20403;

    /// <summary>
    /// 替换穿装备
    /// </summary>
    public static short C_WearHeroEquip = 10404;

    /// <summary>
    /// 替换穿装备
    /// </summary>
    public static short S_WearHeroEquip = 20404;

    /// <summary>
    /// 强化
    /// </summary>
    public static short C_IntensifyHeroEquip = 10405;

    /// <summary>
    /// 强化
    /// </summary>
    public static short S_IntensifyHeroEquip = 20405;

    /// <summary>
    /// 精炼
    /// </summary>
    public static short C_AdvanceHeroEquip = 10406;

    /// <summary>
    /// 精炼
    /// </summary>
    public static short S_AdvanceHeroEquip = 20406;

    /// <summary>
    /// 养护
    /// </summary>
    public static short C_SophisticationHeroEquip = 10407;

    /// <summary>
    /// 养护
    /// </summary>
    public static short S_SophisticationHeroEquip = 20407;

    /// <summary>
    /// 替换属性
    /// </summary>
    public static short C_ReplaceEquipAttribute = 10408;

    /// <summary>
    /// 替换属性
    /// </summary>
    public static short S_ReplaceEquipAttribute = 20408;

    /// <summary>
    /// 鉴定
    /// </summary>
    public static short C_EquipAuthenticate = 10409;

    /// <summary>
    /// 鉴定
    /// </summary>
    public static short S_EquipAuthenticate = 20409;

    /// <summary>
    /// 拆装
    /// </summary>
    public static short C_DisboardHeroEquip = 10410;

    /// <summary>
    /// 拆装
    /// </summary>
    public static short S_DisboardHeroEquip = 20410;

    /// <summary>
    /// 批量分解
    /// </summary>
    public static short C_EquipBreakDown = 10411;

    /// <summary>
    /// 批量分解
    /// </summary>
    public static short S_EquipBreakDown = 20411;

    /// <summary>
    /// 装备分解主界面
    /// </summary>
    public static short C_ShowBreakDown = 10412;

    /// <summary>
    /// 装备分解主界面
    /// </summary>
    public static short S_ShowBreakDown = 20412;

    /// <summary>
    /// 根据装备分解id查询装备信息
    /// </summary>
    public static short C_EquipBreakDownById = 10413;

    /// <summary>
    /// 根据装备分解id查询装备信息
    /// </summary>
    public static short S_EquipBreakDownById = 20413;

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public static short C_OpenBoxEquip = 10414;

    /// <summary>
    /// 打开宝箱
    /// </summary>
    public static short S_OpenBoxEquip = 20414;

    /// <summary>
    /// 一键替换
    /// </summary>
    public static short C_FastWearEquip = 10415;

    /// <summary>
    /// 一键替换
    /// </summary>
    public static short S_FastWearEquip = 20415;

    /// <summary>
    /// 羽翼进阶
    /// </summary>
    public static short C_WingAdvance = 10416;

    /// <summary>
    /// 羽翼进阶
    /// </summary>
    public static short S_WingAdvance = 20416;

    /// <summary>
    /// 羽翼突破
    /// </summary>
    public static short C_WingBreakThrough = 10417;

    /// <summary>
    /// 羽翼突破
    /// </summary>
    public static short S_WingBreakThrough = 20417;

    /// <summary>
    /// 羽翼天赋激活
    /// </summary>
    public static short C_WingTalent = 10418;

    /// <summary>
    /// 羽翼天赋激活
    /// </summary>
    public static short S_WingTalent = 20418;

    /// <summary>
    /// 羽翼合成
    /// </summary>
    public static short C_WingSynthesis = 10419;

    /// <summary>
    /// 羽翼合成
    /// </summary>
    public static short S_WingSynthesis = 20419;

    /// <summary>
    /// 装备保养
    /// </summary>
    public static short C_CultivateHeroEquip = 10420;

    /// <summary>
    /// 装备保养
    /// </summary>
    public static short S_CultivateHeroEquip = 20420;

    /// <summary>
    /// 一键卸下
    /// </summary>
    public static short C_FastDisboardHeroEquip = 10421;

    /// <summary>
    /// 一键卸下
    /// </summary>
    public static short S_FastDisboardHeroEquip = 20421;

    /// <summary>
    /// 查询装备背包
    /// </summary>
    public static short C_NewGetEquipBagList = 10430;

    /// <summary>
    /// 查询装备背包
    /// </summary>
    public static short S_NewGetEquipBagList = 20430;

    /// <summary>
    /// 装备穿戴
    /// </summary>
    public static short C_NewWearEquip = 10431;

    /// <summary>
    /// 装备穿戴
    /// </summary>
    public static short S_NewWearEquip = 20431;

    /// <summary>
    /// 一键穿戴
    /// </summary>
    public static short C_NewFastWearEquip = 10432;

    /// <summary>
    /// 一键穿戴
    /// </summary>
    public static short S_NewFastWearEquip = 20432;

    /// <summary>
    /// 卸下
    /// </summary>
    public static short C_NewDisboardEquip = 10433;

    /// <summary>
    /// 卸下
    /// </summary>
    public static short S_NewDisboardEquip = 20433;

    /// <summary>
    /// 一键卸下
    /// </summary>
    public static short C_NewFastDisboardEquip = 10434;

    /// <summary>
    /// 一键卸下
    /// </summary>
    public static short S_NewFastDisboardEquip = 20434;

    /// <summary>
    /// 强化
    /// </summary>
    public static short C_NewIntensifyEquip = 10435;

    /// <summary>
    /// 强化
    /// </summary>
    public static short S_NewIntensifyEquip = 20435;

    /// <summary>
    /// 一键强化
    /// </summary>
    public static short C_NewFastIntensifyEquip = 10436;

    /// <summary>
    /// 一键强化
    /// </summary>
    public static short S_NewFastIntensifyEquip = 20436;

    /// <summary>
    /// 打开装备宝箱
    /// </summary>
    public static short C_NewOpenBoxEquip = 10437;

    /// <summary>
    /// 打开装备宝箱
    /// </summary>
    public static short S_NewOpenBoxEquip = 20437;

    /// <summary>
    /// 获取装备战力
    /// </summary>
    public static short C_NewGetWarPowerByEquip = 10438;

    /// <summary>
    /// 获取装备战力
    /// </summary>
    public static short S_NewGetWarPowerByEquip = 20438;

    /// <summary>
    /// 保存套装
    /// </summary>
    public static short C_NewSaveEquipFitter = 10439;

    /// <summary>
    /// 保存套装
    /// </summary>
    public static short S_NewSaveEquipFitter = 20439;

    /// <summary>
    /// 查询圣物背包
    /// </summary>
    public static short C_GetArtifactBagList = 10451;

    /// <summary>
    /// 查询圣物背包
    /// </summary>
    public static short S_GetArtifactBagList = 20451;

    /// <summary>
    /// 圣物强化
    /// </summary>
    public static short C_IntensifyArtifact = 10452;

    /// <summary>
    /// 圣物强化
    /// </summary>
    public static short S_IntensifyArtifact = 20452;

    /// <summary>
    /// 圣物穿戴
    /// </summary>
    public static short C_WearArtifact = 10453;

    /// <summary>
    /// 圣物穿戴
    /// </summary>
    public static short S_WearArtifact = 20453;

    /// <summary>
    /// 圣物加解锁
    /// </summary>
    public static short C_LockArtifact = 10454;

    /// <summary>
    /// 圣物加解锁
    /// </summary>
    public static short S_LockArtifact = 20454;

    /// <summary>
    /// 圣物出售
    /// </summary>
    public static short C_StartSellAcquire = 10455;

    /// <summary>
    /// 圣物出售
    /// </summary>
    public static short S_StartSellAcquire = 20455;

    /// <summary>
    /// 出售界面信息
    /// </summary>
    public static short C_ShowSellAcquire = 10456;

    /// <summary>
    /// 出售界面信息
    /// </summary>
    public static short S_ShowSellAcquire = 20456;

    /// <summary>
    /// 圣物卸下
    /// </summary>
    public static short C_UnloadArtifact = 10457;

    /// <summary>
    /// 圣物卸下
    /// </summary>
    public static short S_UnloadArtifact = 20457;

    /// <summary>
    /// 地图自动调整
    /// </summary>
    public static short C_HangUpSetting = 10501;

    /// <summary>
    /// 地图自动调整
    /// </summary>
    public static short S_HangUpSetting = 20501;

    /// <summary>
    /// 更新到指定地图
    /// </summary>
    public static short C_WorldMapUpdate = 10502;

    /// <summary>
    /// 更新到指定地图
    /// </summary>
    public static short S_WorldMapUpdate = 20502;

    /// <summary>
    /// 展示挂机奖励界面
    /// </summary>
    public static short C_HangUpReward = 10503;

    /// <summary>
    /// 展示挂机奖励界面
    /// </summary>
    public static short S_HangUpReward = 20503;

    /// <summary>
    /// 挂机加速
    /// </summary>
    public static short C_HangUpRewardOnline = 10504;

    /// <summary>
    /// 挂机加速
    /// </summary>
    public static short S_HangUpRewardOnline = 20504;

    /// <summary>
    /// 挂机领取离线奖励
    /// </summary>
    public static short C_HangUpRewardOffline = 10505;

    /// <summary>
    /// 挂机领取离线奖励
    /// </summary>
    public static short S_HangUpRewardOffline = 20505;

    /// <summary>
    /// 魔王列表
    /// </summary>
    public static short C_WorldBossList = 10506;

    /// <summary>
    /// 魔王列表
    /// </summary>
    public static short S_WorldBossList = 20506;

    /// <summary>
    /// 离线奖励界面信息
    /// </summary>
    public static short C_ShowRewardOffline = 10507;

    /// <summary>
    /// 离线奖励界面信息
    /// </summary>
    public static short S_ShowRewardOffline = 20507;

    /// <summary>
    /// 显示在线奖励界面
    /// </summary>
    public static short C_ShowRewardOnline = 10508;

    /// <summary>
    /// 显示在线奖励界面
    /// </summary>
    public static short S_ShowRewardOnline = 20508;

    /// <summary>
    /// 积分宝箱奖励加钻石
    /// </summary>
    public static short C_WorldBossReward = 10509;

    /// <summary>
    /// 积分宝箱奖励加钻石
    /// </summary>
    public static short S_WorldBossReward = 20509;

    /// <summary>
    /// 玩家形象设置
    /// </summary>
    public static short C_AvatarSetting = 10601;

    /// <summary>
    /// 玩家形象设置
    /// </summary>
    public static short S_AvatarSetting = 20601;

    /// <summary>
    /// 玩家昵称设置
    /// </summary>
    public static short C_NicknameSetting = 10602;

    /// <summary>
    /// 玩家昵称设置
    /// </summary>
    public static short S_NicknameSetting = 20602;

    /// <summary>
    /// 玩家游戏内设置
    /// </summary>
    public static short C_GameSetting = 10603;

    /// <summary>
    /// 玩家游戏内设置
    /// </summary>
    public static short S_GameSetting = 20603;

    /// <summary>
    /// 玩家界面设置
    /// </summary>
    public static short C_ConfigSetting = 10604;

    /// <summary>
    /// 玩家界面设置
    /// </summary>
    public static short S_ConfigSetting = 20604;

    /// <summary>
    /// 获取玩家设置
    /// </summary>
    public static short C_GetSettingInfo = 10605;

    /// <summary>
    /// 获取玩家设置
    /// </summary>
    public static short S_GetSettingInfo = 20605;

    /// <summary>
    /// 我的邮箱信息
    /// </summary>
    public static short C_MyMailbox = 10701;

    /// <summary>
    /// 我的邮箱信息
    /// </summary>
    public static short S_MyMailbox = 20701;

    /// <summary>
    /// 邮件详情
    /// </summary>
    public static short C_MyMail = 10702;

    /// <summary>
    /// 邮件详情
    /// </summary>
    public static short S_MyMail = 20702;

    /// <summary>
    /// 删除邮件
    /// </summary>
    public static short C_DeleteMail = 10703;

    /// <summary>
    /// 删除邮件
    /// </summary>
    public static short S_DeleteMail = 20703;

    /// <summary>
    /// 邮件领取
    /// </summary>
    public static short C_DrawMail = 10704;

    /// <summary>
    /// 邮件领取
    /// </summary>
    public static short S_DrawMail = 20704;

    /// <summary>
    /// 我的科技
    /// </summary>
    public static short C_MyTechnology = 10801;

    /// <summary>
    /// 我的科技
    /// </summary>
    public static short S_MyTechnology = 20801;

    /// <summary>
    /// 升级科技
    /// </summary>
    public static short C_TechnologyUpgrade = 10802;

    /// <summary>
    /// 升级科技
    /// </summary>
    public static short S_TechnologyUpgrade = 20802;

    /// <summary>
    /// 转生科技
    /// </summary>
    public static short C_ShowReset = 10803;

    /// <summary>
    /// 转生科技
    /// </summary>
    public static short S_ShowReset = 20803;

    /// <summary>
    /// 展示重置天赋消耗
    /// </summary>
    public static short C_ResetConfirm = 10804;

    /// <summary>
    /// 展示重置天赋消耗
    /// </summary>
    public static short S_ResetConfirm = 20804;

    /// <summary>
    /// 练兵场英雄重生概率界面
    /// </summary>
    public static short C_ShowReforge = 10901;

    /// <summary>
    /// 练兵场英雄重生概率界面
    /// </summary>
    public static short S_ShowReforge = 20901;

    /// <summary>
    /// 重生确认信息
    /// </summary>
    public static short C_ReforgeConfirm = 10902;

    /// <summary>
    /// 重生确认信息
    /// </summary>
    public static short S_ReforgeConfirm = 20902;

    /// <summary>
    /// 展示分解消息
    /// </summary>
    public static short C_ShowResolve = 10903;

    /// <summary>
    /// 展示分解消息
    /// </summary>
    public static short S_ShowResolve = 20903;

    /// <summary>
    /// 练兵场转生确认
    /// </summary>
    public static short C_ResolveConfirm = 10904;

    /// <summary>
    /// 练兵场转生确认
    /// </summary>
    public static short S_ResolveConfirm = 20904;

    /// <summary>
    /// 拉取祈祷池信息
    /// </summary>
    public static short C_GetPrayInfo = 11001;

    /// <summary>
    /// 拉取祈祷池信息
    /// </summary>
    public static short S_GetPrayInfo = 21001;

    /// <summary>
    /// 祈祷池抽奖
    /// </summary>
    public static short C_DrawPray = 11002;

    /// <summary>
    /// 祈祷池抽奖
    /// </summary>
    public static short S_DrawPray = 21002;

    /// <summary>
    /// 积分宝箱抽奖
    /// </summary>
    public static short C_DrawIntegralBox = 11003;

    /// <summary>
    /// 积分宝箱抽奖
    /// </summary>
    public static short S_DrawIntegralBox = 21003;

    /// <summary>
    /// 引导祈祷池
    /// </summary>
    public static short C_GuideDrawPray = 11005;

    /// <summary>
    /// 引导祈祷池
    /// </summary>
    public static short S_GuideDrawPray = 21005;

    /// <summary>
    /// 翻倍领取
    /// </summary>
    public static short C_MissionGetMoreReward = 11100;

    /// <summary>
    /// 翻倍领取
    /// </summary>
    public static short S_MissionGetMoreReward = 21100;

    /// <summary>
    /// 获取当前猎杀排行榜
    /// </summary>
    public static short C_GetPositionInfo = 11101;

    /// <summary>
    /// 获取当前猎杀排行榜
    /// </summary>
    public static short S_GetPositionInfo = 21101;

    /// <summary>
    /// 上阵下阵
    /// </summary>
    public static short C_UpdatePosition = 11103;

    /// <summary>
    /// 上阵下阵
    /// </summary>
    public static short S_UpdatePosition = 21103;

    /// <summary>
    /// 编队信息
    /// </summary>
    public static short C_FormationUpdate = 11104;

    /// <summary>
    /// 编队信息
    /// </summary>
    public static short S_FormationUpdate = 21104;

    /// <summary>
    /// 编队列表
    /// </summary>
    public static short C_FormationList = 11105;

    /// <summary>
    /// 编队列表
    /// </summary>
    public static short S_FormationList = 21105;

    /// <summary>
    /// 交易所道具列表（寄售）
    /// </summary>
    public static short C_PublicAuctionList = 11201;

    /// <summary>
    /// 交易所道具列表（寄售）
    /// </summary>
    public static short S_PublicAuctionList = 21201;

    /// <summary>
    /// 购买商城道具
    /// </summary>
    public static short C_BuyItem = 11202;

    /// <summary>
    /// 购买商城道具
    /// </summary>
    public static short S_BuyItem = 21202;

    /// <summary>
    /// 自由市场我的挂售列表
    /// </summary>
    public static short C_MyFreeItem = 11203;

    /// <summary>
    /// 自由市场我的挂售列表
    /// </summary>
    public static short S_MyFreeItem = 21203;

    /// <summary>
    /// 出售道具
    /// </summary>
    public static short C_SellItem = 11204;

    /// <summary>
    /// 出售道具
    /// </summary>
    public static short S_SellItem = 21204;

    /// <summary>
    /// 自由市场我购买的列表
    /// </summary>
    public static short C_MyAuctionList = 11205;

    /// <summary>
    /// 自由市场我购买的列表
    /// </summary>
    public static short S_MyAuctionList = 21205;

    /// <summary>
    /// 撤销出售
    /// </summary>
    public static short C_PullOff = 11206;

    /// <summary>
    /// 撤销出售
    /// </summary>
    public static short S_PullOff = 21206;

    /// <summary>
    /// 交易所道档详细信息
    /// </summary>
    public static short C_AuctionInfo = 11207;

    /// <summary>
    /// 交易所道档详细信息
    /// </summary>
    public static short S_AuctionInfo = 21207;

    /// <summary>
    /// 获取主线关卡信息
    /// </summary>
    public static short C_GetJourneyInfo = 11301;

    /// <summary>
    /// 获取主线关卡信息
    /// </summary>
    public static short S_GetJourneyInfo = 21301;

    /// <summary>
    /// 扫荡主线Boos
    /// </summary>
    public static short C_SweepJourney = 11302;

    /// <summary>
    /// 扫荡主线Boos
    /// </summary>
    public static short S_SweepJourney = 21302;

    /// <summary>
    /// 挑战主线关卡
    /// </summary>
    public static short C_ChallengeJourney = 11303;

    /// <summary>
    /// 挑战主线关卡
    /// </summary>
    public static short S_ChallengeJourney = 21303;

    /// <summary>
    /// 回收主线思诺润
    /// </summary>
    public static short C_RecoverWarWand = 11304;

    /// <summary>
    /// 回收主线思诺润
    /// </summary>
    public static short S_RecoverWarWand = 21304;

    /// <summary>
    /// 重制讨伐妖王挑战次数
    /// </summary>
    public static short C_ResetBossLimit = 11305;

    /// <summary>
    /// 重制讨伐妖王挑战次数
    /// </summary>
    public static short S_ResetBossLimit = 21305;

    /// <summary>
    /// 随机生成引导队
    /// </summary>
    public static short C_JourneyGuideList = 11306;

    /// <summary>
    /// 随机生成引导队
    /// </summary>
    public static short S_JourneyGuideList = 21306;

    /// <summary>
    /// 查询战斗节点信息
    /// </summary>
    public static short C_ShowJourneyBattle = 11307;

    /// <summary>
    /// 查询战斗节点信息
    /// </summary>
    public static short S_ShowJourneyBattle = 21307;

    /// <summary>
    /// 讨伐通关进度奖励领取
    /// </summary>
    public static short C_DrawPassAward = 11308;

    /// <summary>
    /// 讨伐通关进度奖励领取
    /// </summary>
    public static short S_DrawPassAward = 21308;

    /// <summary>
    /// 讨伐通关进度奖励一键领取
    /// </summary>
    public static short C_AllDrawPassAward = 11309;

    /// <summary>
    /// 讨伐通关进度奖励一键领取
    /// </summary>
    public static short S_AllDrawPassAward = 21309;

    /// <summary>
    /// 获取妖王挑战时装备和套装信息
    /// </summary>
    public static short C_GetJourneyHeroAndEquipInfo = 11310;

    /// <summary>
    /// 获取妖王挑战时装备和套装信息
    /// </summary>
    public static short S_GetJourneyHeroAndEquipInfo = 21310;

    /// <summary>
    /// 查询远征信息
    /// </summary>
    public static short C_GetCrusadeInfo = 11351;

    /// <summary>
    /// 查询远征信息
    /// </summary>
    public static short S_GetCrusadeInfo = 21351;

    /// <summary>
    /// 领取远征奖励
    /// </summary>
    public static short C_GetCrusadeAward = 11352;

    /// <summary>
    /// 领取远征奖励
    /// </summary>
    public static short S_GetCrusadeAward = 21352;

    /// <summary>
    /// 扫荡远征
    /// </summary>
    public static short C_SweepCrusade = 11353;

    /// <summary>
    /// 扫荡远征
    /// </summary>
    public static short S_SweepCrusade = 21353;

    /// <summary>
    /// 查询商店6个位置上的物品
    /// </summary>
    public static short C_ShopList = 11401;

    /// <summary>
    /// 查询商店6个位置上的物品
    /// </summary>
    public static short S_ShopList = 21401;

    /// <summary>
    /// 刷新商店6个位置上的物品
    /// </summary>
    public static short C_RefreshShopList = 11402;

    /// <summary>
    /// 刷新商店6个位置上的物品
    /// </summary>
    public static short S_RefreshShopList = 21402;

    /// <summary>
    /// 购买商店中的一个物品
    /// </summary>
    public static short C_BuyItemInShop = 11403;

    /// <summary>
    /// 购买商店中的一个物品
    /// </summary>
    public static short S_BuyItemInShop = 21403;

    /// <summary>
    /// 查询商店刷新时间
    /// </summary>
    public static short C_PlayerRefreshTime = 11404;

    /// <summary>
    /// 查询商店刷新时间
    /// </summary>
    public static short S_PlayerRefreshTime = 21404;

    /// <summary>
    /// GM指令
    /// </summary>
    public static short C_GameMasterCommand = 11501;

    /// <summary>
    /// GM指令
    /// </summary>
    public static short S_GameMasterCommand = 21501;

    /// <summary>
    /// 请求红点全部
    /// </summary>
    public static short C_RedDot = 11502;

    /// <summary>
    /// 请求红点全部
    /// </summary>
    public static short S_RedDot = 21502;

    /// <summary>
    /// 充值
    /// </summary>
    public static short C_Recharge = 11503;

    /// <summary>
    /// 充值
    /// </summary>
    public static short S_Recharge = 21503;

    /// <summary>
    /// 玩家配置
    /// </summary>
    public static short C_PlayerConfig = 11504;

    /// <summary>
    /// 玩家配置
    /// </summary>
    public static short S_PlayerConfig = 21504;

    /// <summary>
    /// 活动领取
    /// </summary>
    public static short C_GetActiveReward = 11505;

    /// <summary>
    /// 活动领取
    /// </summary>
    public static short S_GetActiveReward = 21505;

    /// <summary>
    /// 公告
    /// </summary>
    public static short C_BroadCast = 11506;

    /// <summary>
    /// 公告
    /// </summary>
    public static short S_BroadCast = 21506;

    /// <summary>
    /// 通知变更挂机boos ，扫荡兵营bo
    /// </summary>
    public static short C_AutoBoss = 11507;

    /// <summary>
    /// 通知变更挂机boos ，扫荡兵营bo
    /// </summary>
    public static short S_AutoBoss = 21507;

    /// <summary>
    /// 爵位界面获取奖励列表
    /// </summary>
    public static short C_NobilityRewardList = 11508;

    /// <summary>
    /// 爵位界面获取奖励列表
    /// </summary>
    public static short S_NobilityRewardList = 21508;

    /// <summary>
    /// 主界面图标
    /// </summary>
    public static short C_MainPageIcon = 11509;

    /// <summary>
    /// 主界面图标
    /// </summary>
    public static short S_MainPageIcon = 21509;

    /// <summary>
    /// 主页公告
    /// </summary>
    public static short C_BroadCastList = 11510;

    /// <summary>
    /// 主页公告
    /// </summary>
    public static short S_BroadCastList = 21510;

    /// <summary>
    /// CDKEY兑换
    /// </summary>
    public static short C_CDKeyExchange = 11511;

    /// <summary>
    /// CDKEY兑换
    /// </summary>
    public static short S_CDKeyExchange = 21511;

    /// <summary>
    /// 获取弹窗公告
    /// </summary>
    public static short C_PopoutBroadCastList = 11512;

    /// <summary>
    /// 获取弹窗公告
    /// </summary>
    public static short S_PopoutBroadCastList = 21512;

    /// <summary>
    /// 更新天赋引导
    /// </summary>
    public static short C_UpdateTalentGuide = 11513;

    /// <summary>
    /// 更新天赋引导
    /// </summary>
    public static short S_UpdateTalentGuide = 21513;

    /// <summary>
    /// 查询玩家是否首次拥有1万钻
    /// </summary>
    public static short C_CheckPlayerGoldStatus = 11514;

    /// <summary>
    /// 查询玩家是否首次拥有1万钻
    /// </summary>
    public static short S_CheckPlayerGoldStatus = 21514;

    /// <summary>
    /// 功能名-玩家名
    /// </summary>
    public static short C_FuncPlayerName = 11515;

    /// <summary>
    /// 功能名-玩家名
    /// </summary>
    public static short S_FuncPlayerName = 21515;

    /// <summary>
    /// 主界面图标内活动
    /// </summary>
    public static short C_MainIconActivity = 11516;

    /// <summary>
    /// 主界面图标内活动
    /// </summary>
    public static short S_MainIconActivity = 21516;

    /// <summary>
    /// 竞技场列表
    /// </summary>
    public static short C_ArenaList = 11601;

    /// <summary>
    /// 竞技场列表
    /// </summary>
    public static short S_ArenaList = 21601;

    /// <summary>
    /// 我的竞技场信息
    /// </summary>
    public static short C_MyArenaInfo = 11602;

    /// <summary>
    /// 我的竞技场信息
    /// </summary>
    public static short S_MyArenaInfo = 21602;

    /// <summary>
    /// 检查竞技场排名
    /// </summary>
    public static short C_CheckArenaResult = 11603;

    /// <summary>
    /// 检查竞技场排名
    /// </summary>
    public static short S_CheckArenaResult = 21603;

    /// <summary>
    /// 购买竞技场挑战次数
    /// </summary>
    public static short C_BuyArenaBattleTimes = 11604;

    /// <summary>
    /// 购买竞技场挑战次数
    /// </summary>
    public static short S_BuyArenaBattleTimes = 21604;

    /// <summary>
    /// 竞技场战报
    /// </summary>
    public static short C_BattleRecordList = 11605;

    /// <summary>
    /// 竞技场战报
    /// </summary>
    public static short S_BattleRecordList = 21605;

    /// <summary>
    /// 获取防御队形
    /// </summary>
    public static short C_GetDefendPositionInfo = 11606;

    /// <summary>
    /// 获取防御队形
    /// </summary>
    public static short S_GetDefendPositionInfo = 21606;

    /// <summary>
    /// 查询结算信息
    /// </summary>
    public static short C_ShowResult = 11607;

    /// <summary>
    /// 查询结算信息
    /// </summary>
    public static short S_ShowResult = 21607;

    /// <summary>
    /// 充值卡兑换
    /// </summary>
    public static short C_RechargeCard = 11801;

    /// <summary>
    /// 充值卡兑换
    /// </summary>
    public static short S_RechargeCard = 21801;

    /// <summary>
    /// 上报订单ID
    /// </summary>
    public static short C_SendOrderId = 11802;

    /// <summary>
    /// 上报订单ID
    /// </summary>
    public static short S_SendOrderId = 21802;

    /// <summary>
    /// 充值状态通知
    /// </summary>
    public static short C_RechargeResult = 11803;

    /// <summary>
    /// 充值状态通知
    /// </summary>
    public static short S_RechargeResult = 21803;

    /// <summary>
    /// 领取累计充值奖励
    /// </summary>
    public static short C_GetSumRechargeReward = 11805;

    /// <summary>
    /// 领取累计充值奖励
    /// </summary>
    public static short S_GetSumRechargeReward = 21805;

    /// <summary>
    /// 领取月度卡免费
    /// </summary>
    public static short C_GetFreeReward = 11806;

    /// <summary>
    /// 领取月度卡免费
    /// </summary>
    public static short S_GetFreeReward = 21806;

    /// <summary>
    /// 七日列表
    /// </summary>
    public static short C_MissionSevenDayList = 11901;

    /// <summary>
    /// 七日列表
    /// </summary>
    public static short S_MissionSevenDayList = 21901;

    /// <summary>
    /// 领取任务奖励
    /// </summary>
    public static short C_MissionGetReward = 11902;

    /// <summary>
    /// 领取任务奖励
    /// </summary>
    public static short S_MissionGetReward = 21902;

    /// <summary>
    /// 成长基金购买
    /// </summary>
    public static short C_MissionLimitBuy = 11903;

    /// <summary>
    /// 成长基金购买
    /// </summary>
    public static short S_MissionLimitBuy = 21903;

    /// <summary>
    /// 每日战令任务列表
    /// </summary>
    public static short C_MissionDailyList = 11904;

    /// <summary>
    /// 每日战令任务列表
    /// </summary>
    public static short S_MissionDailyList = 21904;

    /// <summary>
    /// 战令任务列表
    /// </summary>
    public static short C_MissionMainList = 11905;

    /// <summary>
    /// 战令任务列表
    /// </summary>
    public static short S_MissionMainList = 21905;

    /// <summary>
    /// 领取战令奖励
    /// </summary>
    public static short C_MissionOpenBox = 11906;

    /// <summary>
    /// 领取战令奖励
    /// </summary>
    public static short S_MissionOpenBox = 21906;

    /// <summary>
    /// 开启战令
    /// </summary>
    public static short C_MissionOnly = 11907;

    /// <summary>
    /// 开启战令
    /// </summary>
    public static short S_MissionOnly = 21907;

    /// <summary>
    /// 战令占领
    /// </summary>
    public static short C_MissionOccupyList = 11908;

    /// <summary>
    /// 战令占领
    /// </summary>
    public static short S_MissionOccupyList = 21908;

    /// <summary>
    /// 战令作战
    /// </summary>
    public static short C_MissionWarMakesList = 11909;

    /// <summary>
    /// 战令作战
    /// </summary>
    public static short S_MissionWarMakesList = 21909;

    /// <summary>
    /// 获取英雄排行榜
    /// </summary>
    public static short C_GetHeroGoldRank = 12100;

    /// <summary>
    /// 获取英雄排行榜
    /// </summary>
    public static short S_GetHeroGoldRank = 22100;

    /// <summary>
    /// 获取装备排行榜
    /// </summary>
    public static short C_GetEquipGoldRank = 12101;

    /// <summary>
    /// 获取装备排行榜
    /// </summary>
    public static short S_GetEquipGoldRank = 22101;

    /// <summary>
    /// 获取英雄排行榜奖励
    /// </summary>
    public static short C_GetHeroAward = 12102;

    /// <summary>
    /// 获取英雄排行榜奖励
    /// </summary>
    public static short S_GetHeroAward = 22102;

    /// <summary>
    /// 上一赛季前10
    /// </summary>
    public static short C_GetPastHighRank = 12103;

    /// <summary>
    /// 上一赛季前10
    /// </summary>
    public static short S_GetPastHighRank = 22103;

    /// <summary>
    /// 登顶奖励领取
    /// </summary>
    public static short C_GetGoldFightAward = 12105;

    /// <summary>
    /// 登顶奖励领取
    /// </summary>
    public static short S_GetGoldFightAward = 22105;

    /// <summary>
    /// 更新排行榜更改次数
    /// </summary>
    public static short C_UpdateRankHead = 12106;

    /// <summary>
    /// 更新排行榜更改次数
    /// </summary>
    public static short S_UpdateRankHead = 22106;

    /// <summary>
    /// 领取排行榜奖励
    /// </summary>
    public static short C_DrawRankAward = 12107;

    /// <summary>
    /// 领取排行榜奖励
    /// </summary>
    public static short S_DrawRankAward = 22107;

    /// <summary>
    /// 领取战力榜奖励
    /// </summary>
    public static short C_DrawFightAward = 12108;

    /// <summary>
    /// 领取战力榜奖励
    /// </summary>
    public static short S_DrawFightAward = 22108;

    /// <summary>
    /// 查看前十英雄
    /// </summary>
    public static short C_GetRankHeroInfo = 12109;

    /// <summary>
    /// 查看前十英雄
    /// </summary>
    public static short S_GetRankHeroInfo = 22109;

    /// <summary>
    /// 查看英雄战榜界面
    /// </summary>
    public static short C_GetArenaTopList = 12110;

    /// <summary>
    /// 查看英雄战榜界面
    /// </summary>
    public static short S_GetArenaTopList = 22110;

    /// <summary>
    /// 查看某个人的信息
    /// </summary>
    public static short C_GetArenaTopInfo = 12111;

    /// <summary>
    /// 查看某个人的信息
    /// </summary>
    public static short S_GetArenaTopInfo = 22111;

    /// <summary>
    /// 查看前十装备
    /// </summary>
    public static short C_GetRankEquipInfo = 12115;

    /// <summary>
    /// 查看前十装备
    /// </summary>
    public static short S_GetRankEquipInfo = 22115;

    /// <summary>
    /// 查看前十
    /// </summary>
    public static short C_WorshipThearchy = 12116;

    /// <summary>
    /// 查看前十
    /// </summary>
    public static short S_WorshipThearchy = 22116;

    /// <summary>
    /// 操作膜拜
    /// </summary>
    public static short C_WorshipAction = 12117;

    /// <summary>
    /// 操作膜拜
    /// </summary>
    public static short S_WorshipAction = 22117;

    /// <summary>
    /// 昨日前十
    /// </summary>
    public static short C_YesterdayRank = 12118;

    /// <summary>
    /// 昨日前十
    /// </summary>
    public static short S_YesterdayRank = 22118;

    /// <summary>
    /// 膜拜成功 领取奖励
    /// </summary>
    public static short C_WorshipReward = 12119;

    /// <summary>
    /// 膜拜成功 领取奖励
    /// </summary>
    public static short S_WorshipReward = 22119;

    /// <summary>
    /// Opens the 122xx block, which holds the new expedition requests that run up to
    /// C_ActivateArtifact 12212. The server pushes for the same feature use 10030 to 10039 instead.
    /// </summary>
    public static short C_GetExpeditionInfo = 12201;

    /// <summary>
    /// Response to C_GetExpeditionInfo, following the same offset: 12201 + 10000 = 22201.
    /// </summary>
    public static short S_GetExpeditionInfo = 22201;

    /// <summary>
    /// 开始新征途
    /// </summary>
    public static short C_StartExpedition = 12202;

    /// <summary>
    /// 开始新征途
    /// </summary>
    public static short S_StartExpedition = 22202;

    /// <summary>
    /// 点击新征途地图事件
    /// </summary>
    public static short C_ClickGridEvent = 12203;

    /// <summary>
    /// 点击新征途地图事件
    /// </summary>
    public static short S_ClickGridEvent = 22203;

    /// <summary>
    /// 重新开始新征途
    /// </summary>
    public static short C_StartNextExpedition = 12204;

    /// <summary>
    /// 重新开始新征途
    /// </summary>
    public static short S_StartNextExpedition = 22204;

    /// <summary>
    /// 获取新征途勇者属性
    /// </summary>
    public static short C_GetAttributeInfo = 12205;

    /// <summary>
    /// 获取新征途勇者属性
    /// </summary>
    public static short S_GetAttributeInfo = 22205;

    /// <summary>
    /// 击杀怪物结果
    /// </summary>
    public static short C_HitMonsterResult = 12206;

    /// <summary>
    /// 击杀怪物结果
    /// </summary>
    public static short S_HitMonsterResult = 22206;

    /// <summary>
    /// 购买商店物品
    /// </summary>
    public static short C_BuyShopItem = 12207;

    /// <summary>
    /// 购买商店物品
    /// </summary>
    public static short S_BuyShopItem = 22207;

    /// <summary>
    /// 选择属性
    /// </summary>
    public static short C_ChoiceAttribute = 12208;

    /// <summary>
    /// 选择属性
    /// </summary>
    public static short S_ChoiceAttribute = 22208;

    /// <summary>
    /// 碎片贿赂
    /// </summary>
    public static short C_BriberyMonster = 12209;

    /// <summary>
    /// 碎片贿赂
    /// </summary>
    public static short S_BriberyMonster = 22209;

    /// <summary>
    /// 重制远征
    /// </summary>
    public static short C_ResetExpedition = 12210;

    /// <summary>
    /// 重制远征
    /// </summary>
    public static short S_ResetExpedition = 22210;

    /// <summary>
    /// 购买次数
    /// </summary>
    public static short C_BuyExpeditionDegree = 12211;

    /// <summary>
    /// 购买次数
    /// </summary>
    public static short S_BuyExpeditionDegree = 22211;

    /// <summary>
    /// 激活圣物
    /// </summary>
    public static short C_ActivateArtifact = 12212;

    /// <summary>
    /// 激活圣物
    /// </summary>
    public static short S_ActivateArtifact = 22212;

    /// <summary>
    /// 请求地图界面
    /// </summary>
    public static short C_EscortWorldList = 12301;

    /// <summary>
    /// 请求地图界面
    /// </summary>
    public static short S_EscortWorldList = 22301;

    /// <summary>
    /// 点击地图获取信息
    /// </summary>
    public static short C_EscortWorldInfo = 12302;

    /// <summary>
    /// 点击地图获取信息
    /// </summary>
    public static short S_EscortWorldInfo = 22302;

    /// <summary>
    /// 点击搬运 入口
    /// </summary>
    public static short C_EscortMissionCheck = 12303;

    /// <summary>
    /// 点击搬运 入口
    /// </summary>
    public static short S_EscortMissionCheck = 22303;

    /// <summary>
    /// 设置搬运状态
    /// </summary>
    public static short C_EscortSetting = 12304;

    /// <summary>
    /// 设置搬运状态
    /// </summary>
    public static short S_EscortSetting = 22304;

    /// <summary>
    /// 查看敌方名单
    /// </summary>
    public static short C_EscortHaterList = 12305;

    /// <summary>
    /// 查看敌方名单
    /// </summary>
    public static short S_EscortHaterList = 22305;

    /// <summary>
    /// 搬运品刷新
    /// </summary>
    public static short C_EscortRefresh = 12306;

    /// <summary>
    /// 搬运品刷新
    /// </summary>
    public static short S_EscortRefresh = 22306;

    /// <summary>
    /// 随机事件
    /// </summary>
    public static short C_EscortRandomEvents = 12307;

    /// <summary>
    /// 随机事件
    /// </summary>
    public static short S_EscortRandomEvents = 22307;

    /// <summary>
    /// 获取搬运品
    /// </summary>
    public static short C_EscortGetReward = 12308;

    /// <summary>
    /// 获取搬运品
    /// </summary>
    public static short S_EscortGetReward = 22308;

    /// <summary>
    /// 搬运地图坐标
    /// </summary>
    public static short C_EscortGetPosition = 12309;

    /// <summary>
    /// 搬运地图坐标
    /// </summary>
    public static short S_EscortGetPosition = 22309;

    /// <summary>
    /// 查看搬运结果
    /// </summary>
    public static short C_EscortOldInfo = 12310;

    /// <summary>
    /// 查看搬运结果
    /// </summary>
    public static short S_EscortOldInfo = 22310;

    /// <summary>
    /// 搬运垃圾回收
    /// </summary>
    public static short C_EscortRemove = 12311;

    /// <summary>
    /// 搬运垃圾回收
    /// </summary>
    public static short S_EscortRemove = 22311;

    /// <summary>
    /// 查询勇士天赋树
    /// </summary>
    public static short C_HeroTalentTree = 12401;

    /// <summary>
    /// 查询勇士天赋树
    /// </summary>
    public static short S_HeroTalentTree = 22401;

    /// <summary>
    /// 操作勇士天赋
    /// </summary>
    public static short C_HeroTalentAction = 12402;

    /// <summary>
    /// 操作勇士天赋
    /// </summary>
    public static short S_HeroTalentAction = 22402;

    /// <summary>
    /// 生成妖王
    /// </summary>
    public static short C_MonsterInfo = 12501;

    /// <summary>
    /// 生成妖王
    /// </summary>
    public static short S_MonsterInfo = 22501;

    /// <summary>
    /// 点击地图
    /// </summary>
    public static short C_MonsterGetPosition = 12502;

    /// <summary>
    /// 点击地图
    /// </summary>
    public static short S_MonsterGetPosition = 22502;

    /// <summary>
    /// 妖王刷新
    /// </summary>
    public static short C_MonsterRefresh = 12503;

    /// <summary>
    /// 妖王刷新
    /// </summary>
    public static short S_MonsterRefresh = 22503;

    /// <summary>
    /// 妖王排行榜
    /// </summary>
    public static short C_MonsterKillList = 12504;

    /// <summary>
    /// 妖王排行榜
    /// </summary>
    public static short S_MonsterKillList = 22504;

    /// <summary>
    /// 伤害排行榜
    /// </summary>
    public static short C_MonsterDamageList = 12505;

    /// <summary>
    /// 伤害排行榜
    /// </summary>
    public static short S_MonsterDamageList = 22505;

    /// <summary>
    /// 击杀奖励
    /// </summary>
    public static short C_MonsterGetReward = 12506;

    /// <summary>
    /// 击杀奖励
    /// </summary>
    public static short S_MonsterGetReward = 22506;

    /// <summary>
    /// 点击红包
    /// </summary>
    public static short C_MonsterRadBag = 12507;

    /// <summary>
    /// 点击红包
    /// </summary>
    public static short S_MonsterRadBag = 22507;

    /// <summary>
    /// 妖王结束
    /// </summary>
    public static short C_MonsterEnd = 12508;

    /// <summary>
    /// 妖王结束
    /// </summary>
    public static short S_MonsterEnd = 22508;

    /// <summary>
    /// 获取活动商店信息
    /// </summary>
    public static short C_GetActivityShopInfo = 12601;

    /// <summary>
    /// 获取活动商店信息
    /// </summary>
    public static short S_GetActivityShopInfo = 22601;

    /// <summary>
    /// 购买活动商店物品
    /// </summary>
    public static short C_ActivityShopBuy = 12602;

    /// <summary>
    /// 购买活动商店物品
    /// </summary>
    public static short S_ActivityShopBuy = 22602;

    /// <summary>
    /// 查询签到记录
    /// </summary>
    public static short C_GetSignRecordInfo = 12603;

    /// <summary>
    /// 查询签到记录
    /// </summary>
    public static short S_GetSignRecordInfo = 22603;

    /// <summary>
    /// 活动商店签到
    /// </summary>
    public static short C_StartSignIn = 12604;

    /// <summary>
    /// 活动商店签到
    /// </summary>
    public static short S_StartSignIn = 22604;

    /// <summary>
    /// 活动商店刷新
    /// </summary>
    public static short C_ActivityShopRefresh = 12605;

    /// <summary>
    /// 活动商店刷新
    /// </summary>
    public static short S_ActivityShopRefresh = 22605;

    /// <summary>
    /// 活动商店商城任务
    /// </summary>
    public static short C_ActivityMission = 12606;

    /// <summary>
    /// 活动商店商城任务
    /// </summary>
    public static short S_ActivityMission = 22606;

    /// <summary>
    /// 活动商店领取
    /// </summary>
    public static short C_ActivityMissionGetReward = 12607;

    /// <summary>
    /// 活动商店领取
    /// </summary>
    public static short S_ActivityMissionGetReward = 22607;

    /// <summary>
    /// 获取资源副本信息
    /// </summary>
    public static short C_GetResourceEctypeInfo = 12701;

    /// <summary>
    /// 获取资源副本信息
    /// </summary>
    public static short S_GetResourceEctypeInfo = 22701;

    /// <summary>
    /// 挑战资源副本
    /// </summary>
    public static short C_ChallengeResourceEctype = 12702;

    /// <summary>
    /// 挑战资源副本
    /// </summary>
    public static short S_ChallengeResourceEctype = 22702;

    /// <summary>
    /// 扫荡资源副本
    /// </summary>
    public static short C_SweepResourceEctype = 12703;

    /// <summary>
    /// 扫荡资源副本
    /// </summary>
    public static short S_SweepResourceEctype = 22703;

    /// <summary>
    /// 遗迹
    /// </summary>
    public static short C_RuinsInfo = 12750;

    /// <summary>
    /// 遗迹
    /// </summary>
    public static short S_RuinsInfo = 22750;

    /// <summary>
    /// 遗迹战斗
    /// </summary>
    public static short C_RuinsFight = 12751;

    /// <summary>
    /// 遗迹战斗
    /// </summary>
    public static short S_RuinsFight = 22751;

    /// <summary>
    /// 遗迹战斗报告
    /// </summary>
    public static short C_RuinsFightResult = 12752;

    /// <summary>
    /// 遗迹战斗报告
    /// </summary>
    public static short S_RuinsFightResult = 22752;

    /// <summary>
    /// 遗迹战斗领取
    /// </summary>
    public static short C_RuinsFightOver = 12753;

    /// <summary>
    /// 遗迹战斗领取
    /// </summary>
    public static short S_RuinsFightOver = 22753;

    /// <summary>
    /// 婚礼奖励领取
    /// </summary>
    public static short C_EngagementAward = 12801;

    /// <summary>
    /// 婚礼奖励领取
    /// </summary>
    public static short S_EngagementAward = 22801;

    /// <summary>
    /// 神秘地穴信息
    /// </summary>
    public static short C_GetMagicCaveInfo = 12810;

    /// <summary>
    /// 神秘地穴信息
    /// </summary>
    public static short S_GetMagicCaveInfo = 22810;

    /// <summary>
    /// 点击神秘地穴格子
    /// </summary>
    public static short C_ClickCaveGrid = 12811;

    /// <summary>
    /// 点击神秘地穴格子
    /// </summary>
    public static short S_ClickCaveGrid = 22811;

    /// <summary>
    /// 神秘地穴击杀怪物结果
    /// </summary>
    public static short C_HitCaveMonsterResult = 12812;

    /// <summary>
    /// 神秘地穴击杀怪物结果
    /// </summary>
    public static short S_HitCaveMonsterResult = 22812;

    /// <summary>
    /// 自定义英雄
    /// </summary>
    public static short C_GmCustomHero = 12901;

    /// <summary>
    /// 查看自定义英雄
    /// </summary>
    public static short S_GmCustomHero = 22901;

    /// <summary>
    /// 自定义装备
    /// </summary>
    public static short C_GmCustomEquip = 12902;

    /// <summary>
    /// 查看自定义装备
    /// </summary>
    public static short S_GmCustomEquip = 22902;

    /// <summary>
    /// 自定义主线
    /// </summary>
    public static short C_GmCustomJourney = 12903;

    /// <summary>
    /// 查看自定义主线
    /// </summary>
    public static short S_GmCustomJourney = 22903;

    /// <summary>
    /// 自定义遗迹
    /// </summary>
    public static short C_GmCustomRuins = 12904;

    /// <summary>
    /// 查看自定义遗迹
    /// </summary>
    public static short S_GmCustomRuins = 22904;

    /// <summary>
    /// 自定义新征途
    /// </summary>
    public static short C_GmCustomExpedition = 12905;

    /// <summary>
    /// 自定义新征途
    /// </summary>
    public static short S_GmCustomExpedition = 22905;

    /// <summary>
    /// GM英雄技能修改
    /// </summary>
    public static short C_GmChangeHeroSkill = 12950;

    /// <summary>
    /// GM英雄技能修改
    /// </summary>
    public static short S_GmChangeHeroSkill = 22950;

    /// <summary>
    /// 发送世界消息
    /// </summary>
    public static short C_SendChatMessage = 13100;

    /// <summary>
    /// 发送世界消息
    /// </summary>
    public static short S_SendChatMessage = 23100;

    /// <summary>
    /// 玩家创建公会
    /// </summary>
    public static short C_CreateGuild = 13101;

    /// <summary>
    /// 玩家创建公会
    /// </summary>
    public static short S_CreateGuild = 23101;

    /// <summary>
    /// 加入公会返回列表
    /// </summary>
    public static short C_GuildList = 13102;

    /// <summary>
    /// 加入公会返回列表
    /// </summary>
    public static short S_GuildList = 23102;

    /// <summary>
    /// 玩家退出公会
    /// </summary>
    public static short C_QuitGuild = 13103;

    /// <summary>
    /// 玩家退出公会
    /// </summary>
    public static short S_QuitGuild = 23103;

    /// <summary>
    /// 公会详情，成员信息
    /// </summary>
    public static short C_GuildMember = 13104;

    /// <summary>
    /// 公会详情，成员信息
    /// </summary>
    public static short S_GuildMember = 23104;

    /// <summary>
    /// 玩家申请加入公会
    /// </summary>
    public static short C_JoinGuild = 13105;

    /// <summary>
    /// 玩家申请加入公会
    /// </summary>
    public static short S_JoinGuild = 23105;

    /// <summary>
    /// 获取工会建筑情况
    /// </summary>
    public static short C_GuildBuilding = 13106;

    /// <summary>
    /// 获取工会建筑情况
    /// </summary>
    public static short S_GuildBuilding = 23106;

    /// <summary>
    /// 玩家邀请加入工会
    /// </summary>
    public static short C_GuildInvite = 13107;

    /// <summary>
    /// 玩家邀请加入工会
    /// </summary>
    public static short S_GuildInvite = 23107;

    /// <summary>
    /// 玩家申请加入工会，请求被申请工会长看到的列表
    /// </summary>
    public static short C_JoinGuildList = 13108;

    /// <summary>
    /// 玩家申请加入工会，请求被申请工会长看到的列表
    /// </summary>
    public static short S_JoinGuildList = 23108;

    /// <summary>
    /// 会长来处理|拉入会员
    /// </summary>
    public static short C_JoinGuildReviewed = 13109;

    /// <summary>
    /// 会长来处理|拉入会员
    /// </summary>
    public static short S_JoinGuildReviewed = 23109;

    /// <summary>
    /// 查看邀请列表
    /// </summary>
    public static short C_GuildInviteList = 13110;

    /// <summary>
    /// 查看邀请列表
    /// </summary>
    public static short S_GuildInviteList = 23110;

    /// <summary>
    /// 处理邀请
    /// </summary>
    public static short C_GuildInviteHandle = 13111;

    /// <summary>
    /// 处理邀请
    /// </summary>
    public static short S_GuildInviteHandle = 23111;

    /// <summary>
    /// 职务变动
    /// </summary>
    public static short C_JobChange = 13112;

    /// <summary>
    /// 职务变动
    /// </summary>
    public static short S_JobChange = 23112;

    /// <summary>
    /// 更改公会公告和图标
    /// </summary>
    public static short C_UpdateGuild = 13113;

    /// <summary>
    /// 更改公会公告和图标
    /// </summary>
    public static short S_UpdateGuild = 23113;

    /// <summary>
    /// 获取全部地图信息
    /// </summary>
    public static short C_GetAllMapInfo = 13201;

    /// <summary>
    /// 获取全部地图信息
    /// </summary>
    public static short S_GetAllMapInfo = 23201;

    /// <summary>
    /// 更换防守队伍
    /// </summary>
    public static short C_ChangeDefTeam = 13202;

    /// <summary>
    /// 更换防守队伍
    /// </summary>
    public static short S_ChangeDefTeam = 23202;

    /// <summary>
    /// 点击地图位置，获取那个位置的地图详情
    /// </summary>
    public static short C_GetMapInfo = 13203;

    /// <summary>
    /// 点击地图位置，获取那个位置的地图详情
    /// </summary>
    public static short S_GetMapInfo = 23203;

    /// <summary>
    /// 放弃占领
    /// </summary>
    public static short C_AbandonOccupy = 13204;

    /// <summary>
    /// 放弃占领
    /// </summary>
    public static short S_AbandonOccupy = 23204;

    /// <summary>
    /// 获取占领和战斗列表
    /// </summary>
    public static short C_GetOccupyHistory = 13205;

    /// <summary>
    /// 获取占领和战斗列表
    /// </summary>
    public static short S_GetOccupyHistory = 23205;

    /// <summary>
    /// 获取全部地图详情
    /// </summary>
    public static short C_GetAllMapDetailInfo = 13206;

    /// <summary>
    /// 获取全部地图详情
    /// </summary>
    public static short S_GetAllMapDetailInfo = 23206;

    /// <summary>
    /// 点击排行榜获取领地的战力排行
    /// </summary>
    public static short C_GetOccupyRank = 13207;

    /// <summary>
    /// 点击排行榜获取领地的战力排行
    /// </summary>
    public static short S_GetOccupyRank = 23207;

    /// <summary>
    /// 战斗结算，只有2033需要走
    /// </summary>
    public static short C_OccupyFightResult = 13208;

    /// <summary>
    /// 战斗结算，只有2033需要走
    /// </summary>
    public static short S_OccupyFightResult = 23208;

    /// <summary>
    /// 查看对方阵容信息
    /// </summary>
    public static short C_GetOccupyPositionInfo = 13209;

    /// <summary>
    /// 查看对方阵容信息
    /// </summary>
    public static short S_GetOccupyPositionInfo = 23209;

    /// <summary>
    /// 盒子详情领取
    /// </summary>
    public static short C_DrawBoxReward = 13210;

    /// <summary>
    /// 盒子详情领取
    /// </summary>
    public static short S_DrawBoxReward = 23210;

    /// <summary>
    /// 查看某个武器
    /// </summary>
    public static short C_BlacksmithInfo = 13501;

    /// <summary>
    /// 查看某个武器
    /// </summary>
    public static short S_BlacksmithInfo = 23501;

    /// <summary>
    /// 武器强化 精炼保养
    /// </summary>
    public static short C_BlacksmithEquip = 13502;

    /// <summary>
    /// 武器强化 精炼保养
    /// </summary>
    public static short S_BlacksmithEquip = 23502;

    /// <summary>
    /// 武器加锁挂载
    /// </summary>
    public static short C_BlacksmithLock = 13503;

    /// <summary>
    /// 武器加锁挂载
    /// </summary>
    public static short S_BlacksmithLock = 23503;

    /// <summary>
    /// 埋点
    /// </summary>
    public static short C_AddDotLog = 13601;

    /// <summary>
    /// 埋点
    /// </summary>
    public static short S_AddDotLog = 23601;

    /// <summary>
    /// 战斗结果
    /// </summary>
    public static short C_FightResult = 17001;

    /// <summary>
    /// 战斗结果
    /// </summary>
    public static short S_FightResult = 27001;

    /// <summary>
    /// 战斗表现播放完毕
    /// </summary>
    public static short C_FightPlayOver = 17002;

    /// <summary>
    /// 战斗表现播放完毕
    /// </summary>
    public static short S_FightPlayOver = 27002;

    /// <summary>
    /// 玩家之间PVP结算信息
    /// </summary>
    public static short C_PVPFightResult = 17003;

    /// <summary>
    /// 玩家之间PVP结算信息
    /// </summary>
    public static short S_PVPFightResult = 27003;

    /// <summary>
    /// 搬运结果
    /// </summary>
    public static short C_EscortFightResult = 17004;

    /// <summary>
    /// 搬运结果
    /// </summary>
    public static short S_EscortFightResult = 27004;

    /// <summary>
    /// 怪物战斗结果
    /// </summary>
    public static short C_MonsterFightResult = 17005;

    /// <summary>
    /// 怪物战斗结果
    /// </summary>
    public static short S_MonsterFightResult = 27005;

    /// <summary>
    /// 战斗流程
    /// </summary>
    public static short C_FightRoleAct = 17006;

    /// <summary>
    /// 战斗流程
    /// </summary>
    public static short S_FightRoleAct = 27006;

    /// <summary>
    /// 战斗属性
    /// </summary>
    public static short C_Fight = 17007;

    /// <summary>
    /// 战斗属性
    /// </summary>
    public static short S_Fight = 27007;

    /// <summary>
    /// 战斗回合
    /// </summary>
    public static short C_FightWave = 17008;

    /// <summary>
    /// 战斗回合
    /// </summary>
    public static short S_FightWave = 27008;

    /// <summary>
    /// 查看战报
    /// </summary>
    public static short C_FindFightReport = 17009;

    /// <summary>
    /// 查看战报
    /// </summary>
    public static short S_FindFightReport = 27009;
    }
}
