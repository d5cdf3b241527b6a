/// <summary>
/// Groups fixed string identifiers, one per tracked point, by screen under the existing section
/// comments. Within a group, the values usually share one prefix and add a suffix for each tab,
/// button or box. Child actions often extend their parent's value with one more
/// underscore-separated segment.
/// </summary>
public class EventPointName
{
    public const string NNNN = "DDDDD";
    
    //充值
    public const string ClickPay = "CHONGZHI";
    
    //--主城界面
    public const string MainCity = "Zc";
    /// <summary>
    /// Entries opened from the main city use values that begin with ZC_, as do MainCity_EquiopMake,
    /// MainCity_Auction, MainCity_Pray and MainCity_TaskClick further down. MainCity itself uses
    /// the mixed-case value "Zc".
    /// </summary>
    public const string MainCity_Shop = "ZC_HC";
    
    //--商店
    public const string Shop_GeneralTabBtn = "SC_PTQ";
    public const string Shop_DebrisTabBtn = "SC_SPQ";
    /// <summary>
    /// The refresh action extends the debris tab's value SC_SPQ with one more segment.
    /// </summary>
    public const string Shop_DebrisShopRefresh = "SC_SPQ_SX";
    public const string Shop_jjcShopTabBtn = "SC_JJQ";
    public const string Shop_ReturnBtn = "SC_FH";
    
    //--锻造
    public const string MainCity_EquiopMake = "ZC_DZ";
    /// <summary>
    /// The five element tabs share the DZ_ prefix and end in BQ, differing only in the letter
    /// between.
    /// </summary>
    public const string EquipMake_FireTab = "DZ_HBQ";
    public const string EquipMake_WaterTab = "DZ_SBQ";
    public const string EquipMake_TimberTab = "DZ_MBQ";
    public const string EquipMake_LightTab = "DZ_GBQ";
    public const string EquipMake_DrakTab = "DZ_ABQ";
    /// <summary>
    /// The two make buttons differ only in their numeric suffix, 01 and 10.
    /// </summary>
    public const string EquipMake_One = "DZ_DZAN01";
    public const string EquipMake_Ten = "DZ_DZAN10";
    public const string EquipMake_ReturnClick = "DZ_FH";

    //--拍卖
    public const string MainCity_Auction = "ZC_PMH";
    public const string Auction_BuyTab = "PMH_GM";
    public const string Auction_SellTab = "PMH_CS";
    public const string Auction_MyGoodsTab = "PMH_WD";
    /// <summary>
    /// Actions inside an auction tab append one more segment to that tab's value, so PMH_GM becomes
    /// PMH_GM_GM and PMH_CS becomes PMH_CS_CZ, PMH_CS_SJ or PMH_CS_TM.
    /// </summary>
    public const string AuctionBuy_BuyBtn = "PMH_GM_GM";
    public const string AuctionSell_ResetBtn = "PMH_CS_CZ";
    public const string AuctionSell_PutawayBtn = "PMH_CS_SJ";
    public const string AuctionSell_SellTime = "PMH_CS_TM";
    public const string AuctionMy_GetBack = "PMH_WD_QH";
    public const string AuctionMy_GetBackALL = "PMH_WD_QBQH";
    public const string Auction_ReturnBtn = "PMH_FH";

    //——限时礼包
    public const string DiscountsGift_Entrance = "HD_THHD_RK";
    public const string Token_Entrance = "HD_JJLP";
    
    //--成就
    public const string Journey_chengjiu = "YZ_CZCJ";
    public const string Journey_shili = "YZ_SLCJ";
    //——优惠礼包界面
    public const string DiscountsGift_dayBtn = "HD_THHD_MRTH";
    public const string DiscountsGift_weekBtn = "HD_THHD_MZTH";
    public const string DiscountsGift_SumPay = "HD_THHD_MRLC";
    public const string DiscountsGift_Token = "HD_THHD_JJLP";
    public const string DiscountsGift_Return = "HD_THHD_FH";
    
    //——作战令
    public const string BattleOrder_Entrance = "HD_TXZ_RK";
    /// <summary>
    /// Each battle order category has a Tab, Free and Adv value built from one stem ending in TB,
    /// MF or JJ. Close ends in FH, like the other return and close values.
    /// </summary>
    public const string BattleOrder_PrayTab = "HD_TXZ_CJTB";
    public const string BattleOrder_PrayFree = "HD_TXZ_CJMF";
    public const string BattleOrder_PrayAdv = "HD_TXZ_CJJJ";
    public const string BattleOrder_StarTab = "HD_TXZ_SXTB";
    public const string BattleOrder_StarFree = "HD_TXZ_SXMF";
    public const string BattleOrder_StarAdv = "HD_TXZ_SXJJ";
    public const string BattleOrder_AwakenTab = "HD_TXZ_JXTB";
    public const string BattleOrder_AwakenFree = "HD_TXZ_JXMF";
    public const string BattleOrder_AwakenAdv = "HD_TXZ_JXJJ";
    public const string BattleOrder_StrengthenTab = "HD_TXZ_QHTB";
    public const string BattleOrder_StrengthenFree = "HD_TXZ_QHMF";
    public const string BattleOrder_StrengthenAdv = "HD_TXZ_QHJJ";
    public const string BattleOrder_LvTab = "HD_TXZ_DJTB";
    public const string BattleOrder_LvFree = "HD_TXZ_DJMF";
    public const string BattleOrder_LvAdv = "HD_TXZ_DJJJ";
    public const string BattleOrder_LevelTab = "HD_TXZ_GQTB";
    public const string BattleOrder_LevelFree = "HD_TXZ_GQMF";
    public const string BattleOrder_LevelAdv = "HD_TXZ_GQJJ";
    public const string BattleOrder_Close = "HD_TXZ_FH";
    
    //——祈祷
    public const string MainCity_Pray = "ZC_ZH";
    public const string Pray_One = "ZH_ZH1C";
    public const string Pray_Ten = "ZH_ZH10CI";
    public const string Pray_Box1 = "ZH_BOX1";
    public const string Pray_Box2 = "ZH_BOX2";
    public const string Pray_Box3 = "ZH_BOX3"; 
    public const string Pray_Close = "ZH_FH";
    //——任务
    //——每日任务标页
    public const string MainCity_TaskClick = "ZC_RW";
    /// <summary>
    /// The daily, achieve and occupy tabs each have a draw value and a go value, formed by
    /// appending _LQ or _QW to the tab's value.
    /// </summary>
    public const string Task_DailyTab = "RW_RC";
    public const string Task_DailyBox1 = "RW_RC_BOX1";
    public const string Task_DailyBox2 = "RW_RC_BOX2";
    public const string Task_DailyBox3 = "RW_RC_BOX3";
    public const string Task_DailyBox4 = "RW_RC_BOX4";
    public const string Task_DailyDrawBtn = "RW_RC_LQ";
    public const string Task_DailyGoBtn = "RW_RC_QW";
    
    public const string Task_AchieveTab = "RW_CJ";
    public const string Task_AchieveDrawBtn = "RW_CJ_LQ";
    public const string Task_AchieveGoBtn = "RW_CJ_QW";
    public const string Task_OccupyTab = "RW_ZL";
    public const string Task_OccupyDrawBtn = "RW_ZL_LQ";
    public const string Task_OccupyGoBtn = "RW_ZL_QW";
    public const string Task_Close = "RW_FH";
    
    // 小界面
    // 底边栏
    public const string DownView_JourneyBtn = "YZ";
    /// <summary>
    /// Journey values start with YZ_. JourneyView_GoBtn's value is JourneyAward_DrawAgainBtn's
    /// value plus _QW, and MapDetailView_FightBtn extends JourneyView_MapDetailBtn in the same way.
    /// </summary>
    public const string JourneyBox1 = "YZ_GQBX1";
    public const string JourneyBox2 = "YZ_GQBX2";
    public const string JourneyBox3 = "YZ_GQBX3";
    public const string JourneyAward_DrawBtn = "YZ_GQBX_LQ";
    public const string JourneyAward_DrawAgainBtn = "YZ_GQBX_ZLYC";
    public const string JourneyView_GoBtn = "YZ_GQBX_ZLYC_QW";
    public const string JourneyView_TaskBtn = "YZ_CJ";
    public const string JourneyView_FastBtn = "YZ_KSTZ";
    public const string JourneyView_ArraySettingBtn = "YZ_BZ";
    public const string JourneyView_HangBoxBtn = "YZ_GJBX";
    public const string JourneyView_MapDetailBtn = "YZ_DTXQ";  
    public const string MapDetailView_FightBtn = "YZ_DTXQ_TZ";
    public const string JourneyView_WorldMapBtn = "YZ_SJDT";


    /// <summary>
    /// World map values extend JourneyView_WorldMapBtn's YZ_SJDT. The two occupy query checks in
    /// turn extend WorldMapView_OccupyQueryBtn's value.
    /// </summary>
    public const string WorldMapView_OccupyQueryBtn = "YZ_SJDT_SLCX";
    public const string WorldMapView_OccupyRank = "YZ_SJDT_SLPM";
    public const string WorldMapView_MyOccupy = "YZ_SJDT_WDZL";
    public const string WorldMapView_NoneCheck = "YZ_SJDT_WZDQ";
    public const string WorldMapView_HideCheck = "YZ_SJDT_YCXX";
    public const string WorldMapView_LastLevelBtn = "YZ_SJDT_ZHGQ";
    public const string OccupyQueryView_NoneCheck ="YZ_SJDT_SLCX_WR";
    public const string OccupyQueryView_HostileCheck ="YZ_SJDT_SLCX_DD";
    
}
