/*
 * Serves rows from JSON configuration tables through one shared static JsonConfig instance. Init
 * pairs each table name with its bean type through RegisterType, then calls LoadJson on the given
 * path, so lookups are meant to come after a single Init call. Each typed getter passes a fixed
 * table name and the row id to JsonConfig.GetData. GetTable and getData let the caller choose both
 * the table name and the type. Init, the constructor and every typed getter first check a private
 * static XLua hotfix delegate, and when that delegate is set they hand the call to it instead of
 * running their own C# body.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using ILRuntime.Runtime.Intepreter;
using game.tab;
namespace game
{
    /// <summary>
    /// Holds no instance state: every member except the constructor is static, so all callers share
    /// one set of tables whether or not an instance is ever created.
    /// </summary>
    public class TableManager
    {
        /// <summary>
        /// Replacement for Init. Nothing in this class assigns it, and while it stays null Init
        /// runs its own registration and load.
        /// </summary>
        private static __XLua_Gen_Delegate0 __Hotfix0_Init;
        /// <summary>
        /// Each delegate field in this run is read by exactly one typed getter below, the one whose
        /// name follows the prefix. A null field means that getter goes straight to JsonConfig.
        /// </summary>
        private static __XLua_Gen_Delegate576 __Hotfix0_GetAchievementMapData;
        private static __XLua_Gen_Delegate577 __Hotfix0_GetActiverewardData;
        private static __XLua_Gen_Delegate578 __Hotfix0_GetAdvTokenData;
        private static __XLua_Gen_Delegate579 __Hotfix0_GetAinameData;
        private static __XLua_Gen_Delegate580 __Hotfix0_GetAncientRuinsData;
        private static __XLua_Gen_Delegate581 __Hotfix0_GetAncientRuinsZJData;
        private static __XLua_Gen_Delegate582 __Hotfix0_GetAppraisalData;
        private static __XLua_Gen_Delegate583 __Hotfix0_GetAServerOpenData;
        private static __XLua_Gen_Delegate584 __Hotfix0_GetASundryData;
        private static __XLua_Gen_Delegate585 __Hotfix0_GetAttrData;
        private static __XLua_Gen_Delegate586 __Hotfix0_GetAuctionData;
        private static __XLua_Gen_Delegate587 __Hotfix0_GetAutoManageData;
        private static __XLua_Gen_Delegate588 __Hotfix0_GetBattleData;
        private static __XLua_Gen_Delegate589 __Hotfix0_GetBroadCastData;
        private static __XLua_Gen_Delegate590 __Hotfix0_GetBuffData;
        private static __XLua_Gen_Delegate591 __Hotfix0_GetCampData;
        private static __XLua_Gen_Delegate592 __Hotfix0_GetCampBonusData;
        private static __XLua_Gen_Delegate593 __Hotfix0_GetCampTrialData;
        private static __XLua_Gen_Delegate594 __Hotfix0_GetCampTrialOpenData;
        private static __XLua_Gen_Delegate595 __Hotfix0_GetChallengeMapData;
        private static __XLua_Gen_Delegate596 __Hotfix0_GetChangePlacesData;
        private static __XLua_Gen_Delegate597 __Hotfix0_GetChapterListFFHData;
        private static __XLua_Gen_Delegate598 __Hotfix0_GetCombatvalueData;
        private static __XLua_Gen_Delegate599 __Hotfix0_GetCombatvalueEquipData;
        private static __XLua_Gen_Delegate600 __Hotfix0_GetCombatvalueHeroData;
        private static __XLua_Gen_Delegate601 __Hotfix0_GetDailyTasksData;
        private static __XLua_Gen_Delegate602 __Hotfix0_GetDailyTasksrewardData;
        private static __XLua_Gen_Delegate603 __Hotfix0_GetDareAwardData;
        /// <summary>
        /// The key behind this field is spelled Dare_abyss, with an underscore. Its getter passes
        /// that spelling unchanged.
        /// </summary>
        private static __XLua_Gen_Delegate604 __Hotfix0_GetDare_abyssData;
        private static __XLua_Gen_Delegate605 __Hotfix0_GetDiaLogueData;
        private static __XLua_Gen_Delegate606 __Hotfix0_GetEqmatchingData;
        private static __XLua_Gen_Delegate607 __Hotfix0_GetEquipData;
        private static __XLua_Gen_Delegate608 __Hotfix0_GetEquipBaptizeData;
        private static __XLua_Gen_Delegate609 __Hotfix0_GetEquipIntensifyData;
        private static __XLua_Gen_Delegate610 __Hotfix0_GetEquipProbabilityData;
        private static __XLua_Gen_Delegate611 __Hotfix0_GetEquipQualityData;
        private static __XLua_Gen_Delegate612 __Hotfix0_GetEquipQualityTinctData;
        private static __XLua_Gen_Delegate613 __Hotfix0_GetEquipQualityUpData;
        private static __XLua_Gen_Delegate614 __Hotfix0_GetEquipSellData;
        private static __XLua_Gen_Delegate615 __Hotfix0_GetEquipSuitData;
        private static __XLua_Gen_Delegate616 __Hotfix0_GetEscortData;
        private static __XLua_Gen_Delegate617 __Hotfix0_GetEscortEnemyData;
        private static __XLua_Gen_Delegate618 __Hotfix0_GetEscortQualityData;
        private static __XLua_Gen_Delegate619 __Hotfix0_GetEscortRandeventData;
        private static __XLua_Gen_Delegate620 __Hotfix0_GetEscortRewardData;
        private static __XLua_Gen_Delegate621 __Hotfix0_GetEscortRouteData;
        private static __XLua_Gen_Delegate622 __Hotfix0_GetEscortTaskData;
        private static __XLua_Gen_Delegate623 __Hotfix0_GetExpeditionData;
        private static __XLua_Gen_Delegate624 __Hotfix0_GetExpeditionArrbonusData;
        private static __XLua_Gen_Delegate625 __Hotfix0_GetExpeditionElementData;
        private static __XLua_Gen_Delegate626 __Hotfix0_GetExpeditionElementnumData;
        private static __XLua_Gen_Delegate627 __Hotfix0_GetExpeditionEnemyData;
        private static __XLua_Gen_Delegate628 __Hotfix0_GetExpeditionLevelData;
        private static __XLua_Gen_Delegate629 __Hotfix0_GetExpeditionMapData;
        private static __XLua_Gen_Delegate630 __Hotfix0_GetExpeditionShopData;
        private static __XLua_Gen_Delegate631 __Hotfix0_GetExpeditionSkillData;
        private static __XLua_Gen_Delegate632 __Hotfix0_GetFailedGuidanceData;
        private static __XLua_Gen_Delegate633 __Hotfix0_GetFirstgameData;
        private static __XLua_Gen_Delegate634 __Hotfix0_GetFirstPayData;
        private static __XLua_Gen_Delegate635 __Hotfix0_GetFixedEquipData;
        private static __XLua_Gen_Delegate636 __Hotfix0_GetFormationData;
        private static __XLua_Gen_Delegate637 __Hotfix0_GetFunctionGuidData;
        private static __XLua_Gen_Delegate638 __Hotfix0_GetFunctionopenData;
        private static __XLua_Gen_Delegate639 __Hotfix0_GetGameObjectData;
        private static __XLua_Gen_Delegate640 __Hotfix0_GetGoldFightData;
        private static __XLua_Gen_Delegate641 __Hotfix0_GetGoldJurisdictionData;
        private static __XLua_Gen_Delegate642 __Hotfix0_GetGoldRankData;
        private static __XLua_Gen_Delegate643 __Hotfix0_GetGuideOpenConfigData;
        private static __XLua_Gen_Delegate644 __Hotfix0_GetHeroData;
        private static __XLua_Gen_Delegate645 __Hotfix0_GetHeroGrowUpData;
        private static __XLua_Gen_Delegate646 __Hotfix0_GetHeroJobGrowData;
        private static __XLua_Gen_Delegate647 __Hotfix0_GetHeroLvData;
        private static __XLua_Gen_Delegate648 __Hotfix0_GetHeroPurifiAddData;
        private static __XLua_Gen_Delegate649 __Hotfix0_GetHeroQualityAddData;
        private static __XLua_Gen_Delegate650 __Hotfix0_GetHeroRelationData;
        private static __XLua_Gen_Delegate651 __Hotfix0_GetHeroRoleData;
        private static __XLua_Gen_Delegate652 __Hotfix0_GetHeroskillLevelData;
        private static __XLua_Gen_Delegate653 __Hotfix0_GetHeroTalentData;
        private static __XLua_Gen_Delegate654 __Hotfix0_GetIntimacylvData;
        private static __XLua_Gen_Delegate655 __Hotfix0_GetIntimacySkillData;
        private static __XLua_Gen_Delegate656 __Hotfix0_GetItemData;
        private static __XLua_Gen_Delegate657 __Hotfix0_GetItemBoxData;
        private static __XLua_Gen_Delegate658 __Hotfix0_GetJDramaData;
        private static __XLua_Gen_Delegate659 __Hotfix0_GetJjcaiData;
        private static __XLua_Gen_Delegate660 __Hotfix0_GetJjclevelData;
        private static __XLua_Gen_Delegate661 __Hotfix0_GetJjcrankData;
        private static __XLua_Gen_Delegate662 __Hotfix0_GetJjcsundryData;
        private static __XLua_Gen_Delegate663 __Hotfix0_GetLeadingLvData;
        private static __XLua_Gen_Delegate664 __Hotfix0_GetLevelsFFHData;
        private static __XLua_Gen_Delegate665 __Hotfix0_GetMailData;
        private static __XLua_Gen_Delegate666 __Hotfix0_GetMain0TasksData;
        private static __XLua_Gen_Delegate667 __Hotfix0_GetMainInterfaceData;
        private static __XLua_Gen_Delegate668 __Hotfix0_GetMianTasksData;
        private static __XLua_Gen_Delegate669 __Hotfix0_GetMonsterSiegeData;
        private static __XLua_Gen_Delegate670 __Hotfix0_GetMonsterSiegeAddupData;
        private static __XLua_Gen_Delegate671 __Hotfix0_GetMonsterSiegeBossData;
        private static __XLua_Gen_Delegate672 __Hotfix0_GetMonsterSiegeSingleData;
        private static __XLua_Gen_Delegate673 __Hotfix0_GetNewGuideIDData;
        private static __XLua_Gen_Delegate674 __Hotfix0_GetNewGuideStoryData;
        private static __XLua_Gen_Delegate675 __Hotfix0_GetNobilityData;
        private static __XLua_Gen_Delegate676 __Hotfix0_GetNobilitytextData;
        private static __XLua_Gen_Delegate677 __Hotfix0_GetNpcArmyData;
        private static __XLua_Gen_Delegate678 __Hotfix0_GetOccupationMapData;
        private static __XLua_Gen_Delegate679 __Hotfix0_GetOnHookData;
        private static __XLua_Gen_Delegate680 __Hotfix0_GetOnlineReData;
        private static __XLua_Gen_Delegate681 __Hotfix0_GetPassiveSkillsData;
        private static __XLua_Gen_Delegate682 __Hotfix0_GetPassProgramData;
        private static __XLua_Gen_Delegate683 __Hotfix0_GetPayData;
        private static __XLua_Gen_Delegate684 __Hotfix0_GetPayActivityData;
        private static __XLua_Gen_Delegate685 __Hotfix0_GetPayGearData;
        private static __XLua_Gen_Delegate686 __Hotfix0_GetPayMonthData;
        private static __XLua_Gen_Delegate687 __Hotfix0_GetPaySpeActivityData;
        private static __XLua_Gen_Delegate688 __Hotfix0_GetPaySummaryData;
        private static __XLua_Gen_Delegate689 __Hotfix0_GetPayVideoData;
        private static __XLua_Gen_Delegate690 __Hotfix0_GetPlayerLockData;
        private static __XLua_Gen_Delegate691 __Hotfix0_GetPopUpData;
        private static __XLua_Gen_Delegate692 __Hotfix0_GetPrayData;
        private static __XLua_Gen_Delegate693 __Hotfix0_GetPromotionsData;
        private static __XLua_Gen_Delegate694 __Hotfix0_GetRebirthData;
        private static __XLua_Gen_Delegate695 __Hotfix0_GetRechargePassData;
        private static __XLua_Gen_Delegate696 __Hotfix0_GetResonanceData;
        private static __XLua_Gen_Delegate697 __Hotfix0_GetResourceRoomData;
        private static __XLua_Gen_Delegate698 __Hotfix0_GetResourceTypeData;
        private static __XLua_Gen_Delegate699 __Hotfix0_GetRulesData;
        /// <summary>
        /// Three separate server configuration fields follow, one per getter. Each getter reads its
        /// own table, so choosing the wrong getter silently reads different rows.
        /// </summary>
        private static __XLua_Gen_Delegate700 __Hotfix0_GetServerConfigFormalData;
        private static __XLua_Gen_Delegate701 __Hotfix0_GetServerConfigIntranetTestData;
        private static __XLua_Gen_Delegate702 __Hotfix0_GetServerConfigTestData;
        private static __XLua_Gen_Delegate703 __Hotfix0_GetSevenDayConfigData;
        private static __XLua_Gen_Delegate704 __Hotfix0_GetShopData;
        private static __XLua_Gen_Delegate705 __Hotfix0_GetShopConfigData;
        private static __XLua_Gen_Delegate706 __Hotfix0_GetSimpleAwardData;
        private static __XLua_Gen_Delegate707 __Hotfix0_GetSimple_abyssData;
        private static __XLua_Gen_Delegate708 __Hotfix0_GetSkillData;
        private static __XLua_Gen_Delegate709 __Hotfix0_GetSkillBufferData;
        private static __XLua_Gen_Delegate710 __Hotfix0_GetSkillBuffFactoryData;
        private static __XLua_Gen_Delegate711 __Hotfix0_GetSkillClipData;
        private static __XLua_Gen_Delegate712 __Hotfix0_GetSkillEffectData;
        private static __XLua_Gen_Delegate713 __Hotfix0_GetSkillEffectHarmPropData;
        private static __XLua_Gen_Delegate714 __Hotfix0_GetSkillStrengthenData;
        private static __XLua_Gen_Delegate715 __Hotfix0_GetSkillSubData;
        private static __XLua_Gen_Delegate716 __Hotfix0_GetSkillTargetData;
        private static __XLua_Gen_Delegate717 __Hotfix0_GetSkillTriggerData;
        private static __XLua_Gen_Delegate718 __Hotfix0_GetSkillTriggerConData;
        private static __XLua_Gen_Delegate719 __Hotfix0_GetSmallGameData;
        private static __XLua_Gen_Delegate720 __Hotfix0_GetSmallGameEXData;
        private static __XLua_Gen_Delegate721 __Hotfix0_GetSmallGameEXsData;
        private static __XLua_Gen_Delegate722 __Hotfix0_GetSmallGameVSpData;
        private static __XLua_Gen_Delegate723 __Hotfix0_GetSundryData;
        private static __XLua_Gen_Delegate724 __Hotfix0_GetTasksTypeData;
        private static __XLua_Gen_Delegate725 __Hotfix0_GetTDTasksData;
        private static __XLua_Gen_Delegate726 __Hotfix0_GetTechnologyData;
        private static __XLua_Gen_Delegate727 __Hotfix0_GetThroughRewardData;
        private static __XLua_Gen_Delegate728 __Hotfix0_GetWingsData;
        private static __XLua_Gen_Delegate729 __Hotfix0_GetWingsSkillData;
        private static __XLua_Gen_Delegate730 __Hotfix0_GetWingsTalentData;
        private static __XLua_Gen_Delegate731 __Hotfix0_GetWorldMapData;
        private static __XLua_Gen_Delegate732 __Hotfix0_GetWorldMapasData;
        private static __XLua_Gen_Delegate733 __Hotfix0_GetWorShipData;
        /// <summary>
        /// From here on the fields cover tables whose names use both XQ and Xq prefixes. The
        /// getters pass each spelling exactly as written.
        /// </summary>
        private static __XLua_Gen_Delegate734 __Hotfix0_GetXQAttrData;
        private static __XLua_Gen_Delegate735 __Hotfix0_GetXqawakeData;
        private static __XLua_Gen_Delegate736 __Hotfix0_GetXQBlacksmithData;
        private static __XLua_Gen_Delegate737 __Hotfix0_GetXQBlacksmithAscensionData;
        private static __XLua_Gen_Delegate738 __Hotfix0_GetXQBlacksmithEquipData;
        private static __XLua_Gen_Delegate739 __Hotfix0_GetXQEqmatchingData;
        private static __XLua_Gen_Delegate740 __Hotfix0_GetXQEquipData;
        private static __XLua_Gen_Delegate741 __Hotfix0_GetXqEquipIntensifyData;
        private static __XLua_Gen_Delegate742 __Hotfix0_GetXQEquipProbabilityData;
        private static __XLua_Gen_Delegate743 __Hotfix0_GetXQEquipQualityTinctData;
        private static __XLua_Gen_Delegate744 __Hotfix0_GetXQEquipSuitData;
        private static __XLua_Gen_Delegate745 __Hotfix0_GetXqHeroconvertData;
        private static __XLua_Gen_Delegate746 __Hotfix0_GetXqHeroExpData;
        private static __XLua_Gen_Delegate747 __Hotfix0_GetXqHeroGoldData;
        private static __XLua_Gen_Delegate748 __Hotfix0_GetXqHeroIntimacyData;
        private static __XLua_Gen_Delegate749 __Hotfix0_GetXqHeroPanelPowerData;
        private static __XLua_Gen_Delegate750 __Hotfix0_GetXqHeropropertyData;
        private static __XLua_Gen_Delegate751 __Hotfix0_GetXqHeroRoleData;
        private static __XLua_Gen_Delegate752 __Hotfix0_GetXqHeroStampData;
        private static __XLua_Gen_Delegate753 __Hotfix0_GetXqHeroStampcolorData;
        private static __XLua_Gen_Delegate754 __Hotfix0_GetXqHeroTalentMapData;
        private static __XLua_Gen_Delegate755 __Hotfix0_GetXqHeroUpStarData;
        private static __XLua_Gen_Delegate756 __Hotfix0_GetXQHolyData;
        private static __XLua_Gen_Delegate757 __Hotfix0_GetXQHolyIntensifyData;
        private static __XLua_Gen_Delegate758 __Hotfix0_GetXQItemData;
        private static __XLua_Gen_Delegate759 __Hotfix0_GetXqMonsterMoreData;
        private static __XLua_Gen_Delegate760 __Hotfix0_GetXqMonsterTeamData;
        private static __XLua_Gen_Delegate761 __Hotfix0_GetXqSkillData;
        private static __XLua_Gen_Delegate762 __Hotfix0_GetXqSkillBufferData;
        private static __XLua_Gen_Delegate763 __Hotfix0_GetXqSkillBuffFactoryData;
        private static __XLua_Gen_Delegate764 __Hotfix0_GetXqSkillClipData;
        private static __XLua_Gen_Delegate765 __Hotfix0_GetXqSkillConsumeData;
        private static __XLua_Gen_Delegate766 __Hotfix0_GetXqSkillEffectData;
        private static __XLua_Gen_Delegate767 __Hotfix0_GetXqSkillEffectHarmPropData;
        private static __XLua_Gen_Delegate768 __Hotfix0_GetXqSkillStrengthenData;
        private static __XLua_Gen_Delegate769 __Hotfix0_GetXqSkillTargetData;
        private static __XLua_Gen_Delegate770 __Hotfix0_GetXqSkillTriggerData;
        private static __XLua_Gen_Delegate771 __Hotfix0_GetXqSkillTriggerConData;
        private static __XLua_Gen_Delegate772 __Hotfix0_GetXqTalentData;
        private static __XLua_Gen_Delegate773 __Hotfix0_GetXqwakeupData;
        /// <summary>
        /// Replacement for the constructor body. It receives the instance being built, and the
        /// constructor has no other work to skip.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        /// <summary>
        /// Shared store for every table. Because it is static readonly, the reference is fixed once
        /// the class loads, so Init fills this same object and every getter reads from it. It is
        /// public, so other code can also call it directly, bypassing every hotfix check in this
        /// class.
        /// </summary>
        public static readonly com.fentavan.config.JsonConfig JsonConfig = new com.fentavan.config.JsonConfig();

        /// <summary>
        /// Prepares all tables: it registers every bean type under its table name, then loads the
        /// JSON found at path into JsonConfig.
        /// </summary>
        public static void Init(string path)
        {

            // A set hotfix replaces the whole method. None of the registrations below run and
            // LoadJson is not called, so any loading on that path is left to the delegate.
            if (__Hotfix0_Init != null)
            {
                __Hotfix0_Init(path);
                return;
            }
            // Each line pairs a bean type with the exact table name its typed getter later passes
            // to GetData. There are 198 pairs, one per typed getter. Adding a table means adding a
            // line here and a getter that uses the identical name.
            JsonConfig.RegisterType<AchievementMapBean>("AchievementMap");
            JsonConfig.RegisterType<ActiverewardBean>("Activereward");
            JsonConfig.RegisterType<AdvTokenBean>("AdvToken");
            JsonConfig.RegisterType<AinameBean>("Ainame");
            JsonConfig.RegisterType<AncientRuinsBean>("AncientRuins");
            JsonConfig.RegisterType<AncientRuinsZJBean>("AncientRuinsZJ");
            JsonConfig.RegisterType<AppraisalBean>("Appraisal");
            JsonConfig.RegisterType<AServerOpenBean>("AServerOpen");
            JsonConfig.RegisterType<ASundryBean>("ASundry");
            JsonConfig.RegisterType<AttrBean>("Attr");
            JsonConfig.RegisterType<AuctionBean>("Auction");
            JsonConfig.RegisterType<AutoManageBean>("AutoManage");
            JsonConfig.RegisterType<BattleBean>("Battle");
            JsonConfig.RegisterType<BroadCastBean>("BroadCast");
            JsonConfig.RegisterType<BuffBean>("Buff");
            JsonConfig.RegisterType<CampBean>("Camp");
            JsonConfig.RegisterType<CampBonusBean>("CampBonus");
            JsonConfig.RegisterType<CampTrialBean>("CampTrial");
            JsonConfig.RegisterType<CampTrialOpenBean>("CampTrialOpen");
            JsonConfig.RegisterType<ChallengeMapBean>("ChallengeMap");
            JsonConfig.RegisterType<ChangePlacesBean>("ChangePlaces");
            JsonConfig.RegisterType<ChapterListFFHBean>("ChapterListFFH");
            JsonConfig.RegisterType<CombatvalueBean>("Combatvalue");
            JsonConfig.RegisterType<CombatvalueEquipBean>("CombatvalueEquip");
            JsonConfig.RegisterType<CombatvalueHeroBean>("CombatvalueHero");
            JsonConfig.RegisterType<DailyTasksBean>("DailyTasks");
            JsonConfig.RegisterType<DailyTasksrewardBean>("DailyTasksreward");
            JsonConfig.RegisterType<DareAwardBean>("DareAward");
            // This name is Dare_abyss, with an underscore. GetDare_abyssData uses the same
            // spelling, and the two must stay identical.
            JsonConfig.RegisterType<Dare_abyssBean>("Dare_abyss");
            JsonConfig.RegisterType<DiaLogueBean>("DiaLogue");
            JsonConfig.RegisterType<EqmatchingBean>("Eqmatching");
            JsonConfig.RegisterType<EquipBean>("Equip");
            JsonConfig.RegisterType<EquipBaptizeBean>("EquipBaptize");
            JsonConfig.RegisterType<EquipIntensifyBean>("EquipIntensify");
            JsonConfig.RegisterType<EquipProbabilityBean>("EquipProbability");
            JsonConfig.RegisterType<EquipQualityBean>("EquipQuality");
            JsonConfig.RegisterType<EquipQualityTinctBean>("EquipQualityTinct");
            JsonConfig.RegisterType<EquipQualityUpBean>("EquipQualityUp");
            JsonConfig.RegisterType<EquipSellBean>("EquipSell");
            JsonConfig.RegisterType<EquipSuitBean>("EquipSuit");
            JsonConfig.RegisterType<EscortBean>("Escort");
            JsonConfig.RegisterType<EscortEnemyBean>("EscortEnemy");
            JsonConfig.RegisterType<EscortQualityBean>("EscortQuality");
            JsonConfig.RegisterType<EscortRandeventBean>("EscortRandevent");
            JsonConfig.RegisterType<EscortRewardBean>("EscortReward");
            JsonConfig.RegisterType<EscortRouteBean>("EscortRoute");
            JsonConfig.RegisterType<EscortTaskBean>("EscortTask");
            JsonConfig.RegisterType<ExpeditionBean>("Expedition");
            JsonConfig.RegisterType<ExpeditionArrbonusBean>("ExpeditionArrbonus");
            JsonConfig.RegisterType<ExpeditionElementBean>("ExpeditionElement");
            JsonConfig.RegisterType<ExpeditionElementnumBean>("ExpeditionElementnum");
            JsonConfig.RegisterType<ExpeditionEnemyBean>("ExpeditionEnemy");
            JsonConfig.RegisterType<ExpeditionLevelBean>("ExpeditionLevel");
            JsonConfig.RegisterType<ExpeditionMapBean>("ExpeditionMap");
            JsonConfig.RegisterType<ExpeditionShopBean>("ExpeditionShop");
            JsonConfig.RegisterType<ExpeditionSkillBean>("ExpeditionSkill");
            JsonConfig.RegisterType<FailedGuidanceBean>("FailedGuidance");
            JsonConfig.RegisterType<FirstgameBean>("Firstgame");
            JsonConfig.RegisterType<FirstPayBean>("FirstPay");
            JsonConfig.RegisterType<FixedEquipBean>("FixedEquip");
            JsonConfig.RegisterType<FormationBean>("Formation");
            JsonConfig.RegisterType<FunctionGuidBean>("FunctionGuid");
            JsonConfig.RegisterType<FunctionopenBean>("Functionopen");
            JsonConfig.RegisterType<GameObjectBean>("GameObject");
            JsonConfig.RegisterType<GoldFightBean>("GoldFight");
            JsonConfig.RegisterType<GoldJurisdictionBean>("GoldJurisdiction");
            JsonConfig.RegisterType<GoldRankBean>("GoldRank");
            JsonConfig.RegisterType<GuideOpenConfigBean>("GuideOpenConfig");
            JsonConfig.RegisterType<HeroBean>("Hero");
            JsonConfig.RegisterType<HeroGrowUpBean>("HeroGrowUp");
            JsonConfig.RegisterType<HeroJobGrowBean>("HeroJobGrow");
            JsonConfig.RegisterType<HeroLvBean>("HeroLv");
            JsonConfig.RegisterType<HeroPurifiAddBean>("HeroPurifiAdd");
            JsonConfig.RegisterType<HeroQualityAddBean>("HeroQualityAdd");
            JsonConfig.RegisterType<HeroRelationBean>("HeroRelation");
            JsonConfig.RegisterType<HeroRoleBean>("HeroRole");
            JsonConfig.RegisterType<HeroskillLevelBean>("HeroskillLevel");
            JsonConfig.RegisterType<HeroTalentBean>("HeroTalent");
            JsonConfig.RegisterType<IntimacylvBean>("Intimacylv");
            JsonConfig.RegisterType<IntimacySkillBean>("IntimacySkill");
            JsonConfig.RegisterType<ItemBean>("Item");
            JsonConfig.RegisterType<ItemBoxBean>("ItemBox");
            JsonConfig.RegisterType<JDramaBean>("JDrama");
            JsonConfig.RegisterType<JjcaiBean>("Jjcai");
            JsonConfig.RegisterType<JjclevelBean>("Jjclevel");
            JsonConfig.RegisterType<JjcrankBean>("Jjcrank");
            JsonConfig.RegisterType<JjcsundryBean>("Jjcsundry");
            JsonConfig.RegisterType<LeadingLvBean>("LeadingLv");
            JsonConfig.RegisterType<LevelsFFHBean>("LevelsFFH");
            JsonConfig.RegisterType<MailBean>("Mail");
            // Main0Tasks and MianTasks, a few lines below, are two distinct names with distinct
            // bean types. They are registered separately and read by separate getters.
            JsonConfig.RegisterType<Main0TasksBean>("Main0Tasks");
            JsonConfig.RegisterType<MainInterfaceBean>("MainInterface");
            JsonConfig.RegisterType<MianTasksBean>("MianTasks");
            JsonConfig.RegisterType<MonsterSiegeBean>("MonsterSiege");
            JsonConfig.RegisterType<MonsterSiegeAddupBean>("MonsterSiegeAddup");
            JsonConfig.RegisterType<MonsterSiegeBossBean>("MonsterSiegeBoss");
            JsonConfig.RegisterType<MonsterSiegeSingleBean>("MonsterSiegeSingle");
            JsonConfig.RegisterType<NewGuideIDBean>("NewGuideID");
            JsonConfig.RegisterType<NewGuideStoryBean>("NewGuideStory");
            JsonConfig.RegisterType<NobilityBean>("Nobility");
            JsonConfig.RegisterType<NobilitytextBean>("Nobilitytext");
            JsonConfig.RegisterType<NpcArmyBean>("NpcArmy");
            JsonConfig.RegisterType<OccupationMapBean>("OccupationMap");
            JsonConfig.RegisterType<OnHookBean>("OnHook");
            JsonConfig.RegisterType<OnlineReBean>("OnlineRe");
            JsonConfig.RegisterType<PassiveSkillsBean>("PassiveSkills");
            JsonConfig.RegisterType<PassProgramBean>("PassProgram");
            JsonConfig.RegisterType<PayBean>("Pay");
            JsonConfig.RegisterType<PayActivityBean>("PayActivity");
            JsonConfig.RegisterType<PayGearBean>("PayGear");
            JsonConfig.RegisterType<PayMonthBean>("PayMonth");
            JsonConfig.RegisterType<PaySpeActivityBean>("PaySpeActivity");
            JsonConfig.RegisterType<PaySummaryBean>("PaySummary");
            JsonConfig.RegisterType<PayVideoBean>("PayVideo");
            JsonConfig.RegisterType<PlayerLockBean>("PlayerLock");
            JsonConfig.RegisterType<PopUpBean>("PopUp");
            JsonConfig.RegisterType<PrayBean>("Pray");
            JsonConfig.RegisterType<PromotionsBean>("Promotions");
            JsonConfig.RegisterType<RebirthBean>("Rebirth");
            JsonConfig.RegisterType<RechargePassBean>("RechargePass");
            JsonConfig.RegisterType<ResonanceBean>("Resonance");
            JsonConfig.RegisterType<ResourceRoomBean>("ResourceRoom");
            JsonConfig.RegisterType<ResourceTypeBean>("ResourceType");
            JsonConfig.RegisterType<RulesBean>("Rules");
            // The three ServerConfig names register three bean types, one per table. Each name is
            // read only by its matching getter.
            JsonConfig.RegisterType<ServerConfigFormalBean>("ServerConfigFormal");
            JsonConfig.RegisterType<ServerConfigIntranetTestBean>("ServerConfigIntranetTest");
            JsonConfig.RegisterType<ServerConfigTestBean>("ServerConfigTest");
            JsonConfig.RegisterType<SevenDayConfigBean>("SevenDayConfig");
            JsonConfig.RegisterType<ShopBean>("Shop");
            JsonConfig.RegisterType<ShopConfigBean>("ShopConfig");
            JsonConfig.RegisterType<SimpleAwardBean>("SimpleAward");
            // Simple_abyss keeps an underscore, like Dare_abyss above. GetSimple_abyssData passes
            // exactly this spelling.
            JsonConfig.RegisterType<Simple_abyssBean>("Simple_abyss");
            JsonConfig.RegisterType<SkillBean>("Skill");
            JsonConfig.RegisterType<SkillBufferBean>("SkillBuffer");
            JsonConfig.RegisterType<SkillBuffFactoryBean>("SkillBuffFactory");
            JsonConfig.RegisterType<SkillClipBean>("SkillClip");
            JsonConfig.RegisterType<SkillEffectBean>("SkillEffect");
            JsonConfig.RegisterType<SkillEffectHarmPropBean>("SkillEffectHarmProp");
            JsonConfig.RegisterType<SkillStrengthenBean>("SkillStrengthen");
            JsonConfig.RegisterType<SkillSubBean>("SkillSub");
            JsonConfig.RegisterType<SkillTargetBean>("SkillTarget");
            JsonConfig.RegisterType<SkillTriggerBean>("SkillTrigger");
            JsonConfig.RegisterType<SkillTriggerConBean>("SkillTriggerCon");
            JsonConfig.RegisterType<SmallGameBean>("SmallGame");
            JsonConfig.RegisterType<SmallGameEXBean>("SmallGameEX");
            JsonConfig.RegisterType<SmallGameEXsBean>("SmallGameEXs");
            JsonConfig.RegisterType<SmallGameVSpBean>("SmallGameVSp");
            JsonConfig.RegisterType<SundryBean>("Sundry");
            JsonConfig.RegisterType<TasksTypeBean>("TasksType");
            JsonConfig.RegisterType<TDTasksBean>("TDTasks");
            JsonConfig.RegisterType<TechnologyBean>("Technology");
            JsonConfig.RegisterType<ThroughRewardBean>("ThroughReward");
            JsonConfig.RegisterType<WingsBean>("Wings");
            JsonConfig.RegisterType<WingsSkillBean>("WingsSkill");
            JsonConfig.RegisterType<WingsTalentBean>("WingsTalent");
            JsonConfig.RegisterType<WorldMapBean>("WorldMap");
            JsonConfig.RegisterType<WorldMapasBean>("WorldMapas");
            JsonConfig.RegisterType<WorShipBean>("WorShip");
            // Names in this stretch mix the XQ and Xq prefixes, for example XQAttr, Xqawake and
            // XqEquipIntensify. A new entry or getter must copy the exact spelling used here
            // rather than normalise it.
            JsonConfig.RegisterType<XQAttrBean>("XQAttr");
            JsonConfig.RegisterType<XqawakeBean>("Xqawake");
            JsonConfig.RegisterType<XQBlacksmithBean>("XQBlacksmith");
            JsonConfig.RegisterType<XQBlacksmithAscensionBean>("XQBlacksmithAscension");
            JsonConfig.RegisterType<XQBlacksmithEquipBean>("XQBlacksmithEquip");
            JsonConfig.RegisterType<XQEqmatchingBean>("XQEqmatching");
            JsonConfig.RegisterType<XQEquipBean>("XQEquip");
            JsonConfig.RegisterType<XqEquipIntensifyBean>("XqEquipIntensify");
            JsonConfig.RegisterType<XQEquipProbabilityBean>("XQEquipProbability");
            JsonConfig.RegisterType<XQEquipQualityTinctBean>("XQEquipQualityTinct");
            JsonConfig.RegisterType<XQEquipSuitBean>("XQEquipSuit");
            JsonConfig.RegisterType<XqHeroconvertBean>("XqHeroconvert");
            JsonConfig.RegisterType<XqHeroExpBean>("XqHeroExp");
            JsonConfig.RegisterType<XqHeroGoldBean>("XqHeroGold");
            JsonConfig.RegisterType<XqHeroIntimacyBean>("XqHeroIntimacy");
            JsonConfig.RegisterType<XqHeroPanelPowerBean>("XqHeroPanelPower");
            JsonConfig.RegisterType<XqHeropropertyBean>("XqHeroproperty");
            JsonConfig.RegisterType<XqHeroRoleBean>("XqHeroRole");
            JsonConfig.RegisterType<XqHeroStampBean>("XqHeroStamp");
            JsonConfig.RegisterType<XqHeroStampcolorBean>("XqHeroStampcolor");
            JsonConfig.RegisterType<XqHeroTalentMapBean>("XqHeroTalentMap");
            JsonConfig.RegisterType<XqHeroUpStarBean>("XqHeroUpStar");
            JsonConfig.RegisterType<XQHolyBean>("XQHoly");
            JsonConfig.RegisterType<XQHolyIntensifyBean>("XQHolyIntensify");
            JsonConfig.RegisterType<XQItemBean>("XQItem");
            JsonConfig.RegisterType<XqMonsterMoreBean>("XqMonsterMore");
            JsonConfig.RegisterType<XqMonsterTeamBean>("XqMonsterTeam");
            JsonConfig.RegisterType<XqSkillBean>("XqSkill");
            JsonConfig.RegisterType<XqSkillBufferBean>("XqSkillBuffer");
            JsonConfig.RegisterType<XqSkillBuffFactoryBean>("XqSkillBuffFactory");
            JsonConfig.RegisterType<XqSkillClipBean>("XqSkillClip");
            JsonConfig.RegisterType<XqSkillConsumeBean>("XqSkillConsume");
            JsonConfig.RegisterType<XqSkillEffectBean>("XqSkillEffect");
            JsonConfig.RegisterType<XqSkillEffectHarmPropBean>("XqSkillEffectHarmProp");
            JsonConfig.RegisterType<XqSkillStrengthenBean>("XqSkillStrengthen");
            JsonConfig.RegisterType<XqSkillTargetBean>("XqSkillTarget");
            JsonConfig.RegisterType<XqSkillTriggerBean>("XqSkillTrigger");
            JsonConfig.RegisterType<XqSkillTriggerConBean>("XqSkillTriggerCon");
            JsonConfig.RegisterType<XqTalentBean>("XqTalent");
            JsonConfig.RegisterType<XqwakeupBean>("Xqwakeup");

            // Loading comes last, after all 198 RegisterType calls have been made on the same
            // JsonConfig. The path is passed through unchanged, and this method does no checks on
            // it.
            JsonConfig.LoadJson(path);
        }

        /// <summary>
        /// Returns a whole table as a dictionary keyed by int row id, for callers that need to walk
        /// every row. It has no hotfix check and no constraint on T. The caller supplies both the
        /// name and the type, so nothing here ties T to the type registered for that name in Init.
        /// </summary>
        public static Dictionary<int, T> GetTable<T>(string table) 
        {
            return JsonConfig.GetTable<T>(table);
        }

        /// <summary>
        /// Generic single-row lookup for any table name. Unlike the typed getters it has no hotfix
        /// delegate, so a Lua patch on a typed getter does not affect calls made through here. T is
        /// limited to reference types by the class constraint.
        /// </summary>
        public static T getData<T>(string table,int id) where T:class
        {
            return JsonConfig.GetData<T>(table, id);
        }

        /// <summary>
        /// Typed getter for the AchievementMap table. Every typed getter below follows this same
        /// shape: check one delegate, otherwise read one fixed table name by id.
        /// </summary>
        public static AchievementMapBean GetAchievementMapData(int id)
        {

            // When a hotfix delegate is set, its result is returned as is and JsonConfig is not
            // read. So a patched getter can answer even before Init has loaded anything.
            if (__Hotfix0_GetAchievementMapData != null)
            {
                return __Hotfix0_GetAchievementMapData(id);
            }
            // The table name here must match the name registered with AchievementMapBean in Init.
            // The id is handed to GetData unchanged, with no range check in this method.
            return JsonConfig.GetData<AchievementMapBean>("AchievementMap", id);
        }
        /// <summary>
        /// Reads row id from the Activereward table as an ActiverewardBean. A set
        /// __Hotfix0_GetActiverewardData answers instead and the table is not read.
        /// </summary>
        public static ActiverewardBean GetActiverewardData(int id)
        {

            if (__Hotfix0_GetActiverewardData != null)
            {
                return __Hotfix0_GetActiverewardData(id);
            }
            return JsonConfig.GetData<ActiverewardBean>("Activereward", id);
        }
        /// <summary>
        /// Fetches row id of AdvToken through JsonConfig, unless __Hotfix0_GetAdvTokenData holds a
        /// delegate, in which case that delegate's result is returned.
        /// </summary>
        public static AdvTokenBean GetAdvTokenData(int id)
        {

            if (__Hotfix0_GetAdvTokenData != null)
            {
                return __Hotfix0_GetAdvTokenData(id);
            }
            return JsonConfig.GetData<AdvTokenBean>("AdvToken", id);
        }
        /// <summary>
        /// Row lookup on Ainame keyed by id, typed as AinameBean. The hotfix field for this getter
        /// is checked first.
        /// </summary>
        public static AinameBean GetAinameData(int id)
        {

            if (__Hotfix0_GetAinameData != null)
            {
                return __Hotfix0_GetAinameData(id);
            }
            return JsonConfig.GetData<AinameBean>("Ainame", id);
        }
        /// <summary>
        /// Returns the AncientRuins row for id. AncientRuinsZJ, next, is a separate table with its
        /// own bean type and its own delegate.
        /// </summary>
        public static AncientRuinsBean GetAncientRuinsData(int id)
        {

            if (__Hotfix0_GetAncientRuinsData != null)
            {
                return __Hotfix0_GetAncientRuinsData(id);
            }
            return JsonConfig.GetData<AncientRuinsBean>("AncientRuins", id);
        }
        /// <summary>
        /// Reads the AncientRuinsZJ table, not AncientRuins. The name passed must keep the ZJ
        /// suffix exactly as registered in Init.
        /// </summary>
        public static AncientRuinsZJBean GetAncientRuinsZJData(int id)
        {

            if (__Hotfix0_GetAncientRuinsZJData != null)
            {
                return __Hotfix0_GetAncientRuinsZJData(id);
            }
            return JsonConfig.GetData<AncientRuinsZJBean>("AncientRuinsZJ", id);
        }
        /// <summary>
        /// Looks up id in the Appraisal table. When __Hotfix0_GetAppraisalData is non-null, the
        /// delegate's return value replaces the lookup.
        /// </summary>
        public static AppraisalBean GetAppraisalData(int id)
        {

            if (__Hotfix0_GetAppraisalData != null)
            {
                return __Hotfix0_GetAppraisalData(id);
            }
            return JsonConfig.GetData<AppraisalBean>("Appraisal", id);
        }
        /// <summary>
        /// Fetches an AServerOpenBean by id from the AServerOpen table. The leading capital A is
        /// part of the registered name.
        /// </summary>
        public static AServerOpenBean GetAServerOpenData(int id)
        {

            if (__Hotfix0_GetAServerOpenData != null)
            {
                return __Hotfix0_GetAServerOpenData(id);
            }
            return JsonConfig.GetData<AServerOpenBean>("AServerOpen", id);
        }
        /// <summary>
        /// Reads id from ASundry, which is distinct from the Sundry table read by GetSundryData
        /// further down.
        /// </summary>
        public static ASundryBean GetASundryData(int id)
        {

            if (__Hotfix0_GetASundryData != null)
            {
                return __Hotfix0_GetASundryData(id);
            }
            return JsonConfig.GetData<ASundryBean>("ASundry", id);
        }
        /// <summary>
        /// Returns the AttrBean row for id. The XQ-prefixed attribute table has its own getter,
        /// GetXQAttrData.
        /// </summary>
        public static AttrBean GetAttrData(int id)
        {

            if (__Hotfix0_GetAttrData != null)
            {
                return __Hotfix0_GetAttrData(id);
            }
            return JsonConfig.GetData<AttrBean>("Attr", id);
        }
        /// <summary>
        /// Auction table lookup by id. The hotfix delegate, if present, takes over completely.
        /// </summary>
        public static AuctionBean GetAuctionData(int id)
        {

            if (__Hotfix0_GetAuctionData != null)
            {
                return __Hotfix0_GetAuctionData(id);
            }
            return JsonConfig.GetData<AuctionBean>("Auction", id);
        }
        /// <summary>
        /// Reads the AutoManage row for id through the shared JsonConfig instance, after the usual
        /// hotfix check.
        /// </summary>
        public static AutoManageBean GetAutoManageData(int id)
        {

            if (__Hotfix0_GetAutoManageData != null)
            {
                return __Hotfix0_GetAutoManageData(id);
            }
            return JsonConfig.GetData<AutoManageBean>("AutoManage", id);
        }
        /// <summary>
        /// Returns BattleBean data for id from the Battle table, unless a patched delegate supplies
        /// it.
        /// </summary>
        public static BattleBean GetBattleData(int id)
        {

            if (__Hotfix0_GetBattleData != null)
            {
                return __Hotfix0_GetBattleData(id);
            }
            return JsonConfig.GetData<BattleBean>("Battle", id);
        }
        /// <summary>
        /// Looks up id in BroadCast, spelled with a capital C to match its registration.
        /// </summary>
        public static BroadCastBean GetBroadCastData(int id)
        {

            if (__Hotfix0_GetBroadCastData != null)
            {
                return __Hotfix0_GetBroadCastData(id);
            }
            return JsonConfig.GetData<BroadCastBean>("BroadCast", id);
        }
        /// <summary>
        /// Reads a BuffBean row by id. The skill buffer and buff factory tables further down are
        /// separate tables with their own getters.
        /// </summary>
        public static BuffBean GetBuffData(int id)
        {

            if (__Hotfix0_GetBuffData != null)
            {
                return __Hotfix0_GetBuffData(id);
            }
            return JsonConfig.GetData<BuffBean>("Buff", id);
        }
        /// <summary>
        /// Camp table lookup. CampBonus, CampTrial and CampTrialOpen below are distinct tables,
        /// each with its own name and delegate.
        /// </summary>
        public static CampBean GetCampData(int id)
        {

            if (__Hotfix0_GetCampData != null)
            {
                return __Hotfix0_GetCampData(id);
            }
            return JsonConfig.GetData<CampBean>("Camp", id);
        }
        /// <summary>
        /// Fetches the CampBonus row for id, after checking __Hotfix0_GetCampBonusData.
        /// </summary>
        public static CampBonusBean GetCampBonusData(int id)
        {

            if (__Hotfix0_GetCampBonusData != null)
            {
                return __Hotfix0_GetCampBonusData(id);
            }
            return JsonConfig.GetData<CampBonusBean>("CampBonus", id);
        }
        /// <summary>
        /// Returns the CampTrial row for id. The open-state rows live in CampTrialOpen, read by the
        /// next getter.
        /// </summary>
        public static CampTrialBean GetCampTrialData(int id)
        {

            if (__Hotfix0_GetCampTrialData != null)
            {
                return __Hotfix0_GetCampTrialData(id);
            }
            return JsonConfig.GetData<CampTrialBean>("CampTrial", id);
        }
        /// <summary>
        /// Reads CampTrialOpen by id as a CampTrialOpenBean, with the usual hotfix check first.
        /// </summary>
        public static CampTrialOpenBean GetCampTrialOpenData(int id)
        {

            if (__Hotfix0_GetCampTrialOpenData != null)
            {
                return __Hotfix0_GetCampTrialOpenData(id);
            }
            return JsonConfig.GetData<CampTrialOpenBean>("CampTrialOpen", id);
        }
        /// <summary>
        /// Looks up id in ChallengeMap. A non-null delegate answers instead of JsonConfig.
        /// </summary>
        public static ChallengeMapBean GetChallengeMapData(int id)
        {

            if (__Hotfix0_GetChallengeMapData != null)
            {
                return __Hotfix0_GetChallengeMapData(id);
            }
            return JsonConfig.GetData<ChallengeMapBean>("ChallengeMap", id);
        }
        /// <summary>
        /// Returns the ChangePlaces row for id through JsonConfig.GetData.
        /// </summary>
        public static ChangePlacesBean GetChangePlacesData(int id)
        {

            if (__Hotfix0_GetChangePlacesData != null)
            {
                return __Hotfix0_GetChangePlacesData(id);
            }
            return JsonConfig.GetData<ChangePlacesBean>("ChangePlaces", id);
        }
        /// <summary>
        /// Reads ChapterListFFH by id. The FFH suffix is part of the registered name, and LevelsFFH
        /// is a separate table.
        /// </summary>
        public static ChapterListFFHBean GetChapterListFFHData(int id)
        {

            if (__Hotfix0_GetChapterListFFHData != null)
            {
                return __Hotfix0_GetChapterListFFHData(id);
            }
            return JsonConfig.GetData<ChapterListFFHBean>("ChapterListFFH", id);
        }
        /// <summary>
        /// Combatvalue lookup. The Equip and Hero variants that follow are separate tables with
        /// their own beans.
        /// </summary>
        public static CombatvalueBean GetCombatvalueData(int id)
        {

            if (__Hotfix0_GetCombatvalueData != null)
            {
                return __Hotfix0_GetCombatvalueData(id);
            }
            return JsonConfig.GetData<CombatvalueBean>("Combatvalue", id);
        }
        /// <summary>
        /// Fetches CombatvalueEquip by id, distinct from Combatvalue and CombatvalueHero.
        /// </summary>
        public static CombatvalueEquipBean GetCombatvalueEquipData(int id)
        {

            if (__Hotfix0_GetCombatvalueEquipData != null)
            {
                return __Hotfix0_GetCombatvalueEquipData(id);
            }
            return JsonConfig.GetData<CombatvalueEquipBean>("CombatvalueEquip", id);
        }
        /// <summary>
        /// Returns the CombatvalueHero row for id, after the hotfix check.
        /// </summary>
        public static CombatvalueHeroBean GetCombatvalueHeroData(int id)
        {

            if (__Hotfix0_GetCombatvalueHeroData != null)
            {
                return __Hotfix0_GetCombatvalueHeroData(id);
            }
            return JsonConfig.GetData<CombatvalueHeroBean>("CombatvalueHero", id);
        }
        /// <summary>
        /// Reads DailyTasks by id. Reward rows are in DailyTasksreward, a separate table.
        /// </summary>
        public static DailyTasksBean GetDailyTasksData(int id)
        {

            if (__Hotfix0_GetDailyTasksData != null)
            {
                return __Hotfix0_GetDailyTasksData(id);
            }
            return JsonConfig.GetData<DailyTasksBean>("DailyTasks", id);
        }
        /// <summary>
        /// Looks up id in DailyTasksreward, whose name keeps the lowercase reward ending from
        /// registration.
        /// </summary>
        public static DailyTasksrewardBean GetDailyTasksrewardData(int id)
        {

            if (__Hotfix0_GetDailyTasksrewardData != null)
            {
                return __Hotfix0_GetDailyTasksrewardData(id);
            }
            return JsonConfig.GetData<DailyTasksrewardBean>("DailyTasksreward", id);
        }
        /// <summary>
        /// Returns the DareAward row for id, unless __Hotfix0_GetDareAwardData is set.
        /// </summary>
        public static DareAwardBean GetDareAwardData(int id)
        {

            if (__Hotfix0_GetDareAwardData != null)
            {
                return __Hotfix0_GetDareAwardData(id);
            }
            return JsonConfig.GetData<DareAwardBean>("DareAward", id);
        }
        /// <summary>
        /// Reads Dare_abyss by id. The underscore in both the bean type and the table name is kept
        /// as registered.
        /// </summary>
        public static Dare_abyssBean GetDare_abyssData(int id)
        {

            if (__Hotfix0_GetDare_abyssData != null)
            {
                return __Hotfix0_GetDare_abyssData(id);
            }
            return JsonConfig.GetData<Dare_abyssBean>("Dare_abyss", id);
        }
        /// <summary>
        /// Fetches DiaLogue by id, with the capital L exactly as registered in Init.
        /// </summary>
        public static DiaLogueBean GetDiaLogueData(int id)
        {

            if (__Hotfix0_GetDiaLogueData != null)
            {
                return __Hotfix0_GetDiaLogueData(id);
            }
            return JsonConfig.GetData<DiaLogueBean>("DiaLogue", id);
        }
        /// <summary>
        /// Eqmatching table lookup. The XQ-prefixed counterpart, XQEqmatching, is a separate table.
        /// </summary>
        public static EqmatchingBean GetEqmatchingData(int id)
        {

            if (__Hotfix0_GetEqmatchingData != null)
            {
                return __Hotfix0_GetEqmatchingData(id);
            }
            return JsonConfig.GetData<EqmatchingBean>("Eqmatching", id);
        }
        /// <summary>
        /// Returns the EquipBean row for id. XQEquip is a different table with its own getter.
        /// </summary>
        public static EquipBean GetEquipData(int id)
        {

            if (__Hotfix0_GetEquipData != null)
            {
                return __Hotfix0_GetEquipData(id);
            }
            return JsonConfig.GetData<EquipBean>("Equip", id);
        }
        /// <summary>
        /// Reads EquipBaptize by id, after checking its hotfix field.
        /// </summary>
        public static EquipBaptizeBean GetEquipBaptizeData(int id)
        {

            if (__Hotfix0_GetEquipBaptizeData != null)
            {
                return __Hotfix0_GetEquipBaptizeData(id);
            }
            return JsonConfig.GetData<EquipBaptizeBean>("EquipBaptize", id);
        }
        /// <summary>
        /// Looks up id in EquipIntensify. The Xq variant, XqEquipIntensify, uses a lowercase q and
        /// is a separate table.
        /// </summary>
        public static EquipIntensifyBean GetEquipIntensifyData(int id)
        {

            if (__Hotfix0_GetEquipIntensifyData != null)
            {
                return __Hotfix0_GetEquipIntensifyData(id);
            }
            return JsonConfig.GetData<EquipIntensifyBean>("EquipIntensify", id);
        }
        /// <summary>
        /// Fetches the EquipProbability row for id. XQEquipProbability is read by a separate
        /// getter.
        /// </summary>
        public static EquipProbabilityBean GetEquipProbabilityData(int id)
        {

            if (__Hotfix0_GetEquipProbabilityData != null)
            {
                return __Hotfix0_GetEquipProbabilityData(id);
            }
            return JsonConfig.GetData<EquipProbabilityBean>("EquipProbability", id);
        }
        /// <summary>
        /// Returns the EquipQuality row for id. EquipQualityTinct and EquipQualityUp are separate
        /// tables.
        /// </summary>
        public static EquipQualityBean GetEquipQualityData(int id)
        {

            if (__Hotfix0_GetEquipQualityData != null)
            {
                return __Hotfix0_GetEquipQualityData(id);
            }
            return JsonConfig.GetData<EquipQualityBean>("EquipQuality", id);
        }
        /// <summary>
        /// Reads EquipQualityTinct by id, distinct from XQEquipQualityTinct further down.
        /// </summary>
        public static EquipQualityTinctBean GetEquipQualityTinctData(int id)
        {

            if (__Hotfix0_GetEquipQualityTinctData != null)
            {
                return __Hotfix0_GetEquipQualityTinctData(id);
            }
            return JsonConfig.GetData<EquipQualityTinctBean>("EquipQualityTinct", id);
        }
        /// <summary>
        /// Looks up EquipQualityUp by id through the shared JsonConfig.
        /// </summary>
        public static EquipQualityUpBean GetEquipQualityUpData(int id)
        {

            if (__Hotfix0_GetEquipQualityUpData != null)
            {
                return __Hotfix0_GetEquipQualityUpData(id);
            }
            return JsonConfig.GetData<EquipQualityUpBean>("EquipQualityUp", id);
        }
        /// <summary>
        /// Returns the EquipSell row for id, or the hotfix delegate's result when one is set.
        /// </summary>
        public static EquipSellBean GetEquipSellData(int id)
        {

            if (__Hotfix0_GetEquipSellData != null)
            {
                return __Hotfix0_GetEquipSellData(id);
            }
            return JsonConfig.GetData<EquipSellBean>("EquipSell", id);
        }
        /// <summary>
        /// Reads EquipSuit by id. XQEquipSuit is its own table with its own getter.
        /// </summary>
        public static EquipSuitBean GetEquipSuitData(int id)
        {

            if (__Hotfix0_GetEquipSuitData != null)
            {
                return __Hotfix0_GetEquipSuitData(id);
            }
            return JsonConfig.GetData<EquipSuitBean>("EquipSuit", id);
        }
        /// <summary>
        /// Escort table lookup. The seven Escort-prefixed getters that follow each read their own
        /// table.
        /// </summary>
        public static EscortBean GetEscortData(int id)
        {

            if (__Hotfix0_GetEscortData != null)
            {
                return __Hotfix0_GetEscortData(id);
            }
            return JsonConfig.GetData<EscortBean>("Escort", id);
        }
        /// <summary>
        /// Fetches EscortEnemy by id, after the hotfix check.
        /// </summary>
        public static EscortEnemyBean GetEscortEnemyData(int id)
        {

            if (__Hotfix0_GetEscortEnemyData != null)
            {
                return __Hotfix0_GetEscortEnemyData(id);
            }
            return JsonConfig.GetData<EscortEnemyBean>("EscortEnemy", id);
        }
        /// <summary>
        /// Returns the EscortQuality row for id.
        /// </summary>
        public static EscortQualityBean GetEscortQualityData(int id)
        {

            if (__Hotfix0_GetEscortQualityData != null)
            {
                return __Hotfix0_GetEscortQualityData(id);
            }
            return JsonConfig.GetData<EscortQualityBean>("EscortQuality", id);
        }
        /// <summary>
        /// Reads EscortRandevent by id, a name spelled as one word in both the bean type and the
        /// key.
        /// </summary>
        public static EscortRandeventBean GetEscortRandeventData(int id)
        {

            if (__Hotfix0_GetEscortRandeventData != null)
            {
                return __Hotfix0_GetEscortRandeventData(id);
            }
            return JsonConfig.GetData<EscortRandeventBean>("EscortRandevent", id);
        }
        /// <summary>
        /// Looks up id in EscortReward through JsonConfig.GetData.
        /// </summary>
        public static EscortRewardBean GetEscortRewardData(int id)
        {

            if (__Hotfix0_GetEscortRewardData != null)
            {
                return __Hotfix0_GetEscortRewardData(id);
            }
            return JsonConfig.GetData<EscortRewardBean>("EscortReward", id);
        }
        /// <summary>
        /// Returns the EscortRoute row for id, unless patched by its delegate.
        /// </summary>
        public static EscortRouteBean GetEscortRouteData(int id)
        {

            if (__Hotfix0_GetEscortRouteData != null)
            {
                return __Hotfix0_GetEscortRouteData(id);
            }
            return JsonConfig.GetData<EscortRouteBean>("EscortRoute", id);
        }
        /// <summary>
        /// Reads EscortTask by id. This is the last of the Escort tables.
        /// </summary>
        public static EscortTaskBean GetEscortTaskData(int id)
        {

            if (__Hotfix0_GetEscortTaskData != null)
            {
                return __Hotfix0_GetEscortTaskData(id);
            }
            return JsonConfig.GetData<EscortTaskBean>("EscortTask", id);
        }
        /// <summary>
        /// Expedition lookup. The Expedition-prefixed getters below each read a separate table.
        /// </summary>
        public static ExpeditionBean GetExpeditionData(int id)
        {

            if (__Hotfix0_GetExpeditionData != null)
            {
                return __Hotfix0_GetExpeditionData(id);
            }
            return JsonConfig.GetData<ExpeditionBean>("Expedition", id);
        }
        /// <summary>
        /// Fetches ExpeditionArrbonus by id, with the lowercase bonus ending kept as registered.
        /// </summary>
        public static ExpeditionArrbonusBean GetExpeditionArrbonusData(int id)
        {

            if (__Hotfix0_GetExpeditionArrbonusData != null)
            {
                return __Hotfix0_GetExpeditionArrbonusData(id);
            }
            return JsonConfig.GetData<ExpeditionArrbonusBean>("ExpeditionArrbonus", id);
        }
        /// <summary>
        /// Returns the ExpeditionElement row for id. ExpeditionElementnum is a separate table.
        /// </summary>
        public static ExpeditionElementBean GetExpeditionElementData(int id)
        {

            if (__Hotfix0_GetExpeditionElementData != null)
            {
                return __Hotfix0_GetExpeditionElementData(id);
            }
            return JsonConfig.GetData<ExpeditionElementBean>("ExpeditionElement", id);
        }
        /// <summary>
        /// Reads ExpeditionElementnum by id, distinct from ExpeditionElement despite the shared
        /// prefix.
        /// </summary>
        public static ExpeditionElementnumBean GetExpeditionElementnumData(int id)
        {

            if (__Hotfix0_GetExpeditionElementnumData != null)
            {
                return __Hotfix0_GetExpeditionElementnumData(id);
            }
            return JsonConfig.GetData<ExpeditionElementnumBean>("ExpeditionElementnum", id);
        }
        /// <summary>
        /// Looks up id in ExpeditionEnemy after the hotfix check.
        /// </summary>
        public static ExpeditionEnemyBean GetExpeditionEnemyData(int id)
        {

            if (__Hotfix0_GetExpeditionEnemyData != null)
            {
                return __Hotfix0_GetExpeditionEnemyData(id);
            }
            return JsonConfig.GetData<ExpeditionEnemyBean>("ExpeditionEnemy", id);
        }
        /// <summary>
        /// Returns the ExpeditionLevel row for id.
        /// </summary>
        public static ExpeditionLevelBean GetExpeditionLevelData(int id)
        {

            if (__Hotfix0_GetExpeditionLevelData != null)
            {
                return __Hotfix0_GetExpeditionLevelData(id);
            }
            return JsonConfig.GetData<ExpeditionLevelBean>("ExpeditionLevel", id);
        }
        /// <summary>
        /// Reads ExpeditionMap by id through JsonConfig.
        /// </summary>
        public static ExpeditionMapBean GetExpeditionMapData(int id)
        {

            if (__Hotfix0_GetExpeditionMapData != null)
            {
                return __Hotfix0_GetExpeditionMapData(id);
            }
            return JsonConfig.GetData<ExpeditionMapBean>("ExpeditionMap", id);
        }
        /// <summary>
        /// Fetches the ExpeditionShop row for id, or the hotfix result when one is set.
        /// </summary>
        public static ExpeditionShopBean GetExpeditionShopData(int id)
        {

            if (__Hotfix0_GetExpeditionShopData != null)
            {
                return __Hotfix0_GetExpeditionShopData(id);
            }
            return JsonConfig.GetData<ExpeditionShopBean>("ExpeditionShop", id);
        }
        /// <summary>
        /// Returns ExpeditionSkill for id. This is the last Expedition table.
        /// </summary>
        public static ExpeditionSkillBean GetExpeditionSkillData(int id)
        {

            if (__Hotfix0_GetExpeditionSkillData != null)
            {
                return __Hotfix0_GetExpeditionSkillData(id);
            }
            return JsonConfig.GetData<ExpeditionSkillBean>("ExpeditionSkill", id);
        }
        /// <summary>
        /// Reads FailedGuidance by id after checking __Hotfix0_GetFailedGuidanceData.
        /// </summary>
        public static FailedGuidanceBean GetFailedGuidanceData(int id)
        {

            if (__Hotfix0_GetFailedGuidanceData != null)
            {
                return __Hotfix0_GetFailedGuidanceData(id);
            }
            return JsonConfig.GetData<FailedGuidanceBean>("FailedGuidance", id);
        }
        /// <summary>
        /// Looks up id in Firstgame, whose lowercase g matches its registration.
        /// </summary>
        public static FirstgameBean GetFirstgameData(int id)
        {

            if (__Hotfix0_GetFirstgameData != null)
            {
                return __Hotfix0_GetFirstgameData(id);
            }
            return JsonConfig.GetData<FirstgameBean>("Firstgame", id);
        }
        /// <summary>
        /// Returns the FirstPay row for id.
        /// </summary>
        public static FirstPayBean GetFirstPayData(int id)
        {

            if (__Hotfix0_GetFirstPayData != null)
            {
                return __Hotfix0_GetFirstPayData(id);
            }
            return JsonConfig.GetData<FirstPayBean>("FirstPay", id);
        }
        /// <summary>
        /// Reads FixedEquip by id through the shared store.
        /// </summary>
        public static FixedEquipBean GetFixedEquipData(int id)
        {

            if (__Hotfix0_GetFixedEquipData != null)
            {
                return __Hotfix0_GetFixedEquipData(id);
            }
            return JsonConfig.GetData<FixedEquipBean>("FixedEquip", id);
        }
        /// <summary>
        /// Fetches the Formation row for id, unless a hotfix delegate is set.
        /// </summary>
        public static FormationBean GetFormationData(int id)
        {

            if (__Hotfix0_GetFormationData != null)
            {
                return __Hotfix0_GetFormationData(id);
            }
            return JsonConfig.GetData<FormationBean>("Formation", id);
        }
        /// <summary>
        /// Returns the FunctionGuid row for id. Functionopen, next, is a separate table.
        /// </summary>
        public static FunctionGuidBean GetFunctionGuidData(int id)
        {

            if (__Hotfix0_GetFunctionGuidData != null)
            {
                return __Hotfix0_GetFunctionGuidData(id);
            }
            return JsonConfig.GetData<FunctionGuidBean>("FunctionGuid", id);
        }
        /// <summary>
        /// Reads Functionopen by id, with the lowercase o as registered.
        /// </summary>
        public static FunctionopenBean GetFunctionopenData(int id)
        {

            if (__Hotfix0_GetFunctionopenData != null)
            {
                return __Hotfix0_GetFunctionopenData(id);
            }
            return JsonConfig.GetData<FunctionopenBean>("Functionopen", id);
        }
        /// <summary>
        /// Looks up id in the GameObject table. The return type is GameObjectBean, not a Unity
        /// GameObject.
        /// </summary>
        public static GameObjectBean GetGameObjectData(int id)
        {

            if (__Hotfix0_GetGameObjectData != null)
            {
                return __Hotfix0_GetGameObjectData(id);
            }
            return JsonConfig.GetData<GameObjectBean>("GameObject", id);
        }
        /// <summary>
        /// Returns the GoldFight row for id. GoldJurisdiction and GoldRank are separate tables.
        /// </summary>
        public static GoldFightBean GetGoldFightData(int id)
        {

            if (__Hotfix0_GetGoldFightData != null)
            {
                return __Hotfix0_GetGoldFightData(id);
            }
            return JsonConfig.GetData<GoldFightBean>("GoldFight", id);
        }
        /// <summary>
        /// Reads GoldJurisdiction by id after the hotfix check.
        /// </summary>
        public static GoldJurisdictionBean GetGoldJurisdictionData(int id)
        {

            if (__Hotfix0_GetGoldJurisdictionData != null)
            {
                return __Hotfix0_GetGoldJurisdictionData(id);
            }
            return JsonConfig.GetData<GoldJurisdictionBean>("GoldJurisdiction", id);
        }
        /// <summary>
        /// Fetches the GoldRank row for id.
        /// </summary>
        public static GoldRankBean GetGoldRankData(int id)
        {

            if (__Hotfix0_GetGoldRankData != null)
            {
                return __Hotfix0_GetGoldRankData(id);
            }
            return JsonConfig.GetData<GoldRankBean>("GoldRank", id);
        }
        /// <summary>
        /// Returns GuideOpenConfig data for id through JsonConfig.GetData.
        /// </summary>
        public static GuideOpenConfigBean GetGuideOpenConfigData(int id)
        {

            if (__Hotfix0_GetGuideOpenConfigData != null)
            {
                return __Hotfix0_GetGuideOpenConfigData(id);
            }
            return JsonConfig.GetData<GuideOpenConfigBean>("GuideOpenConfig", id);
        }
        /// <summary>
        /// Hero table lookup. The nine Hero-prefixed getters that follow, and the Xq hero getters
        /// later, each read their own table.
        /// </summary>
        public static HeroBean GetHeroData(int id)
        {

            if (__Hotfix0_GetHeroData != null)
            {
                return __Hotfix0_GetHeroData(id);
            }
            return JsonConfig.GetData<HeroBean>("Hero", id);
        }
        /// <summary>
        /// Reads HeroGrowUp by id, separate from HeroJobGrow below.
        /// </summary>
        public static HeroGrowUpBean GetHeroGrowUpData(int id)
        {

            if (__Hotfix0_GetHeroGrowUpData != null)
            {
                return __Hotfix0_GetHeroGrowUpData(id);
            }
            return JsonConfig.GetData<HeroGrowUpBean>("HeroGrowUp", id);
        }
        /// <summary>
        /// Looks up id in HeroJobGrow, unless patched.
        /// </summary>
        public static HeroJobGrowBean GetHeroJobGrowData(int id)
        {

            if (__Hotfix0_GetHeroJobGrowData != null)
            {
                return __Hotfix0_GetHeroJobGrowData(id);
            }
            return JsonConfig.GetData<HeroJobGrowBean>("HeroJobGrow", id);
        }
        /// <summary>
        /// Returns the HeroLv row for id.
        /// </summary>
        public static HeroLvBean GetHeroLvData(int id)
        {

            if (__Hotfix0_GetHeroLvData != null)
            {
                return __Hotfix0_GetHeroLvData(id);
            }
            return JsonConfig.GetData<HeroLvBean>("HeroLv", id);
        }
        /// <summary>
        /// Reads HeroPurifiAdd by id, spelled exactly as registered.
        /// </summary>
        public static HeroPurifiAddBean GetHeroPurifiAddData(int id)
        {

            if (__Hotfix0_GetHeroPurifiAddData != null)
            {
                return __Hotfix0_GetHeroPurifiAddData(id);
            }
            return JsonConfig.GetData<HeroPurifiAddBean>("HeroPurifiAdd", id);
        }
        /// <summary>
        /// Fetches the HeroQualityAdd row for id.
        /// </summary>
        public static HeroQualityAddBean GetHeroQualityAddData(int id)
        {

            if (__Hotfix0_GetHeroQualityAddData != null)
            {
                return __Hotfix0_GetHeroQualityAddData(id);
            }
            return JsonConfig.GetData<HeroQualityAddBean>("HeroQualityAdd", id);
        }
        /// <summary>
        /// Returns HeroRelation for id after the hotfix check.
        /// </summary>
        public static HeroRelationBean GetHeroRelationData(int id)
        {

            if (__Hotfix0_GetHeroRelationData != null)
            {
                return __Hotfix0_GetHeroRelationData(id);
            }
            return JsonConfig.GetData<HeroRelationBean>("HeroRelation", id);
        }
        /// <summary>
        /// Reads HeroRole by id. XqHeroRole is a separate table.
        /// </summary>
        public static HeroRoleBean GetHeroRoleData(int id)
        {

            if (__Hotfix0_GetHeroRoleData != null)
            {
                return __Hotfix0_GetHeroRoleData(id);
            }
            return JsonConfig.GetData<HeroRoleBean>("HeroRole", id);
        }
        /// <summary>
        /// Looks up id in HeroskillLevel, with a lowercase s in skill as registered.
        /// </summary>
        public static HeroskillLevelBean GetHeroskillLevelData(int id)
        {

            if (__Hotfix0_GetHeroskillLevelData != null)
            {
                return __Hotfix0_GetHeroskillLevelData(id);
            }
            return JsonConfig.GetData<HeroskillLevelBean>("HeroskillLevel", id);
        }
        /// <summary>
        /// Returns the HeroTalent row for id. XqTalent and XqHeroTalentMap are separate tables.
        /// </summary>
        public static HeroTalentBean GetHeroTalentData(int id)
        {

            if (__Hotfix0_GetHeroTalentData != null)
            {
                return __Hotfix0_GetHeroTalentData(id);
            }
            return JsonConfig.GetData<HeroTalentBean>("HeroTalent", id);
        }
        /// <summary>
        /// Reads Intimacylv by id. The lowercase lv is part of the key.
        /// </summary>
        public static IntimacylvBean GetIntimacylvData(int id)
        {

            if (__Hotfix0_GetIntimacylvData != null)
            {
                return __Hotfix0_GetIntimacylvData(id);
            }
            return JsonConfig.GetData<IntimacylvBean>("Intimacylv", id);
        }
        /// <summary>
        /// Fetches the IntimacySkill row for id.
        /// </summary>
        public static IntimacySkillBean GetIntimacySkillData(int id)
        {

            if (__Hotfix0_GetIntimacySkillData != null)
            {
                return __Hotfix0_GetIntimacySkillData(id);
            }
            return JsonConfig.GetData<IntimacySkillBean>("IntimacySkill", id);
        }
        /// <summary>
        /// Returns the ItemBean row for id. XQItem is read by its own getter.
        /// </summary>
        public static ItemBean GetItemData(int id)
        {

            if (__Hotfix0_GetItemData != null)
            {
                return __Hotfix0_GetItemData(id);
            }
            return JsonConfig.GetData<ItemBean>("Item", id);
        }
        /// <summary>
        /// Reads ItemBox by id, distinct from Item.
        /// </summary>
        public static ItemBoxBean GetItemBoxData(int id)
        {

            if (__Hotfix0_GetItemBoxData != null)
            {
                return __Hotfix0_GetItemBoxData(id);
            }
            return JsonConfig.GetData<ItemBoxBean>("ItemBox", id);
        }
        /// <summary>
        /// Looks up id in JDrama through JsonConfig.
        /// </summary>
        public static JDramaBean GetJDramaData(int id)
        {

            if (__Hotfix0_GetJDramaData != null)
            {
                return __Hotfix0_GetJDramaData(id);
            }
            return JsonConfig.GetData<JDramaBean>("JDrama", id);
        }
        /// <summary>
        /// Returns the Jjcai row for id. The four Jjc-prefixed tables are separate from one
        /// another.
        /// </summary>
        public static JjcaiBean GetJjcaiData(int id)
        {

            if (__Hotfix0_GetJjcaiData != null)
            {
                return __Hotfix0_GetJjcaiData(id);
            }
            return JsonConfig.GetData<JjcaiBean>("Jjcai", id);
        }
        /// <summary>
        /// Reads Jjclevel by id after the hotfix check.
        /// </summary>
        public static JjclevelBean GetJjclevelData(int id)
        {

            if (__Hotfix0_GetJjclevelData != null)
            {
                return __Hotfix0_GetJjclevelData(id);
            }
            return JsonConfig.GetData<JjclevelBean>("Jjclevel", id);
        }
        /// <summary>
        /// Fetches the Jjcrank row for id.
        /// </summary>
        public static JjcrankBean GetJjcrankData(int id)
        {

            if (__Hotfix0_GetJjcrankData != null)
            {
                return __Hotfix0_GetJjcrankData(id);
            }
            return JsonConfig.GetData<JjcrankBean>("Jjcrank", id);
        }
        /// <summary>
        /// Returns Jjcsundry for id. This is distinct from both Sundry and ASundry.
        /// </summary>
        public static JjcsundryBean GetJjcsundryData(int id)
        {

            if (__Hotfix0_GetJjcsundryData != null)
            {
                return __Hotfix0_GetJjcsundryData(id);
            }
            return JsonConfig.GetData<JjcsundryBean>("Jjcsundry", id);
        }
        /// <summary>
        /// Reads LeadingLv by id.
        /// </summary>
        public static LeadingLvBean GetLeadingLvData(int id)
        {

            if (__Hotfix0_GetLeadingLvData != null)
            {
                return __Hotfix0_GetLeadingLvData(id);
            }
            return JsonConfig.GetData<LeadingLvBean>("LeadingLv", id);
        }
        /// <summary>
        /// Looks up id in LevelsFFH, the companion name to ChapterListFFH but a separate table.
        /// </summary>
        public static LevelsFFHBean GetLevelsFFHData(int id)
        {

            if (__Hotfix0_GetLevelsFFHData != null)
            {
                return __Hotfix0_GetLevelsFFHData(id);
            }
            return JsonConfig.GetData<LevelsFFHBean>("LevelsFFH", id);
        }
        /// <summary>
        /// Returns the MailBean row for id, unless the hotfix answers.
        /// </summary>
        public static MailBean GetMailData(int id)
        {

            if (__Hotfix0_GetMailData != null)
            {
                return __Hotfix0_GetMailData(id);
            }
            return JsonConfig.GetData<MailBean>("Mail", id);
        }
        /// <summary>
        /// Reads Main0Tasks by id. The digit zero is part of the key, and the table is separate
        /// from MianTasks.
        /// </summary>
        public static Main0TasksBean GetMain0TasksData(int id)
        {

            if (__Hotfix0_GetMain0TasksData != null)
            {
                return __Hotfix0_GetMain0TasksData(id);
            }
            return JsonConfig.GetData<Main0TasksBean>("Main0Tasks", id);
        }
        /// <summary>
        /// Fetches the MainInterface row for id.
        /// </summary>
        public static MainInterfaceBean GetMainInterfaceData(int id)
        {

            if (__Hotfix0_GetMainInterfaceData != null)
            {
                return __Hotfix0_GetMainInterfaceData(id);
            }
            return JsonConfig.GetData<MainInterfaceBean>("MainInterface", id);
        }
        /// <summary>
        /// Returns MianTasks for id, spelled exactly as registered and distinct from Main0Tasks.
        /// </summary>
        public static MianTasksBean GetMianTasksData(int id)
        {

            if (__Hotfix0_GetMianTasksData != null)
            {
                return __Hotfix0_GetMianTasksData(id);
            }
            return JsonConfig.GetData<MianTasksBean>("MianTasks", id);
        }
        /// <summary>
        /// MonsterSiege lookup. The Addup, Boss and Single variants below are separate tables.
        /// </summary>
        public static MonsterSiegeBean GetMonsterSiegeData(int id)
        {

            if (__Hotfix0_GetMonsterSiegeData != null)
            {
                return __Hotfix0_GetMonsterSiegeData(id);
            }
            return JsonConfig.GetData<MonsterSiegeBean>("MonsterSiege", id);
        }
        /// <summary>
        /// Reads MonsterSiegeAddup by id after the hotfix check.
        /// </summary>
        public static MonsterSiegeAddupBean GetMonsterSiegeAddupData(int id)
        {

            if (__Hotfix0_GetMonsterSiegeAddupData != null)
            {
                return __Hotfix0_GetMonsterSiegeAddupData(id);
            }
            return JsonConfig.GetData<MonsterSiegeAddupBean>("MonsterSiegeAddup", id);
        }
        /// <summary>
        /// Fetches the MonsterSiegeBoss row for id.
        /// </summary>
        public static MonsterSiegeBossBean GetMonsterSiegeBossData(int id)
        {

            if (__Hotfix0_GetMonsterSiegeBossData != null)
            {
                return __Hotfix0_GetMonsterSiegeBossData(id);
            }
            return JsonConfig.GetData<MonsterSiegeBossBean>("MonsterSiegeBoss", id);
        }
        /// <summary>
        /// Returns MonsterSiegeSingle for id.
        /// </summary>
        public static MonsterSiegeSingleBean GetMonsterSiegeSingleData(int id)
        {

            if (__Hotfix0_GetMonsterSiegeSingleData != null)
            {
                return __Hotfix0_GetMonsterSiegeSingleData(id);
            }
            return JsonConfig.GetData<MonsterSiegeSingleBean>("MonsterSiegeSingle", id);
        }
        /// <summary>
        /// Reads NewGuideID by id. NewGuideStory is its own table.
        /// </summary>
        public static NewGuideIDBean GetNewGuideIDData(int id)
        {

            if (__Hotfix0_GetNewGuideIDData != null)
            {
                return __Hotfix0_GetNewGuideIDData(id);
            }
            return JsonConfig.GetData<NewGuideIDBean>("NewGuideID", id);
        }
        /// <summary>
        /// Looks up id in NewGuideStory through JsonConfig.
        /// </summary>
        public static NewGuideStoryBean GetNewGuideStoryData(int id)
        {

            if (__Hotfix0_GetNewGuideStoryData != null)
            {
                return __Hotfix0_GetNewGuideStoryData(id);
            }
            return JsonConfig.GetData<NewGuideStoryBean>("NewGuideStory", id);
        }
        /// <summary>
        /// Returns the Nobility row for id. The text rows are in Nobilitytext.
        /// </summary>
        public static NobilityBean GetNobilityData(int id)
        {

            if (__Hotfix0_GetNobilityData != null)
            {
                return __Hotfix0_GetNobilityData(id);
            }
            return JsonConfig.GetData<NobilityBean>("Nobility", id);
        }
        /// <summary>
        /// Reads Nobilitytext by id, with the lowercase text as registered.
        /// </summary>
        public static NobilitytextBean GetNobilitytextData(int id)
        {

            if (__Hotfix0_GetNobilitytextData != null)
            {
                return __Hotfix0_GetNobilitytextData(id);
            }
            return JsonConfig.GetData<NobilitytextBean>("Nobilitytext", id);
        }
        /// <summary>
        /// Fetches the NpcArmy row for id.
        /// </summary>
        public static NpcArmyBean GetNpcArmyData(int id)
        {

            if (__Hotfix0_GetNpcArmyData != null)
            {
                return __Hotfix0_GetNpcArmyData(id);
            }
            return JsonConfig.GetData<NpcArmyBean>("NpcArmy", id);
        }
        /// <summary>
        /// Returns OccupationMap for id, unless patched.
        /// </summary>
        public static OccupationMapBean GetOccupationMapData(int id)
        {

            if (__Hotfix0_GetOccupationMapData != null)
            {
                return __Hotfix0_GetOccupationMapData(id);
            }
            return JsonConfig.GetData<OccupationMapBean>("OccupationMap", id);
        }
        /// <summary>
        /// Reads OnHook by id.
        /// </summary>
        public static OnHookBean GetOnHookData(int id)
        {

            if (__Hotfix0_GetOnHookData != null)
            {
                return __Hotfix0_GetOnHookData(id);
            }
            return JsonConfig.GetData<OnHookBean>("OnHook", id);
        }
        /// <summary>
        /// Looks up id in OnlineRe, spelled exactly as registered.
        /// </summary>
        public static OnlineReBean GetOnlineReData(int id)
        {

            if (__Hotfix0_GetOnlineReData != null)
            {
                return __Hotfix0_GetOnlineReData(id);
            }
            return JsonConfig.GetData<OnlineReBean>("OnlineRe", id);
        }
        /// <summary>
        /// Returns the PassiveSkills row for id.
        /// </summary>
        public static PassiveSkillsBean GetPassiveSkillsData(int id)
        {

            if (__Hotfix0_GetPassiveSkillsData != null)
            {
                return __Hotfix0_GetPassiveSkillsData(id);
            }
            return JsonConfig.GetData<PassiveSkillsBean>("PassiveSkills", id);
        }
        /// <summary>
        /// Reads PassProgram by id after checking its delegate.
        /// </summary>
        public static PassProgramBean GetPassProgramData(int id)
        {

            if (__Hotfix0_GetPassProgramData != null)
            {
                return __Hotfix0_GetPassProgramData(id);
            }
            return JsonConfig.GetData<PassProgramBean>("PassProgram", id);
        }
        /// <summary>
        /// Pay table lookup. The six Pay-prefixed getters below each read their own table.
        /// </summary>
        public static PayBean GetPayData(int id)
        {

            if (__Hotfix0_GetPayData != null)
            {
                return __Hotfix0_GetPayData(id);
            }
            return JsonConfig.GetData<PayBean>("Pay", id);
        }
        /// <summary>
        /// Fetches PayActivity by id. PaySpeActivity is separate.
        /// </summary>
        public static PayActivityBean GetPayActivityData(int id)
        {

            if (__Hotfix0_GetPayActivityData != null)
            {
                return __Hotfix0_GetPayActivityData(id);
            }
            return JsonConfig.GetData<PayActivityBean>("PayActivity", id);
        }
        /// <summary>
        /// Returns the PayGear row for id.
        /// </summary>
        public static PayGearBean GetPayGearData(int id)
        {

            if (__Hotfix0_GetPayGearData != null)
            {
                return __Hotfix0_GetPayGearData(id);
            }
            return JsonConfig.GetData<PayGearBean>("PayGear", id);
        }
        /// <summary>
        /// Reads PayMonth by id through JsonConfig.
        /// </summary>
        public static PayMonthBean GetPayMonthData(int id)
        {

            if (__Hotfix0_GetPayMonthData != null)
            {
                return __Hotfix0_GetPayMonthData(id);
            }
            return JsonConfig.GetData<PayMonthBean>("PayMonth", id);
        }
        /// <summary>
        /// Looks up id in PaySpeActivity, distinct from PayActivity.
        /// </summary>
        public static PaySpeActivityBean GetPaySpeActivityData(int id)
        {

            if (__Hotfix0_GetPaySpeActivityData != null)
            {
                return __Hotfix0_GetPaySpeActivityData(id);
            }
            return JsonConfig.GetData<PaySpeActivityBean>("PaySpeActivity", id);
        }
        /// <summary>
        /// Returns the PaySummary row for id.
        /// </summary>
        public static PaySummaryBean GetPaySummaryData(int id)
        {

            if (__Hotfix0_GetPaySummaryData != null)
            {
                return __Hotfix0_GetPaySummaryData(id);
            }
            return JsonConfig.GetData<PaySummaryBean>("PaySummary", id);
        }
        /// <summary>
        /// Reads PayVideo by id. This is the last Pay table.
        /// </summary>
        public static PayVideoBean GetPayVideoData(int id)
        {

            if (__Hotfix0_GetPayVideoData != null)
            {
                return __Hotfix0_GetPayVideoData(id);
            }
            return JsonConfig.GetData<PayVideoBean>("PayVideo", id);
        }
        /// <summary>
        /// Fetches PlayerLock by id after the hotfix check.
        /// </summary>
        public static PlayerLockBean GetPlayerLockData(int id)
        {

            if (__Hotfix0_GetPlayerLockData != null)
            {
                return __Hotfix0_GetPlayerLockData(id);
            }
            return JsonConfig.GetData<PlayerLockBean>("PlayerLock", id);
        }
        /// <summary>
        /// Returns the PopUp row for id.
        /// </summary>
        public static PopUpBean GetPopUpData(int id)
        {

            if (__Hotfix0_GetPopUpData != null)
            {
                return __Hotfix0_GetPopUpData(id);
            }
            return JsonConfig.GetData<PopUpBean>("PopUp", id);
        }
        /// <summary>
        /// Reads Pray by id.
        /// </summary>
        public static PrayBean GetPrayData(int id)
        {

            if (__Hotfix0_GetPrayData != null)
            {
                return __Hotfix0_GetPrayData(id);
            }
            return JsonConfig.GetData<PrayBean>("Pray", id);
        }
        /// <summary>
        /// Looks up id in Promotions.
        /// </summary>
        public static PromotionsBean GetPromotionsData(int id)
        {

            if (__Hotfix0_GetPromotionsData != null)
            {
                return __Hotfix0_GetPromotionsData(id);
            }
            return JsonConfig.GetData<PromotionsBean>("Promotions", id);
        }
        /// <summary>
        /// Returns the Rebirth row for id, unless the delegate supplies it.
        /// </summary>
        public static RebirthBean GetRebirthData(int id)
        {

            if (__Hotfix0_GetRebirthData != null)
            {
                return __Hotfix0_GetRebirthData(id);
            }
            return JsonConfig.GetData<RebirthBean>("Rebirth", id);
        }
        /// <summary>
        /// Reads RechargePass by id.
        /// </summary>
        public static RechargePassBean GetRechargePassData(int id)
        {

            if (__Hotfix0_GetRechargePassData != null)
            {
                return __Hotfix0_GetRechargePassData(id);
            }
            return JsonConfig.GetData<RechargePassBean>("RechargePass", id);
        }
        /// <summary>
        /// Fetches the Resonance row for id.
        /// </summary>
        public static ResonanceBean GetResonanceData(int id)
        {

            if (__Hotfix0_GetResonanceData != null)
            {
                return __Hotfix0_GetResonanceData(id);
            }
            return JsonConfig.GetData<ResonanceBean>("Resonance", id);
        }
        /// <summary>
        /// Returns ResourceRoom for id. ResourceType is a separate table.
        /// </summary>
        public static ResourceRoomBean GetResourceRoomData(int id)
        {

            if (__Hotfix0_GetResourceRoomData != null)
            {
                return __Hotfix0_GetResourceRoomData(id);
            }
            return JsonConfig.GetData<ResourceRoomBean>("ResourceRoom", id);
        }
        /// <summary>
        /// Reads ResourceType by id.
        /// </summary>
        public static ResourceTypeBean GetResourceTypeData(int id)
        {

            if (__Hotfix0_GetResourceTypeData != null)
            {
                return __Hotfix0_GetResourceTypeData(id);
            }
            return JsonConfig.GetData<ResourceTypeBean>("ResourceType", id);
        }
        /// <summary>
        /// Looks up id in Rules through JsonConfig.
        /// </summary>
        public static RulesBean GetRulesData(int id)
        {

            if (__Hotfix0_GetRulesData != null)
            {
                return __Hotfix0_GetRulesData(id);
            }
            return JsonConfig.GetData<RulesBean>("Rules", id);
        }
        /// <summary>
        /// Returns a ServerConfigFormal row for id. The IntranetTest and Test getters below read
        /// different tables with different bean types.
        /// </summary>
        public static ServerConfigFormalBean GetServerConfigFormalData(int id)
        {

            if (__Hotfix0_GetServerConfigFormalData != null)
            {
                return __Hotfix0_GetServerConfigFormalData(id);
            }
            return JsonConfig.GetData<ServerConfigFormalBean>("ServerConfigFormal", id);
        }
        /// <summary>
        /// Reads ServerConfigIntranetTest by id. Its rows are separate from both the Formal and
        /// Test tables.
        /// </summary>
        public static ServerConfigIntranetTestBean GetServerConfigIntranetTestData(int id)
        {

            if (__Hotfix0_GetServerConfigIntranetTestData != null)
            {
                return __Hotfix0_GetServerConfigIntranetTestData(id);
            }
            return JsonConfig.GetData<ServerConfigIntranetTestBean>("ServerConfigIntranetTest", id);
        }
        /// <summary>
        /// Fetches ServerConfigTest by id, the third of the server configuration tables.
        /// </summary>
        public static ServerConfigTestBean GetServerConfigTestData(int id)
        {

            if (__Hotfix0_GetServerConfigTestData != null)
            {
                return __Hotfix0_GetServerConfigTestData(id);
            }
            return JsonConfig.GetData<ServerConfigTestBean>("ServerConfigTest", id);
        }
        /// <summary>
        /// Returns the SevenDayConfig row for id.
        /// </summary>
        public static SevenDayConfigBean GetSevenDayConfigData(int id)
        {

            if (__Hotfix0_GetSevenDayConfigData != null)
            {
                return __Hotfix0_GetSevenDayConfigData(id);
            }
            return JsonConfig.GetData<SevenDayConfigBean>("SevenDayConfig", id);
        }
        /// <summary>
        /// Reads Shop by id. ShopConfig and ExpeditionShop are separate tables.
        /// </summary>
        public static ShopBean GetShopData(int id)
        {

            if (__Hotfix0_GetShopData != null)
            {
                return __Hotfix0_GetShopData(id);
            }
            return JsonConfig.GetData<ShopBean>("Shop", id);
        }
        /// <summary>
        /// Looks up id in ShopConfig after the hotfix check.
        /// </summary>
        public static ShopConfigBean GetShopConfigData(int id)
        {

            if (__Hotfix0_GetShopConfigData != null)
            {
                return __Hotfix0_GetShopConfigData(id);
            }
            return JsonConfig.GetData<ShopConfigBean>("ShopConfig", id);
        }
        /// <summary>
        /// Returns the SimpleAward row for id.
        /// </summary>
        public static SimpleAwardBean GetSimpleAwardData(int id)
        {

            if (__Hotfix0_GetSimpleAwardData != null)
            {
                return __Hotfix0_GetSimpleAwardData(id);
            }
            return JsonConfig.GetData<SimpleAwardBean>("SimpleAward", id);
        }
        /// <summary>
        /// Reads Simple_abyss by id, keeping the underscore exactly as registered.
        /// </summary>
        public static Simple_abyssBean GetSimple_abyssData(int id)
        {

            if (__Hotfix0_GetSimple_abyssData != null)
            {
                return __Hotfix0_GetSimple_abyssData(id);
            }
            return JsonConfig.GetData<Simple_abyssBean>("Simple_abyss", id);
        }
        /// <summary>
        /// Skill table lookup. The ten Skill-prefixed tables below, and their Xq counterparts, are
        /// all separate.
        /// </summary>
        public static SkillBean GetSkillData(int id)
        {

            if (__Hotfix0_GetSkillData != null)
            {
                return __Hotfix0_GetSkillData(id);
            }
            return JsonConfig.GetData<SkillBean>("Skill", id);
        }
        /// <summary>
        /// Fetches SkillBuffer by id. XqSkillBuffer is a different table.
        /// </summary>
        public static SkillBufferBean GetSkillBufferData(int id)
        {

            if (__Hotfix0_GetSkillBufferData != null)
            {
                return __Hotfix0_GetSkillBufferData(id);
            }
            return JsonConfig.GetData<SkillBufferBean>("SkillBuffer", id);
        }
        /// <summary>
        /// Returns the SkillBuffFactory row for id.
        /// </summary>
        public static SkillBuffFactoryBean GetSkillBuffFactoryData(int id)
        {

            if (__Hotfix0_GetSkillBuffFactoryData != null)
            {
                return __Hotfix0_GetSkillBuffFactoryData(id);
            }
            return JsonConfig.GetData<SkillBuffFactoryBean>("SkillBuffFactory", id);
        }
        /// <summary>
        /// Reads SkillClip by id.
        /// </summary>
        public static SkillClipBean GetSkillClipData(int id)
        {

            if (__Hotfix0_GetSkillClipData != null)
            {
                return __Hotfix0_GetSkillClipData(id);
            }
            return JsonConfig.GetData<SkillClipBean>("SkillClip", id);
        }
        /// <summary>
        /// Looks up id in SkillEffect. SkillEffectHarmProp is its own table.
        /// </summary>
        public static SkillEffectBean GetSkillEffectData(int id)
        {

            if (__Hotfix0_GetSkillEffectData != null)
            {
                return __Hotfix0_GetSkillEffectData(id);
            }
            return JsonConfig.GetData<SkillEffectBean>("SkillEffect", id);
        }
        /// <summary>
        /// Returns SkillEffectHarmProp for id.
        /// </summary>
        public static SkillEffectHarmPropBean GetSkillEffectHarmPropData(int id)
        {

            if (__Hotfix0_GetSkillEffectHarmPropData != null)
            {
                return __Hotfix0_GetSkillEffectHarmPropData(id);
            }
            return JsonConfig.GetData<SkillEffectHarmPropBean>("SkillEffectHarmProp", id);
        }
        /// <summary>
        /// Reads SkillStrengthen by id after the hotfix check.
        /// </summary>
        public static SkillStrengthenBean GetSkillStrengthenData(int id)
        {

            if (__Hotfix0_GetSkillStrengthenData != null)
            {
                return __Hotfix0_GetSkillStrengthenData(id);
            }
            return JsonConfig.GetData<SkillStrengthenBean>("SkillStrengthen", id);
        }
        /// <summary>
        /// Fetches the SkillSub row for id. This table has no Xq counterpart among these getters.
        /// </summary>
        public static SkillSubBean GetSkillSubData(int id)
        {

            if (__Hotfix0_GetSkillSubData != null)
            {
                return __Hotfix0_GetSkillSubData(id);
            }
            return JsonConfig.GetData<SkillSubBean>("SkillSub", id);
        }
        /// <summary>
        /// Returns the SkillTarget row for id.
        /// </summary>
        public static SkillTargetBean GetSkillTargetData(int id)
        {

            if (__Hotfix0_GetSkillTargetData != null)
            {
                return __Hotfix0_GetSkillTargetData(id);
            }
            return JsonConfig.GetData<SkillTargetBean>("SkillTarget", id);
        }
        /// <summary>
        /// Reads SkillTrigger by id. The condition rows are in SkillTriggerCon.
        /// </summary>
        public static SkillTriggerBean GetSkillTriggerData(int id)
        {

            if (__Hotfix0_GetSkillTriggerData != null)
            {
                return __Hotfix0_GetSkillTriggerData(id);
            }
            return JsonConfig.GetData<SkillTriggerBean>("SkillTrigger", id);
        }
        /// <summary>
        /// Looks up id in SkillTriggerCon, the last of the plain Skill tables.
        /// </summary>
        public static SkillTriggerConBean GetSkillTriggerConData(int id)
        {

            if (__Hotfix0_GetSkillTriggerConData != null)
            {
                return __Hotfix0_GetSkillTriggerConData(id);
            }
            return JsonConfig.GetData<SkillTriggerConBean>("SkillTriggerCon", id);
        }
        /// <summary>
        /// SmallGame lookup. EX, EXs and VSp are three further separate tables.
        /// </summary>
        public static SmallGameBean GetSmallGameData(int id)
        {

            if (__Hotfix0_GetSmallGameData != null)
            {
                return __Hotfix0_GetSmallGameData(id);
            }
            return JsonConfig.GetData<SmallGameBean>("SmallGame", id);
        }
        /// <summary>
        /// Reads SmallGameEX by id, distinct from SmallGameEXs, which differs only by a trailing s.
        /// </summary>
        public static SmallGameEXBean GetSmallGameEXData(int id)
        {

            if (__Hotfix0_GetSmallGameEXData != null)
            {
                return __Hotfix0_GetSmallGameEXData(id);
            }
            return JsonConfig.GetData<SmallGameEXBean>("SmallGameEX", id);
        }
        /// <summary>
        /// Fetches SmallGameEXs by id. The trailing s separates this key from SmallGameEX.
        /// </summary>
        public static SmallGameEXsBean GetSmallGameEXsData(int id)
        {

            if (__Hotfix0_GetSmallGameEXsData != null)
            {
                return __Hotfix0_GetSmallGameEXsData(id);
            }
            return JsonConfig.GetData<SmallGameEXsBean>("SmallGameEXs", id);
        }
        /// <summary>
        /// Returns the SmallGameVSp row for id.
        /// </summary>
        public static SmallGameVSpBean GetSmallGameVSpData(int id)
        {

            if (__Hotfix0_GetSmallGameVSpData != null)
            {
                return __Hotfix0_GetSmallGameVSpData(id);
            }
            return JsonConfig.GetData<SmallGameVSpBean>("SmallGameVSp", id);
        }
        /// <summary>
        /// Reads Sundry by id, not ASundry or Jjcsundry.
        /// </summary>
        public static SundryBean GetSundryData(int id)
        {

            if (__Hotfix0_GetSundryData != null)
            {
                return __Hotfix0_GetSundryData(id);
            }
            return JsonConfig.GetData<SundryBean>("Sundry", id);
        }
        /// <summary>
        /// Looks up id in TasksType.
        /// </summary>
        public static TasksTypeBean GetTasksTypeData(int id)
        {

            if (__Hotfix0_GetTasksTypeData != null)
            {
                return __Hotfix0_GetTasksTypeData(id);
            }
            return JsonConfig.GetData<TasksTypeBean>("TasksType", id);
        }
        /// <summary>
        /// Returns the TDTasks row for id.
        /// </summary>
        public static TDTasksBean GetTDTasksData(int id)
        {

            if (__Hotfix0_GetTDTasksData != null)
            {
                return __Hotfix0_GetTDTasksData(id);
            }
            return JsonConfig.GetData<TDTasksBean>("TDTasks", id);
        }
        /// <summary>
        /// Reads Technology by id after the hotfix check.
        /// </summary>
        public static TechnologyBean GetTechnologyData(int id)
        {

            if (__Hotfix0_GetTechnologyData != null)
            {
                return __Hotfix0_GetTechnologyData(id);
            }
            return JsonConfig.GetData<TechnologyBean>("Technology", id);
        }
        /// <summary>
        /// Fetches ThroughReward for id.
        /// </summary>
        public static ThroughRewardBean GetThroughRewardData(int id)
        {

            if (__Hotfix0_GetThroughRewardData != null)
            {
                return __Hotfix0_GetThroughRewardData(id);
            }
            return JsonConfig.GetData<ThroughRewardBean>("ThroughReward", id);
        }
        /// <summary>
        /// Wings lookup. WingsSkill and WingsTalent are separate tables.
        /// </summary>
        public static WingsBean GetWingsData(int id)
        {

            if (__Hotfix0_GetWingsData != null)
            {
                return __Hotfix0_GetWingsData(id);
            }
            return JsonConfig.GetData<WingsBean>("Wings", id);
        }
        /// <summary>
        /// Returns the WingsSkill row for id.
        /// </summary>
        public static WingsSkillBean GetWingsSkillData(int id)
        {

            if (__Hotfix0_GetWingsSkillData != null)
            {
                return __Hotfix0_GetWingsSkillData(id);
            }
            return JsonConfig.GetData<WingsSkillBean>("WingsSkill", id);
        }
        /// <summary>
        /// Reads WingsTalent by id.
        /// </summary>
        public static WingsTalentBean GetWingsTalentData(int id)
        {

            if (__Hotfix0_GetWingsTalentData != null)
            {
                return __Hotfix0_GetWingsTalentData(id);
            }
            return JsonConfig.GetData<WingsTalentBean>("WingsTalent", id);
        }
        /// <summary>
        /// Looks up id in WorldMap. WorldMapas, next, is a separate table.
        /// </summary>
        public static WorldMapBean GetWorldMapData(int id)
        {

            if (__Hotfix0_GetWorldMapData != null)
            {
                return __Hotfix0_GetWorldMapData(id);
            }
            return JsonConfig.GetData<WorldMapBean>("WorldMap", id);
        }
        /// <summary>
        /// Returns WorldMapas for id, distinct from WorldMap.
        /// </summary>
        public static WorldMapasBean GetWorldMapasData(int id)
        {

            if (__Hotfix0_GetWorldMapasData != null)
            {
                return __Hotfix0_GetWorldMapasData(id);
            }
            return JsonConfig.GetData<WorldMapasBean>("WorldMapas", id);
        }
        /// <summary>
        /// Reads WorShip by id, with the capital S as registered.
        /// </summary>
        public static WorShipBean GetWorShipData(int id)
        {

            if (__Hotfix0_GetWorShipData != null)
            {
                return __Hotfix0_GetWorShipData(id);
            }
            return JsonConfig.GetData<WorShipBean>("WorShip", id);
        }
        /// <summary>
        /// Fetches XQAttr by id. The uppercase Q matters here, because names in this section mix XQ
        /// and Xq.
        /// </summary>
        public static XQAttrBean GetXQAttrData(int id)
        {

            if (__Hotfix0_GetXQAttrData != null)
            {
                return __Hotfix0_GetXQAttrData(id);
            }
            return JsonConfig.GetData<XQAttrBean>("XQAttr", id);
        }
        /// <summary>
        /// Returns Xqawake for id. This is a different table from Xqwakeup at the end of the class.
        /// </summary>
        public static XqawakeBean GetXqawakeData(int id)
        {

            if (__Hotfix0_GetXqawakeData != null)
            {
                return __Hotfix0_GetXqawakeData(id);
            }
            return JsonConfig.GetData<XqawakeBean>("Xqawake", id);
        }
        /// <summary>
        /// Reads XQBlacksmith by id. The Ascension and Equip variants below are separate.
        /// </summary>
        public static XQBlacksmithBean GetXQBlacksmithData(int id)
        {

            if (__Hotfix0_GetXQBlacksmithData != null)
            {
                return __Hotfix0_GetXQBlacksmithData(id);
            }
            return JsonConfig.GetData<XQBlacksmithBean>("XQBlacksmith", id);
        }
        /// <summary>
        /// Looks up id in XQBlacksmithAscension.
        /// </summary>
        public static XQBlacksmithAscensionBean GetXQBlacksmithAscensionData(int id)
        {

            if (__Hotfix0_GetXQBlacksmithAscensionData != null)
            {
                return __Hotfix0_GetXQBlacksmithAscensionData(id);
            }
            return JsonConfig.GetData<XQBlacksmithAscensionBean>("XQBlacksmithAscension", id);
        }
        /// <summary>
        /// Returns the XQBlacksmithEquip row for id.
        /// </summary>
        public static XQBlacksmithEquipBean GetXQBlacksmithEquipData(int id)
        {

            if (__Hotfix0_GetXQBlacksmithEquipData != null)
            {
                return __Hotfix0_GetXQBlacksmithEquipData(id);
            }
            return JsonConfig.GetData<XQBlacksmithEquipBean>("XQBlacksmithEquip", id);
        }
        /// <summary>
        /// Reads XQEqmatching by id, separate from the unprefixed Eqmatching.
        /// </summary>
        public static XQEqmatchingBean GetXQEqmatchingData(int id)
        {

            if (__Hotfix0_GetXQEqmatchingData != null)
            {
                return __Hotfix0_GetXQEqmatchingData(id);
            }
            return JsonConfig.GetData<XQEqmatchingBean>("XQEqmatching", id);
        }
        /// <summary>
        /// Fetches the XQEquip row for id, after its own hotfix check, independent of GetEquipData.
        /// </summary>
        public static XQEquipBean GetXQEquipData(int id)
        {

            if (__Hotfix0_GetXQEquipData != null)
            {
                return __Hotfix0_GetXQEquipData(id);
            }
            return JsonConfig.GetData<XQEquipBean>("XQEquip", id);
        }
        /// <summary>
        /// Returns XqEquipIntensify for id. The lowercase q here differs from the neighbouring XQ
        /// getters.
        /// </summary>
        public static XqEquipIntensifyBean GetXqEquipIntensifyData(int id)
        {

            if (__Hotfix0_GetXqEquipIntensifyData != null)
            {
                return __Hotfix0_GetXqEquipIntensifyData(id);
            }
            return JsonConfig.GetData<XqEquipIntensifyBean>("XqEquipIntensify", id);
        }
        /// <summary>
        /// Reads XQEquipProbability by id, back to the uppercase Q.
        /// </summary>
        public static XQEquipProbabilityBean GetXQEquipProbabilityData(int id)
        {

            if (__Hotfix0_GetXQEquipProbabilityData != null)
            {
                return __Hotfix0_GetXQEquipProbabilityData(id);
            }
            return JsonConfig.GetData<XQEquipProbabilityBean>("XQEquipProbability", id);
        }
        /// <summary>
        /// Looks up id in XQEquipQualityTinct.
        /// </summary>
        public static XQEquipQualityTinctBean GetXQEquipQualityTinctData(int id)
        {

            if (__Hotfix0_GetXQEquipQualityTinctData != null)
            {
                return __Hotfix0_GetXQEquipQualityTinctData(id);
            }
            return JsonConfig.GetData<XQEquipQualityTinctBean>("XQEquipQualityTinct", id);
        }
        /// <summary>
        /// Returns the XQEquipSuit row for id.
        /// </summary>
        public static XQEquipSuitBean GetXQEquipSuitData(int id)
        {

            if (__Hotfix0_GetXQEquipSuitData != null)
            {
                return __Hotfix0_GetXQEquipSuitData(id);
            }
            return JsonConfig.GetData<XQEquipSuitBean>("XQEquipSuit", id);
        }
        /// <summary>
        /// Reads XqHeroconvert by id. The Xq hero tables that follow each have their own key.
        /// </summary>
        public static XqHeroconvertBean GetXqHeroconvertData(int id)
        {

            if (__Hotfix0_GetXqHeroconvertData != null)
            {
                return __Hotfix0_GetXqHeroconvertData(id);
            }
            return JsonConfig.GetData<XqHeroconvertBean>("XqHeroconvert", id);
        }
        /// <summary>
        /// Fetches XqHeroExp for id.
        /// </summary>
        public static XqHeroExpBean GetXqHeroExpData(int id)
        {

            if (__Hotfix0_GetXqHeroExpData != null)
            {
                return __Hotfix0_GetXqHeroExpData(id);
            }
            return JsonConfig.GetData<XqHeroExpBean>("XqHeroExp", id);
        }
        /// <summary>
        /// Returns the XqHeroGold row for id.
        /// </summary>
        public static XqHeroGoldBean GetXqHeroGoldData(int id)
        {

            if (__Hotfix0_GetXqHeroGoldData != null)
            {
                return __Hotfix0_GetXqHeroGoldData(id);
            }
            return JsonConfig.GetData<XqHeroGoldBean>("XqHeroGold", id);
        }
        /// <summary>
        /// Reads XqHeroIntimacy by id, separate from the Intimacylv and IntimacySkill tables.
        /// </summary>
        public static XqHeroIntimacyBean GetXqHeroIntimacyData(int id)
        {

            if (__Hotfix0_GetXqHeroIntimacyData != null)
            {
                return __Hotfix0_GetXqHeroIntimacyData(id);
            }
            return JsonConfig.GetData<XqHeroIntimacyBean>("XqHeroIntimacy", id);
        }
        /// <summary>
        /// Looks up id in XqHeroPanelPower.
        /// </summary>
        public static XqHeroPanelPowerBean GetXqHeroPanelPowerData(int id)
        {

            if (__Hotfix0_GetXqHeroPanelPowerData != null)
            {
                return __Hotfix0_GetXqHeroPanelPowerData(id);
            }
            return JsonConfig.GetData<XqHeroPanelPowerBean>("XqHeroPanelPower", id);
        }
        /// <summary>
        /// Returns XqHeroproperty for id, with the lowercase p as registered.
        /// </summary>
        public static XqHeropropertyBean GetXqHeropropertyData(int id)
        {

            if (__Hotfix0_GetXqHeropropertyData != null)
            {
                return __Hotfix0_GetXqHeropropertyData(id);
            }
            return JsonConfig.GetData<XqHeropropertyBean>("XqHeroproperty", id);
        }
        /// <summary>
        /// Reads XqHeroRole by id, distinct from HeroRole.
        /// </summary>
        public static XqHeroRoleBean GetXqHeroRoleData(int id)
        {

            if (__Hotfix0_GetXqHeroRoleData != null)
            {
                return __Hotfix0_GetXqHeroRoleData(id);
            }
            return JsonConfig.GetData<XqHeroRoleBean>("XqHeroRole", id);
        }
        /// <summary>
        /// Fetches the XqHeroStamp row for id. Stamp colours are in XqHeroStampcolor.
        /// </summary>
        public static XqHeroStampBean GetXqHeroStampData(int id)
        {

            if (__Hotfix0_GetXqHeroStampData != null)
            {
                return __Hotfix0_GetXqHeroStampData(id);
            }
            return JsonConfig.GetData<XqHeroStampBean>("XqHeroStamp", id);
        }
        /// <summary>
        /// Returns XqHeroStampcolor for id.
        /// </summary>
        public static XqHeroStampcolorBean GetXqHeroStampcolorData(int id)
        {

            if (__Hotfix0_GetXqHeroStampcolorData != null)
            {
                return __Hotfix0_GetXqHeroStampcolorData(id);
            }
            return JsonConfig.GetData<XqHeroStampcolorBean>("XqHeroStampcolor", id);
        }
        /// <summary>
        /// Reads XqHeroTalentMap by id.
        /// </summary>
        public static XqHeroTalentMapBean GetXqHeroTalentMapData(int id)
        {

            if (__Hotfix0_GetXqHeroTalentMapData != null)
            {
                return __Hotfix0_GetXqHeroTalentMapData(id);
            }
            return JsonConfig.GetData<XqHeroTalentMapBean>("XqHeroTalentMap", id);
        }
        /// <summary>
        /// Looks up id in XqHeroUpStar. This is the last Xq hero table.
        /// </summary>
        public static XqHeroUpStarBean GetXqHeroUpStarData(int id)
        {

            if (__Hotfix0_GetXqHeroUpStarData != null)
            {
                return __Hotfix0_GetXqHeroUpStarData(id);
            }
            return JsonConfig.GetData<XqHeroUpStarBean>("XqHeroUpStar", id);
        }
        /// <summary>
        /// Returns the XQHoly row for id. XQHolyIntensify is separate.
        /// </summary>
        public static XQHolyBean GetXQHolyData(int id)
        {

            if (__Hotfix0_GetXQHolyData != null)
            {
                return __Hotfix0_GetXQHolyData(id);
            }
            return JsonConfig.GetData<XQHolyBean>("XQHoly", id);
        }
        /// <summary>
        /// Reads XQHolyIntensify by id.
        /// </summary>
        public static XQHolyIntensifyBean GetXQHolyIntensifyData(int id)
        {

            if (__Hotfix0_GetXQHolyIntensifyData != null)
            {
                return __Hotfix0_GetXQHolyIntensifyData(id);
            }
            return JsonConfig.GetData<XQHolyIntensifyBean>("XQHolyIntensify", id);
        }
        /// <summary>
        /// Fetches XQItem by id, independent of the Item table.
        /// </summary>
        public static XQItemBean GetXQItemData(int id)
        {

            if (__Hotfix0_GetXQItemData != null)
            {
                return __Hotfix0_GetXQItemData(id);
            }
            return JsonConfig.GetData<XQItemBean>("XQItem", id);
        }
        /// <summary>
        /// Returns XqMonsterMore for id. XqMonsterTeam is a separate table.
        /// </summary>
        public static XqMonsterMoreBean GetXqMonsterMoreData(int id)
        {

            if (__Hotfix0_GetXqMonsterMoreData != null)
            {
                return __Hotfix0_GetXqMonsterMoreData(id);
            }
            return JsonConfig.GetData<XqMonsterMoreBean>("XqMonsterMore", id);
        }
        /// <summary>
        /// Reads XqMonsterTeam by id.
        /// </summary>
        public static XqMonsterTeamBean GetXqMonsterTeamData(int id)
        {

            if (__Hotfix0_GetXqMonsterTeamData != null)
            {
                return __Hotfix0_GetXqMonsterTeamData(id);
            }
            return JsonConfig.GetData<XqMonsterTeamBean>("XqMonsterTeam", id);
        }
        /// <summary>
        /// XqSkill lookup. These Xq skill getters mirror the plain Skill ones, but each reads its
        /// own table and delegate.
        /// </summary>
        public static XqSkillBean GetXqSkillData(int id)
        {

            if (__Hotfix0_GetXqSkillData != null)
            {
                return __Hotfix0_GetXqSkillData(id);
            }
            return JsonConfig.GetData<XqSkillBean>("XqSkill", id);
        }
        /// <summary>
        /// Returns XqSkillBuffer for id.
        /// </summary>
        public static XqSkillBufferBean GetXqSkillBufferData(int id)
        {

            if (__Hotfix0_GetXqSkillBufferData != null)
            {
                return __Hotfix0_GetXqSkillBufferData(id);
            }
            return JsonConfig.GetData<XqSkillBufferBean>("XqSkillBuffer", id);
        }
        /// <summary>
        /// Reads XqSkillBuffFactory by id.
        /// </summary>
        public static XqSkillBuffFactoryBean GetXqSkillBuffFactoryData(int id)
        {

            if (__Hotfix0_GetXqSkillBuffFactoryData != null)
            {
                return __Hotfix0_GetXqSkillBuffFactoryData(id);
            }
            return JsonConfig.GetData<XqSkillBuffFactoryBean>("XqSkillBuffFactory", id);
        }
        /// <summary>
        /// Looks up id in XqSkillClip.
        /// </summary>
        public static XqSkillClipBean GetXqSkillClipData(int id)
        {

            if (__Hotfix0_GetXqSkillClipData != null)
            {
                return __Hotfix0_GetXqSkillClipData(id);
            }
            return JsonConfig.GetData<XqSkillClipBean>("XqSkillClip", id);
        }
        /// <summary>
        /// Returns XqSkillConsume for id. This table has no plain Skill counterpart here.
        /// </summary>
        public static XqSkillConsumeBean GetXqSkillConsumeData(int id)
        {

            if (__Hotfix0_GetXqSkillConsumeData != null)
            {
                return __Hotfix0_GetXqSkillConsumeData(id);
            }
            return JsonConfig.GetData<XqSkillConsumeBean>("XqSkillConsume", id);
        }
        /// <summary>
        /// Reads XqSkillEffect by id.
        /// </summary>
        public static XqSkillEffectBean GetXqSkillEffectData(int id)
        {

            if (__Hotfix0_GetXqSkillEffectData != null)
            {
                return __Hotfix0_GetXqSkillEffectData(id);
            }
            return JsonConfig.GetData<XqSkillEffectBean>("XqSkillEffect", id);
        }
        /// <summary>
        /// Fetches XqSkillEffectHarmProp for id.
        /// </summary>
        public static XqSkillEffectHarmPropBean GetXqSkillEffectHarmPropData(int id)
        {

            if (__Hotfix0_GetXqSkillEffectHarmPropData != null)
            {
                return __Hotfix0_GetXqSkillEffectHarmPropData(id);
            }
            return JsonConfig.GetData<XqSkillEffectHarmPropBean>("XqSkillEffectHarmProp", id);
        }
        /// <summary>
        /// Returns the XqSkillStrengthen row for id.
        /// </summary>
        public static XqSkillStrengthenBean GetXqSkillStrengthenData(int id)
        {

            if (__Hotfix0_GetXqSkillStrengthenData != null)
            {
                return __Hotfix0_GetXqSkillStrengthenData(id);
            }
            return JsonConfig.GetData<XqSkillStrengthenBean>("XqSkillStrengthen", id);
        }
        /// <summary>
        /// Reads XqSkillTarget by id.
        /// </summary>
        public static XqSkillTargetBean GetXqSkillTargetData(int id)
        {

            if (__Hotfix0_GetXqSkillTargetData != null)
            {
                return __Hotfix0_GetXqSkillTargetData(id);
            }
            return JsonConfig.GetData<XqSkillTargetBean>("XqSkillTarget", id);
        }
        /// <summary>
        /// Looks up id in XqSkillTrigger.
        /// </summary>
        public static XqSkillTriggerBean GetXqSkillTriggerData(int id)
        {

            if (__Hotfix0_GetXqSkillTriggerData != null)
            {
                return __Hotfix0_GetXqSkillTriggerData(id);
            }
            return JsonConfig.GetData<XqSkillTriggerBean>("XqSkillTrigger", id);
        }
        /// <summary>
        /// Returns XqSkillTriggerCon for id.
        /// </summary>
        public static XqSkillTriggerConBean GetXqSkillTriggerConData(int id)
        {

            if (__Hotfix0_GetXqSkillTriggerConData != null)
            {
                return __Hotfix0_GetXqSkillTriggerConData(id);
            }
            return JsonConfig.GetData<XqSkillTriggerConBean>("XqSkillTriggerCon", id);
        }
        /// <summary>
        /// Reads XqTalent by id, separate from HeroTalent and XqHeroTalentMap.
        /// </summary>
        public static XqTalentBean GetXqTalentData(int id)
        {

            if (__Hotfix0_GetXqTalentData != null)
            {
                return __Hotfix0_GetXqTalentData(id);
            }
            return JsonConfig.GetData<XqTalentBean>("XqTalent", id);
        }
        /// <summary>
        /// Fetches Xqwakeup by id. This is the final typed getter, and its key differs from
        /// Xqawake.
        /// </summary>
        public static XqwakeupBean GetXqwakeupData(int id)
        {

            if (__Hotfix0_GetXqwakeupData != null)
            {
                return __Hotfix0_GetXqwakeupData(id);
            }
            return JsonConfig.GetData<XqwakeupBean>("Xqwakeup", id);
        }

        /// <summary>
        /// The constructor does nothing on its own. Since all tables and getters are static, an
        /// instance adds no data.
        /// </summary>
        public TableManager()
        {

            // When the constructor hotfix is set, it is passed the new instance, and that call is
            // the only work done during construction.
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }
    }
}
