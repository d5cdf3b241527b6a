/*
 * Builds the game's module and view registration in one constructor by passing System.Type values,
 * taken with typeof, to MvcReg. Three call shapes appear. RegModuleView takes a module type, a
 * data type or null, and a Type array of views tied to that module. RegModule takes a module and
 * its data type with no view list. RegView takes a standalone view, a data type or null, and a
 * null third argument. The class keeps no state, so its whole effect is the sequence of calls, run
 * once per construction in source order, with every type passed on as written and nothing
 * filtered.
 */
using System;
using game.module;
using com.fentavan.mvc;
using DefaultNamespace;
using game.module.Chat;
using game.module.common;
using game.module.EquipBag;
using game.module.newHero;
using game.module.pay;
using game.module.pray;
using game.module.register;
using game.module.setting;
using game.module.tips;
using game.module.nobility;
using game.module.rank;
using game.module.setting;
using Script.game.db;
using Script.game.module.arena;
using Script.game.module.pray;
using Script.game.module.rank;
using Script.game.module.register;
using Script.game.module.shop;
using Script.game.module.tech;
using Script.game.module.tips;
using UnityEngine;
using Object = UnityEngine.Object;
using Assets.Script.game.module.tips;
using game.module.setting;
using game.module.nobility;
using game.module.EquipBag;
using game.module.BattleOrder;
using game.model;
using game.module.setting;
using Script.game.module.tips;
using Game.Script.game.module.pay;

namespace game
{
    /// <summary>
    /// Has no fields and no members besides the constructor, so constructing an instance is the
    /// only way these registrations run, and each new instance repeats the full set of calls.
    /// </summary>
    public class RegisterMvc
    {
        /// <summary>
        /// Only Type values are handed over in this method; no module, view or data object is
        /// constructed by the method's own code.
        /// </summary>
        public RegisterMvc()
        {
            // The null second argument is how a module with no data type is passed, as with
            // DebugModule, while its single view still goes in a one-element Type array.
            MvcReg.RegModuleView(typeof(DebugModule), null, new Type[] { typeof(DebugView) });
            // BagModule pairs with BagDB and lists two views, so both views are tied to the same
            // module and data type in one call.
            MvcReg.RegModuleView(typeof(BagModule), typeof(BagDB), new Type[] { typeof(BagView), typeof(ExtendView) });
            // MainModule carries the largest list here, twelve views, all tied to MainDB; the line
            // breaks inside the initializer only split the list and do not group it.
            MvcReg.RegModuleView(typeof(MainModule), typeof(MainDB), new Type[]
            {
                typeof(MainView), typeof(UpView), typeof(DownView), typeof(JourneyView), typeof(SweepPopupView),
                typeof(BuyWarWandPopupView), typeof(JourneyBattleView),typeof(MapAwardPopupView),typeof(MapDetailView),typeof(MapAttributionRecordView)
                ,typeof(MapAbandonView),typeof(OccupyQueryView)
            });
            // The trailing comma after the last entry is allowed by C# array initializers and adds
            // no extra element, so the array holds exactly three view types.
            MvcReg.RegModuleView(typeof(WorldModule), null, new Type[]
            {
                typeof(WorldView), typeof(HangRewordPopupView), typeof(NewWorldMapView),
            });
            // EquipModule takes EquipDB and four views; further equipment views are registered
            // later under NewEquipModule or on their own with RegView.
            MvcReg.RegModuleView(typeof(EquipModule), typeof(EquipDB),
                new Type[] { typeof(EquipDetailsView), typeof(EquipComparisonView), typeof(HeroEquipComparisonView),typeof(EquipInfoPopupView) });
            // The comma inside the braces is again a trailing comma, so the array has one element,
            // NobilityView; NobilityLevelUpView is registered on its own further down.
            MvcReg.RegModuleView(typeof(NobilityModule), null, new Type[] {typeof(NobilityView),});
            // HeroModule lists nine hero popups with HeroDB; hero tip and rank popups such as
            // HeroBaseAttrTipView are registered separately with RegView below.
            MvcReg.RegModuleView(typeof(HeroModule), typeof(HeroDB), new Type[]
            {
                typeof(HeroView), typeof(HeroPackagePopupView), typeof(HeroComparisonView),
                typeof(HeroInfoPopupView), typeof(HeroManualPopupView),
                typeof(HeroSelectPopupView), typeof(HeroSkillPopupView), typeof(HeroReplacePopupView),
                typeof(HeroPrepareListPopupView),
            });
            // BattleArrayModule ties six views to BattleArrayDB, including RuinsBattleView, while
            // RuinsView itself is registered alone later.
            MvcReg.RegModuleView(typeof(BattleArrayModule), typeof(BattleArrayDB), new Type[]
            {
                typeof(BattleArrayView), typeof(BattleArrayCombinePopupView), typeof(BattleArraySelectPopupView),
                typeof(BattleArrayMultipleView),typeof(BattleArrayOccupyView),typeof(RuinsBattleView),
            });
            
            // 邮件系统
            MvcReg.RegModuleView(typeof(MailMoudle), typeof(MailDB), new Type[]
            {
                typeof(MailView),
                typeof(MailItemShow)
            });

            // The module type name is used exactly as spelled. Only the double-icon view is listed
            // here; CongratulationGetIconView is registered standalone further down.
            MvcReg.RegModuleView(typeof(CongratulationGetIconMoudle), null, new Type[]
            {
                typeof(CongratulationGetIconDoubleView)
            });

            // The namespace-qualified name fixes the reference to game.module.shop, independent of
            // what the imported Script.game.module.shop namespace contains.
            MvcReg.RegModuleView(typeof(game.module.shop.ShopModule), null, new Type[]
            {
                typeof(ShopView),
                typeof(ShopBuyView)
            });

            // RegModule, unlike RegModuleView, receives no view array at all, only the module and
            // its data type; FightModule, MonsterAttackCityModule, GmModule and GuideModule use
            // this shape here.
            MvcReg.RegModule(typeof(FightModule), typeof(FightDB));
            
            MvcReg.RegModule(typeof(MonsterAttackCityModule), typeof(MonsterAttackCityDB));
            
            // GmModule gets GmDB only; the GM screens, GMView, GMMenuView and the GMCustom views,
            // are registered one by one with RegView later.
            MvcReg.RegModule(typeof(GmModule), typeof(GmDB));

            // PayModule takes PayDB and one view; other payment screens such as FirstPayView and
            // PayTipsView are registered separately without a data type.
            MvcReg.RegModuleView(typeof(PayModule),typeof(PayDB), 
               new Type[]{typeof(PayView)});
            
            // CommonModule has no data type and one view, AlertView.
            MvcReg.RegModuleView(typeof(CommonModule),null,new Type[]{typeof(AlertView)});

            // TaskModule is qualified with game.module.task, since that namespace is not among the
            // imports; DailyAwardView is qualified the same way further down.
            MvcReg.RegModuleView(typeof(game.module.task.TaskModule), typeof(TaskDB), new Type[]
            {
                typeof(NewTaskView),
            });

            //游历
            MvcReg.RegModuleView(typeof(PlayExpeditionModule), typeof(PlayExpeditionDB), new Type[]
            {
                typeof(PlayExpeditionView),typeof(PlayExpeditionDungeonView),typeof(PlayExpeditionBagPopupView),
                typeof(PlayExpeditionTipPopupView),typeof(PlayExpeditionAdditionInfoPopupView),typeof(PlayExpeditionArtifactPopupView)
                ,typeof(PlayExpeditionBriberyPopupView) ,typeof(PlayExpeditionSelectItemPopupView),typeof(PlayExpeditionSelectAttrPopupView),typeof(PlayExpeditionAddCountPopupView),
            });
            // In every RegView call in this constructor the third argument is null, and in all of
            // them except the next line the second argument is null too.
            MvcReg.RegView(typeof(PlayExpeditionHelpView), null, null);
            // PlayCaveDungeonView is the only RegView call here that passes a data type,
            // PlayCaveDB, so this view is tied to data without any module.
            MvcReg.RegView(typeof(PlayCaveDungeonView),typeof(PlayCaveDB), null);
            
            MvcReg.RegView(typeof(MiniGameTriggerView), null, null);

            // Login-side screens start here with IpLoginView and SettingView; the rest of the
            // start flow is registered after the start-page comment below.
            MvcReg.RegView(typeof(IpLoginView), null, null);
            MvcReg.RegView(typeof(SettingView), null, null);
             
             MvcReg.RegView(typeof(DisabledPlayerTipsView), null, null);
            // GuideModule takes GuideDB through RegModule, while GuideView and GuideMaskView are
            // registered later as standalone views.
            MvcReg.RegModule(typeof(GuideModule), typeof(GuideDB));
            MvcReg.RegView(typeof(ChangeNickNameView), null, null);
            MvcReg.RegView(typeof(HeadPortraitView), null, null);
            
            //挂机
            MvcReg.RegModuleView(typeof(HangModule), null, new Type[]{typeof(HangView)});
            // These standalone views follow HangModule but are not in its list, so HangBattleView
            // and the popups are not tied to HangModule or any data type.
            MvcReg.RegView(typeof(MessagePopupView), null, null);
            MvcReg.RegView(typeof(CampHelpTipView), null, null);
            MvcReg.RegView(typeof(MenuComboBoxView), null, null);
            MvcReg.RegView(typeof(HangBattleView), null, null);
            
            //关卡
            MvcReg.RegModuleView(typeof(CheckpointModule),typeof(CheckpointDB),new Type[]
            {
                typeof(CheckpointListPopupView), 
                typeof(CheckpointRewardListPopupView)
            });

            // Tech, ruins, smithy and smelter views have no module and no data type;
            // SmelterFaildTipsView joins them later, also standalone.
            MvcReg.RegView(typeof(TechView), null, null);
            MvcReg.RegView(typeof(TechResetView), null, null);
            MvcReg.RegView(typeof(RuinsView), null, null);
            MvcReg.RegView(typeof(SmithyView), null, null);
            MvcReg.RegView(typeof(SmelterView), null, null);

            // Activity views 1, 2 and 4 are registered here and ActivityType3View further down,
            // each as a standalone view.
            MvcReg.RegView(typeof(ActivityType1View), null, null);
            MvcReg.RegView(typeof(ActivityType2View), null, null);
            MvcReg.RegView(typeof(ActivityType4View), null, null);
            MvcReg.RegView(typeof(PopupView), null, null);
            // The module type name is used as spelled; four prayer views go with it and no data
            // type, while PrayTenTimeView is registered alone later.
            MvcReg.RegModuleView(typeof(PrayModile),null,new Type[]
            {
                typeof(PrayView),
                typeof(PrayBoxShowView),
                typeof(PrayRuleView),
                typeof(PrayBuyView),
            });
            // From here to the next group, popups for boxes, checkpoints, auctions and battle
            // results are each registered on their own with no data type.
            MvcReg.RegView(typeof(PropBoxView),null,null);
            MvcReg.RegView(typeof(SDKView), null, null);
            MvcReg.RegView(typeof(CheckpointInfoPopupView), null, null);
            MvcReg.RegView(typeof(AuctionShopView), null, null);
            MvcReg.RegView(typeof(JourneyWinPopupView), null, null);
            MvcReg.RegView(typeof(JourneyLosePopupView), null, null);
            MvcReg.RegView(typeof(WinPopupView), null, null);
            MvcReg.RegView(typeof(LosePopupView), null, null);
            MvcReg.RegView(typeof(ResetSweepPopupView), null, null);
            MvcReg.RegView(typeof(AuctionDesView), null, null);
            
            //世界
            MvcReg.RegView(typeof(WorldBossView), null, null);
            MvcReg.RegView(typeof(HangRewordPopupHelp1View), null, null);
            MvcReg.RegView(typeof(HangRewordPopupHelp2View), null, null);
            MvcReg.RegModuleView(typeof(WorldMapModule),typeof(MapDB), new Type[]
            {
                typeof(NewWorldMapView),
            });
            //开始页面
            MvcReg.RegView(typeof(FlashScreenView), null, null);
            // Start-page screens: activity main, user registration, login and role creation follow
            // the flash screen as standalone views.
            MvcReg.RegView(typeof(ActivityMainView), null, null);
            MvcReg.RegView(typeof(UserRegisterView), null, null);
            MvcReg.RegView(typeof(LogInView), null, null);
            MvcReg.RegView(typeof(CreateRoleView), null, null);

            MvcReg.RegView(typeof(WorldMapInfoPopupView), null, null);

            // Both GM views are standalone even though GmModule exists, so neither is tied to
            // GmModule or GmDB.
            MvcReg.RegView(typeof(GMView), null, null);
            MvcReg.RegView(typeof(GMMenuView), null, null);

            MvcReg.RegView(typeof(EquipResolveMoreView), null, null);
            MvcReg.RegView(typeof(FirstPayView), null, null);

            // Server confirmation and selection screens are registered alone, without a module or
            // data type.
            MvcReg.RegView(typeof(ServerAffirmView), null, null);
            MvcReg.RegView(typeof(ServerSelectView), null, null);

            MvcReg.RegView(typeof(GuideView), null, null);
            MvcReg.RegView(typeof(GuideMaskView), null, null);
            MvcReg.RegView(typeof(TextPopupView), null, null);

            // Loading and video screens, then world-boss and world-map popups, are registered as
            // standalone views with no data.
            MvcReg.RegView(typeof(LoadingView), null, null);
            MvcReg.RegView(typeof(VideoView), null, null);
            MvcReg.RegView(typeof(WorldBossDropPopupView), null, null);
            MvcReg.RegView(typeof(WorldBossUnopenPopupView), null, null);
            MvcReg.RegView(typeof(FullPackagePopupView), null, null);
            MvcReg.RegView(typeof(WorldMapTeleportPopupView), null, null);

            // Trusteeship, tower and arena screens are all standalone; no arena module appears in
            // this constructor.
            MvcReg.RegView(typeof(TrusteeshipHelperView), null, null);
            MvcReg.RegView(typeof(TowerView), null, null);
            MvcReg.RegView(typeof(ArenaView), null, null);
            MvcReg.RegView(typeof(ArenaAwardView), null, null);
            MvcReg.RegView(typeof(ArenaRecordView), null, null);
            MvcReg.RegView(typeof(TrusteeshipHelperBossView), null, null);
            MvcReg.RegView(typeof(ArenaChallengeAddTimeView), null, null);
            MvcReg.RegView(typeof(JourneyFightStatisticsView), null, null);
            MvcReg.RegView(typeof(MonsterAttackCityView), null, null);
            MvcReg.RegView(typeof(AreanStageTipsView), null, null);
            
            //月卡
            MvcReg.RegView(typeof (MonthCardView),null,null);
            // Month-card and seven-day pay views follow MonthCardView, each without a module or
            // data type.
            MvcReg.RegView(typeof (NewMonthCardView),null,null);
            MvcReg.RegView(typeof (SevenDaysPayView),null,null);
          
            //排行榜
            MvcReg.RegModuleView(typeof (RankModule), typeof(RankDB),new Type[]
            {
                typeof(RankView),
                typeof(PromoteTipsView),
                typeof(WorshipView),
                typeof(YesterdayRankView),
                typeof(WorshipRuleView),
            });
            // Hero rank popups are registered after RankModule but outside its five-view list, so
            // they carry no tie to RankDB.
            MvcReg.RegView(typeof (HeroRankInfoPopupView), null, null);
            MvcReg.RegView(typeof (HeroRankAchievePopupView), null, null);
            MvcReg.RegView(typeof (HeroRankRacePopupView), null, null);
            
            // DailyAwardView is qualified with game.module.task because that namespace is not
            // imported.
            MvcReg.RegView(typeof (game.module.task.DailyAwardView), null, null);
            MvcReg.RegView(typeof (HeroRankDetailPopupView), null , null);
            MvcReg.RegView(typeof (ArrayRankDetailPopupView), null , null);
            MvcReg.RegView(typeof (CongratulationGetItemView), null , null);
            
            MvcReg.RegView(typeof (HeroBaseAttrTipView), null , null);
            
            MvcReg.RegView(typeof (HeroBattleAttrTipView), null, null);
            MvcReg.RegView(typeof (EquipRankDetailPopupView), null, null);
            
            MvcReg.RegView(typeof (HeroPreView), null , null);
            MvcReg.RegView(typeof (EquipPreView), null , null);
            MvcReg.RegView(typeof (PlayerDeviceView), null , null);
            
            // This is the single-icon congratulation view, separate from the double-icon view
            // listed under CongratulationGetIconMoudle.
            MvcReg.RegView(typeof (CongratulationGetIconView), null, null);
            MvcReg.RegView(typeof (BroadCastView), null , null);
            MvcReg.RegView(typeof (WorldBossWinPopupView), null , null);
            MvcReg.RegView(typeof (WorldMapTeleportTipPopupView), null , null);
            MvcReg.RegView(typeof (NobilityLevelUpView), null , null);
            MvcReg.RegView(typeof (BattleStartView), null, null);
            MvcReg.RegView(typeof (WorldBossLimitPopupView), null, null);
            MvcReg.RegView(typeof (EquipShowAddAttrView), null, null);
            MvcReg.RegView(typeof (MainTaskView), null, null);
            MvcReg.RegView(typeof (MainTaskIconView), null, null);
            MvcReg.RegView(typeof (BagResolveView), null, null);
            MvcReg.RegView(typeof (HeroAndDebrisResolveMoreView), null, null);
            MvcReg.RegView(typeof (BattleRetreatPopupView), null, null);
            MvcReg.RegView(typeof (CompountView), null, null);
            
            // Battle, rebirth, purchase and wing screens in this block are each registered alone
            // with null data.
            MvcReg.RegView(typeof (BattleArrayUpTipView), null, null);
            MvcReg.RegView(typeof (RebirthTipView), null , null);
            MvcReg.RegView(typeof (HintPreView), null , null);
            MvcReg.RegView(typeof (BuyItemPopup), null, null);
            MvcReg.RegView(typeof (TipsPopup), null, null);
            MvcReg.RegView(typeof (WingParticularsView), null, null);
            MvcReg.RegView(typeof (HeroWingCompareView), null, null);
            MvcReg.RegView(typeof (WingCompareView), null, null);
            MvcReg.RegView(typeof (WingUpView), null, null);
            MvcReg.RegView(typeof (EscortGoodsView), null, null);
            MvcReg.RegView(typeof (CommonTipsView), null, null);
            MvcReg.RegView(typeof (WingResolveMoreView), null, null);
            MvcReg.RegView(typeof (WingBreakthroughTipsView), null , null);
            
            // Talent tree and numbered talent tip views are standalone; TalentTipsView and
            // TalentView, different types, belong to NewHeroModule below.
            MvcReg.RegView(typeof (TalentTreeView), null, null);
            MvcReg.RegView(typeof (TalentTips1View), null, null);
            MvcReg.RegView(typeof (TalentTips2View), null, null);
            MvcReg.RegView(typeof (TalentTips3View), null, null);
            MvcReg.RegView(typeof (TalentResetTipsView), null, null);

            // EscortModule ties five views to EscortDB; EscortGoodsView, registered earlier on its
            // own, is not in this list.
            MvcReg.RegModuleView(typeof (EscortModule),typeof(EscortDB), new Type[]
            {
                typeof(EscortTaskAndRecordView),
                typeof(EscortGoodsHintView),
                typeof(EscortListView),
                typeof(EscortEventTipsView),
                typeof(EscortView),
            });
            
            // Monster-attack, damage and smelter tip views are registered here with no module,
            // even though MonsterAttackCityModule was registered earlier with RegModule.
            MvcReg.RegView(typeof (FinallyAttackRankView), null, null);
            MvcReg.RegView(typeof (MonsterAttackDescView), null, null);
            MvcReg.RegView(typeof (DamageTipsView), null, null);
            MvcReg.RegView(typeof (MonsterAttackCityTips2View), null, null);
            MvcReg.RegView(typeof (MonsterAttackCityTipsView), null, null);
            MvcReg.RegView(typeof (MonsterRedBagView), null, null);
            MvcReg.RegView(typeof (DamageRankView), null, null);
            MvcReg.RegView(typeof (PropBoxPreView), null, null);
            MvcReg.RegView(typeof (MyDamageTipsView), null, null);
            MvcReg.RegView(typeof (SmelterFaildTipsView), null, null);
            MvcReg.RegView(typeof (WingPreView), null, null);
            MvcReg.RegView(typeof (ActivityType3View), null, null);
            MvcReg.RegView(typeof (HeroFetterView), null, null);
            MvcReg.RegView(typeof (HeroFetterTipsView), null, null);
            MvcReg.RegView(typeof (HeroEquipDetailsView), null, null);
            MvcReg.RegView(typeof (InheritingResonanceView), null, null);
            MvcReg.RegView(typeof (PrepareWarView), null, null);
            MvcReg.RegView(typeof (PrepareWarTipsView), null, null);
            MvcReg.RegView(typeof (HeroResonanceLockTipsView), null, null);
            
            // EctypeModule takes EctypeDB with one view, ResourceCustomsView; EctypeWinPopupView
            // comes next as a standalone view.
            MvcReg.RegModuleView(typeof (EctypeModule),typeof(EctypeDB), new Type[]
            {
                typeof(ResourceCustomsView),
            });
            
            MvcReg.RegView(typeof (EctypeWinPopupView), null, null);
            MvcReg.RegView(typeof (PrayTenTimeView), null, null);
            MvcReg.RegView(typeof (EncounterBattleView), null, null);
            MvcReg.RegView(typeof (BackstageNoticeView), null, null);
            MvcReg.RegView(typeof (NoticeView), null, null);
            MvcReg.RegView(typeof (OnLineRewardView), null, null);
            MvcReg.RegView(typeof (UserHintView), null, null);
            // ThreeDayBoonModule is paired with ActivityDB, a data type whose name does not follow
            // the module's name.
            MvcReg.RegModuleView(typeof(ThreeDayBoonModule),typeof(ActivityDB), new Type[]
            {
                typeof(ThreeDayBoonView),
            });
            MvcReg.RegView(typeof (UserHintView), null, null);
            MvcReg.RegView(typeof (WorldMapInfoByBossView), null, null);
            
            // Custom GM screens for heroes, equipment and expeditions are registered alone, each
            // with null data.
            MvcReg.RegView(typeof (GMCustomHeroView), null, null);
            MvcReg.RegView(typeof (GMCustomEquipView), null, null);
            MvcReg.RegView(typeof (GMCustomExpeditionView), null, null);
            // ChatModule takes ChatDB and one view, ChatView.
            MvcReg.RegModuleView(typeof (ChatModule),typeof(ChatDB), new Type[]
            {
                typeof(ChatView),
            });
            // Real-name, nonage, plot and login or pay tip views are registered one per call
            // without data.
            MvcReg.RegView(typeof (RealNameView), null, null);
            MvcReg.RegView(typeof (NonageHintView), null, null);
            MvcReg.RegView(typeof (SystemPromptView), null, null);
            MvcReg.RegView(typeof (NonageHint2View), null, null);
            MvcReg.RegView(typeof (PlotView), null, null);
            MvcReg.RegView(typeof (ScreenTimeTIpsView), null, null);
            MvcReg.RegView(typeof (LoginTipsView), null, null);
            MvcReg.RegView(typeof (PayTipsView), null, null);
            MvcReg.RegView(typeof (LoginHintView), null, null);

            // NewHeroModule ties four views to NewHeroDB; the hero manual, tips and details views
            // after NewMainModule are registered alone.
            MvcReg.RegModuleView(typeof(NewHeroModule), typeof(NewHeroDB), new Type[]
            {
                typeof(NewHeroBagView), typeof(HeroFosterView),typeof(TalentTipsView),
                typeof(TalentView)
            });
            // NewMainModule goes through RegModuleView with a null view array instead of an empty
            // one or a RegModule call.
            MvcReg.RegModuleView(typeof(NewMainModule), typeof(NewMainDB), null);
            MvcReg.RegView(typeof (NewHeroManualView), null, null);
            MvcReg.RegView(typeof (HeroManalTipsView), null, null);
            MvcReg.RegView(typeof (GetNewHeroTipsView), null, null);
            MvcReg.RegView(typeof (HeroIntimacyView), null, null);
            MvcReg.RegView(typeof (SkillInfoView), null, null);
            MvcReg.RegView(typeof (HeroAwakenTipsView), null, null);
            MvcReg.RegView(typeof (HeroStarUpTipsView), null, null);
            MvcReg.RegView(typeof (HeroLvlUpOverbrimTipsView), null, null);
            MvcReg.RegView(typeof (HeroDetailsView), null, null);
            MvcReg.RegView(typeof (GetNewHeroTips2View), null , null);
            
            // NewBagModule pairs with ItemDB, not a data type named after the module, and lists
            // five views including HeroSelectView and HeroRandomBoxView.
            MvcReg.RegModuleView(typeof (NewBagModule), typeof(ItemDB), new Type[]
            {
                typeof(ItemBagView), typeof(ItemInfoPopupView), typeof(ItemSelectView),
                typeof(HeroSelectView),typeof(HeroRandomBoxView)
            });
            // NewEquipModule ties five equipment views to NewEquipDB; the crusade and equipment
            // fitter views that follow are standalone.
            MvcReg.RegModuleView(typeof (NewEquipModule), typeof(NewEquipDB), new Type[]
            {
                typeof(EquipBagView), typeof(EquipSizerView), typeof(EquipInfoView),
                typeof(SellAffirmView),typeof(EquipIntensifyView)
            });
            MvcReg.RegView(typeof (FightEmptyView), null, null);
            MvcReg.RegView(typeof (CrusadeView), null, null);
            MvcReg.RegView(typeof (CrusadeElementView), null, null);
            MvcReg.RegView(typeof (SweepCrusadeView), null, null);
            MvcReg.RegView(typeof (CrusadeAwardView), null, null);
            // game.module.EquipFitter is not imported, so three of its views are named with the
            // full namespace, while EquipFitterScreenView is resolved through the imported
            // namespaces.
            MvcReg.RegView(typeof (game.module.EquipFitter.EquipFitterView), null, null);
            MvcReg.RegView(typeof (EquipPopupView), null, null);
            MvcReg.RegView(typeof (EquipFitterScreenView), null, null);
            MvcReg.RegView(typeof (game.module.EquipFitter.EquipFitterConfirmView), null, null);
            MvcReg.RegView(typeof (EquipAutoSelectView), null, null);
            MvcReg.RegView(typeof (game.module.EquipFitter.EquipFitterPopupView), null, null);
            MvcReg.RegView(typeof (DischargeEquipTipsView), null, null);
            MvcReg.RegView(typeof (EquipAddBagGridView), null, null);
            MvcReg.RegView(typeof (EquipDetailView), null, null);
            
            // Equipment-making screens for single and ten-fold making, and the bag tip, are
            // registered one by one with no data type.
            MvcReg.RegView(typeof (EquipMakeView), null, null);
            MvcReg.RegView(typeof (EquipMakeTipView), null, null);
            MvcReg.RegView(typeof (EquipMakeOneView), null, null);
            MvcReg.RegView(typeof (EquipMakeTenView), null, null);
            MvcReg.RegView(typeof (EquipMakeBagTipView), null, null);
            MvcReg.RegView(typeof (BuyPhysicalPowerView), null, null);
            MvcReg.RegView(typeof (NewFirstPayView), null, null);
            MvcReg.RegView(typeof (LimitTimeGiftView), null, null);
            // BattleOrderModule, from the imported game.module.BattleOrder namespace, ties one
            // view to BattleOrderDB; TokenActivateView after it is standalone.
            MvcReg.RegModuleView(typeof (BattleOrderModule), typeof(BattleOrderDB), new Type[]
            {
                typeof(BattleOrderView)
            });
            MvcReg.RegView(typeof (NewDiscountsGiftView), null, null);
            MvcReg.RegView(typeof (TokenActivateView), null, null);
            // EmptyView and Empty2View are registered like any other standalone view, with null
            // data and a null third argument.
            MvcReg.RegView(typeof (EmptyView), null, null);
            MvcReg.RegView(typeof (ItemGetWayView), null, null);
            MvcReg.RegView(typeof (Empty2View), null, null);
            // The trial tower, course, rank and award views are the last registrations, so they
            // run after every module and view above.
            MvcReg.RegView(typeof (TrialTowerView), null, null);
            MvcReg.RegView(typeof (TrialCoursePopupView), null, null);
            MvcReg.RegView(typeof (TrialRankView), null, null);
            MvcReg.RegView(typeof (TrialAwardPopupView), null, null);

        }
    }
}
