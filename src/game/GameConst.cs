/*
 * Holds two pieces of shared client code: NC, a flat list of notification names kept as public
 * static strings, and Session, one process-wide object that carries login, server, platform,
 * socket and UI-root references. Senders and listeners match a notification by its string value,
 * not by its field name, so two fields with the same value would act as one event. Session is
 * reached through GetInstance, which returns a single object built by a static initializer. Its
 * reference fields start null and stay null until other code assigns them, so readers must not
 * expect them to be filled in before that.
 */
using System.Collections.Generic;
using com.fentavan.net.socket;
using com.fentavan.platform;
using game.fairy;
using LitJson;
using Script.game.httpProtocol;
using UnityEngine.UI;
using UnityEngine;
using GameLog = game.GameLog;

namespace game
{
    /// <summary>
    /// Each field's value is the event key. Every field uses its own name as the value except two:
    /// Bag_PropUse sends Bag_Use, and TaskBox_GetAward sends Task_GetAward. So when you trace who
    /// raises or handles an event, search for the value rather than the field name. Adding a field
    /// whose value matches an existing one would make the two events the same.
    /// </summary>
    public class NC
    {
        //登陆完成
        public static string Login_Complete = "Login_Complete";

        //平台登陆完成
        public static string Platform_Login_Complete = "Platform_Login_Complete";

        //主界面已经打开
        public static string Main_View_Open = "Main_View_Open";

        //关闭头像界面
        public static string Head_Portrait_Close = "Head_Portrait_Close";

        //关闭修改名字界面
        public static string Name_Change_Close = "Name_Change_Close";

        //货币发生变化
        public static string Currency_Change = "Currency_Change";

        //开锁功能条件满足
        public static string Lock_Change = "Lock_Change";

        //邮箱有新请求
        public static string Mail_GetMail = "Mail_GetMail";

        //刷新邮箱红点
        public static string Mail_RedPoint = "Mail_RedPoint";

        //商城红点
        public static string Shop_RedPoint = "Shop_RedPoint";

        //商城关闭
        public static string Shop_BuyClose = "Shop_BuyClose";

        //使用道具
        public static string Bag_PropUse = "Bag_Use";

        //背包已满
        public static string Bag_Full = "Bag_Full";

        //发送英雄到背包提示
        public static string Bag_PushHero = "Bag_PushHero";

        //装备一键回收
        public static string Equip_Recycle = "Equip_Recycle";

        //物品数量变化
        public static string Bag_AmountChange = "Bag_AmountChange";
        
        //玩家等级变化
        public static string RoleLv_Change = "RoleLv_Change";
        
        //主城等级发生变化
        public static string MainCityLv_Change = "MainCityLv_Change";
        
        //更新界面上的Icon插画功能红点提示
        public static string MainIcon_RedPoint_Change = "MainIcon_RedPoint_Change";
        
        //更新世界背包里的物品红点提示
        public static string WorldBag_RedPoint = "WorldBag_RedPoint";

        //更新战力
        public static string UpDate_UpFightPower = "UpDate_UpFightPower";

        //爵位变化
        public static string Nobility_LevelUp = "Nobility_LevelUp";

        //开始实时战斗演示
        public static string Start_Real_Battle = "Start_Real_Battle";

        //停止实时战斗演示
        public static string Stop_Real_Battle = "Stop_Real_Battle";

        //实时战斗演示结束
        public static string Finish_Real_Battle = "Finish_Real_Battle";

        //通知自动排序
        public static string Collocation_Open = "Collocation_Open";

        //竞技场红点
        public static string Arean_RedPoint = "Arean_RedPoint";
        
        //活动 TaskBox 领取宝箱
        public static string TaskBox_GetAward = "Task_GetAward";
        
        //活动 Task_RedPoint 红点
        public static string Task_RedPoint = "Task_RedPoint";
        
        //主线任务
        public static string Task_Main = "Task_Main";
        
        //通知挂机奖励更新
        public static string MainIcon_Change = "MainIcon_Change";

        //通知更强指引界面关闭
        public static string StrengthenGuide_Finish = "StrengthenGuide_Finish";

        //飘字
        public static string AddPopupText = "AddPopupText";
        
        //主界面数据载入完成
        public static string WorldView_Data_Finish = "WorldView_Data_Finish";
        
        //显示当前副本临时怪物信息
        public static string MonsterTips_Show = "MonsterTips_Show";
        
        //怪物死亡
        public static string Monster_Die = "Monster_Die";
        
        //判断功能指引是否可以显示
        public static string FunctionGuide_FunCheck = "FunctionGuide_FunCheck";
        
        //发送检测是否显示指引
        public static string FunctionGuide_CheckView = "FunctionGuide_CheckView";
        
        //英雄选择指引
        public static string SelectGuide_Finish = "SelectGuide_Finish";

        //发送跑马灯
        public static string Send_Marquee = "Send_Marquee";
        //发送停止
        public static string Online_RewardStr = "Online_RewardStr";
        
        //抽卡
        public static string DrawPray = "DrawPray";
        
        //祈神令红点
        public static string Pray_RedPoint = "Pray_RedPoint";
        
        // 去 地图
        public static string Go_World_Map = "Go_World_Map";
        
        //刷新祈神
        public static string Pray_GetAward = "Pray_GetAward";
        
        //获取到通灵卡
        public static string BroadCard_Get = "BroadCard_Get";
        //Nobility。爵位红点发生变化
        public static string Nobility_Red_Change = "Nobility_Red_Change";
        //用户注册
        public static string User_Register = "User_Register";
        //断线
        public static string Break_Line = "Break_Line";
        
        //重新连接
        public static string Reconnection = "Reconnection";
        
        //loading里面初始化结束        取消
        public static string Loading_Init_Finish = "Loading_Init_Finish";
        //loading里面新手功能开起    取消
        public static string Loading_Guide_Start = "Loading_Guide_Start";

        //更新选服中的数据
        public static string Select_Server = "Select_Server";

        /// <summary>
        /// This is a key of its own, separate from the other Bag_ keys, so code that listens for
        /// Bag_AmountChange or Bag_Full does not get this event.
        /// </summary>
        public static string Bag_RefreshPopup = "Bag_RefreshPopup";
        
        //请求服务器获得 昨日排行数据 并更新红点
        public static string Receive_YesterdayRanData = "Receive_YesterdayRanData";
        
        /// <summary>
        /// It sits next to Receive_YesterdayRanData but has its own value, so raising one does not
        /// raise the other.
        /// </summary>
        public static string Worship_Red = "Worship_Red";

        //护送更新
        public static string Escort_Updata = "Escort_Updata";
        /// <summary>
        /// Each escort key below has its own string, different from Escort_Updata, so code that
        /// handles Escort_Updata does not see player-list, record or last-rob events unless it also
        /// handles those keys.
        /// </summary>
        public static string Escort_PlayerList_Updata = "Escort_PlayerList_Updata";
        public static string Escort_Event_RecordUpdata = "Escort_Event_RecordUpdata";
        public static string Escort_WasRobbed_RecordUpdata = "Escort_WasRobbed_RecordUpdata";
        public static string Escort_Refresh_LastTimeRob = "Escort_Refresh_LastTimeRob";
        
        //请求领取大陆冒险表格奖励
        public static string GetJourneyAward = "GetJourneyAward";

        //通知换名字为新玩家
        public static string ChangeName_NewPlayer = "ChangeName_NewPlayer";
        
        //通知打开 挑战世界boss界面   
        public static string Challenge_Boss = "Challenge_Boss";
        
        
        //通知打开 挑战关卡界面
        public static string Challenge_Checkpoint = "Challenge_Checkpoint";
        
        //保存离线挂机设置
        public static string Save_Hang_Setting = "Save_Hang_Setting";
        /// <summary>
        /// It falls under the hang-setting comment but is a separate key from Save_Hang_Setting,
        /// Challenge_Boss and Challenge_Checkpoint.
        /// </summary>
        public static string Challenge_Ectype = "Challenge_Ectype";
        
        //关卡 宝箱可领取 红点
        public static string CheckPointReward_Red = "CheckPointReward_Red";
        
        //打开英雄界面
        public static string HeroView_Open = "HeroView_Open";
        
        //英雄 羁绊 红点
        public static string HeroFetter_Red = "HeroFetter_Red";
        
        //收到挂机提示 打开界面
        public static string SavaAutoTips_Open = "SavaAutoTips_Open";
        
        //关卡 从scrollView打开战斗界面
        public static string CheckPoint_Pass = "CheckPoint_Pass";
        
        // 主界面的秘境按钮上的红点
        public static string EctypeBtn_Red = "EctypeBtn_Red";
        
        //刷新在线奖励界面
        public static string OnlineRewardInfo_Refresh = "OnlineRewardInfo_Refresh";
        
        //刷新充值
        public static string PayStatus_refresh = "PayStatus_refresh";
        
        //接受推送消息
        public static string PushMessage = "PushMessage";

        //加载世界boss页面
        public static string WorldBossList_Refresh = "WorldBossList_Refresh";

        //通知场景战斗完成
        public static string FinishLocalFight = "FinishLocalFight";
        
        //刷新说明显示
        public static string UserHint_Refresh = "UserHint_Refresh";
        
        //接受服务器推送 通知客户端弹窗
        public static string Receive_Message = "Receive_Message";

        //通知更新大陆冒险记录
        public static string UpdateJourney = "UpdateJourney";

        //英雄DB刷新
        public static string HeroDBUpDate = "HeroDBUpDate";

        //强化材料返回
        public static string LevelUp_ReturnItem = "LevelUp_ReturnItem";
        
        //物品DB刷新
        public static string ItemDB_Refresh = "ItemDB_Refresh";

        //装备DB刷新
        public static string EquipDB_Refresh = "EquipDB_Refresh";
        
        //占领层级发生变化
        public static string OccupyMap_Change = "OccupyMap_Change";
        
        /// <summary>
        /// This is its own key, separate from EquipDB_Refresh and the other Equip_ keys, so
        /// listeners for those do not get it.
        /// </summary>
        public static string Equip_Intensify = "Equip_Intensify";
        
        //宝物DB刷新
        public static string ArtifactDB_Refresh = "ArtifactDB_Refresh";

        //出售装备成功
        public static string SellEquipFinish = "SellEquipFinish";

        //当前装备装备更新
        public static string EquipFitter_Update = "EquipFitter_Update";

        //装备整理
        public static string Equip_Szier = "Equip_Szier";

        //自动整理装备
        public static string Equip_AutoTidy = "Equip_AutoTidy";

        //关闭装备整理
        public static string EquipFitter_CloseScreen = "EquipFitter_CloseScreen";
        
        //打造装备完成
        public static string EquipMake_Complete = "EquipMake_Complete";

        //打造锁定
        public static string EquipMake_Lock = "EquipMake_Lock";

        //排行刷新祈神
        public static string Update_Pray = "Update_Pray";
        
        //武将排行榜 刷新
        public static string MyHeroRank_Refresh = "MyHeroRank_Refresh";

        //刷新玩家信息
        public static string PlayerConfig_Refresh = "PlayerConfig_Refresh";

        //充值成功
        public static string OnPayResult = "OnPayResult";

        //Hero属性提升
        public static string HeroAttrUp = "HeroAttrUp";

        //英雄亲密度升级
        public static string HeroIntimacyLvUp = "HeroIntimacyLvUp";

        //激活装备套装
        public static string ActivateEquipSuit = "ActivateEquipSuit";

        //英雄单个属性提升
        public static string HeroLevelUp = "HeroLevelUp";

        //英雄单个天赋点进阶
        public static string HeroTalentUp = "HeroTalentUp";

        //更新占领排行榜
        public static string UpdateOccupyRank = "UpdateOccupyRank";

        //秘境DB刷新
        public static string EctypeDB_Refresh = "EctypeDB_Refresh";
    }

    /// <summary>
    /// One shared holder for the chosen area and server, login and server replies, platform,
    /// WebSocket, UI root container, reconnect timing, server time and the GameMain reference. Code
    /// that expects to see the same state as other code has to read it through GetInstance.
    /// </summary>
    public class Session
    {
        //开发选服的群信息
        public DebugLoginModel debugLoginModel;
        //玩家当前登录的区
        public int areaId = 0;
        //玩家当前登录的服
        public int serverId = 0;
        //是否完成mvc初始化
        public bool isOverMvcInit = false;
        //登陆地址的返回数据
        public LoginHttpData loginHttpData;
        //服务器信息返回
        public ServerHttpData loginServerData;

        //区列表
        public List<AreaHttpData> areaList;
        /// <summary>
        /// Starts null, like areaList. It maps int keys to AreaData, while areaList holds
        /// AreaHttpData. Nothing in this class keeps the two collections in step, so whoever fills
        /// one has to update the other.
        /// </summary>
        public Dictionary<int, AreaData> areaDic;

        //平台
        public IPlatform platform;

        //--是否调试模式。开发更新接口的环境
        public bool isDebug = true;

        #region 游戏内容

        //WebSocket
        public NetWebSocket netWebScoket;

        //给fairyp界面容器提供唯一入口
        public FairyRootContainer mvcRootContainer;

        //是否是静默登陆
        public bool isQuietlyLogin = false;

        //记录开始连接的时间
        public float beginBreakTime = 0;
        
        //记录服务器当前时间
        public long serverTime = 0;

        #endregion

        //---------游戏管理-----------
        public GameMain gameMain;

        //---------------单例---------------
        private static readonly Session _instance = new Session();

        /// <summary>
        /// Returns the same object on every call. That object is made by the static readonly
        /// initializer before _instance is first read, so no lock or null check is needed, and the
        /// reference never changes for the life of the process.
        /// </summary>
        public static Session GetInstance()
        {
            // The returned object starts at its declared defaults: areaId and serverId 0, isDebug
            // true, isOverMvcInit and isQuietlyLogin false, beginBreakTime and serverTime 0, and
            // every reference field null.
            return _instance;
        }

        /// <summary>
        /// The constructor is public, so new Session() makes a separate object. Changes to it are
        /// never seen by callers of GetInstance, because shared state lives only on the object held
        /// in _instance.
        /// </summary>
        public Session()
        {
        }
    }
}
