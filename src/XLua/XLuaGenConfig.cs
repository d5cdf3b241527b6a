/*
 * Declares delegate types in the XLua namespace that fix call signatures for web-view, tweening,
 * table-lookup, formatting and UI members; the file holds no method bodies and no shared state.
 * Many signatures start with an object p0 argument ahead of the named ones, and several come in
 * get/set pairs, such as Delegate60 (p0 → Color) with Delegate61 (p0, Color value). Most
 * parameters other than numbers, bools, enums and Unity structs are typed object, while return
 * types stay concrete. Because each delegate is its own type, a method binds only to the signature
 * whose parameter types match it exactly.
 */
namespace XLua
{
    /// <summary>
    /// Delegate6 takes (float, bool, ControlType, bool) after p0, while Delegate7 takes the same
    /// four types as (float, ControlType, bool, bool). A method written for one order cannot be
    /// converted to the other, because C# matches parameter types by position.
    /// </summary>
    public delegate void __XLua_Gen_Delegate6(object p0, float realValue, bool isOnDrag, ETCBase.ControlType type, bool deltaTime);
    /// <summary>
    /// The two trailing bools here are isOnDrag-style flags next to deltaTime, so swapping them
    /// still compiles and fails silently; only the parameter order tells them apart.
    /// </summary>
    public delegate void __XLua_Gen_Delegate7(object p0, float realValue, ETCBase.ControlType type, bool isOnDrag, bool deltaTime);
    /// <summary>
    /// Vector3 is a struct, so the result comes back as a copy; changing it does not change
    /// whatever p0 holds.
    /// </summary>
    public delegate UnityEngine.Vector3 __XLua_Gen_Delegate8(object p0);

    /// <summary>
    /// completionHandler is typed object, so any reference or null compiles here; only the bound
    /// method decides what a missing handler means.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate58(object p0, bool fade, UniWebViewTransitionEdge edge, float duration, object completionHandler);
    /// <summary>
    /// Rect is a struct copied in by value, and duration comes before delay, both float; swapping
    /// them compiles without any warning.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate59(object p0, UnityEngine.Rect frame, float duration, float delay, object completionHandler);
    /// <summary>
    /// Paired with Delegate61 as a getter and setter over a Color value; Color is a struct, so each
    /// direction moves a copy.
    /// </summary>
    public delegate UnityEngine.Color __XLua_Gen_Delegate60(object p0);
    public delegate void __XLua_Gen_Delegate61(object p0, UnityEngine.Color value);
    /// <summary>
    /// Four bools in a row (show, animated, onTop, adjustInset) are matched only by position. A
    /// call such as (p0, true, false, true, false) means onTop is true, and reordering the
    /// arguments still compiles.
    /// </summary>
    public delegate void __XLua_Gen_Delegate62(object p0, bool show, bool animated, bool onTop, bool adjustInset);
    public delegate void __XLua_Gen_Delegate63(object p0, int keyCode);
    /// <summary>
    /// Getter half of a pair with Delegate65; the enum Level crosses by value in both directions.
    /// </summary>
    public delegate UniWebViewLogger.Level __XLua_Gen_Delegate64(object p0);
    public delegate void __XLua_Gen_Delegate65(object p0, UniWebViewLogger.Level value);
    /// <summary>
    /// With no arguments, a bound method has to take the logger from its own captured state or from
    /// static members.
    /// </summary>
    public delegate UniWebViewLogger __XLua_Gen_Delegate66();
    /// <summary>
    /// message is typed object, so a string passes with no conversion, while a value type would be
    /// boxed.
    /// </summary>
    public delegate void __XLua_Gen_Delegate67(object p0, UniWebViewLogger.Level level, object message);
    /// <summary>
    /// Unlike most first parameters in this file, p0 keeps the declared UniWebViewMessage type, so
    /// only arguments of that type compile.
    /// </summary>
    public delegate string __XLua_Gen_Delegate68(UniWebViewMessage p0);
    public delegate void __XLua_Gen_Delegate69(UniWebViewMessage p0, object value);
    /// <summary>
    /// Same UniWebViewMessage input as the two lines above, returning a string-to-string Dictionary
    /// instead of a single string.
    /// </summary>
    public delegate System.Collections.Generic.Dictionary<string, string> __XLua_Gen_Delegate70(UniWebViewMessage p0);
    /// <summary>
    /// There is no p0 here; the only argument is name, typed object, and the result is a
    /// UniWebViewNativeListener.
    /// </summary>
    public delegate UniWebViewNativeListener __XLua_Gen_Delegate71(object name);
    public delegate void __XLua_Gen_Delegate72(object p0, StartType startType);
    /// <summary>
    /// Returns a DOTween Tweener from p0 alone, so the bound method has to build or find the tween
    /// from that object.
    /// </summary>
    public delegate DG.Tweening.Tweener __XLua_Gen_Delegate73(object p0);
    /// <summary>
    /// key is typed object, so passing an int or other value type boxes it on the way in.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate74(object p0, object key);
    /// <summary>
    /// Neither action nor callback is typed as a delegate, so any object compiles for both.
    /// </summary>
    public delegate AsyGo __XLua_Gen_Delegate75(object action, object callback);
    public delegate string[] __XLua_Gen_Delegate76(object p0);
    /// <summary>
    /// args is a plain object[] with no params modifier, so callers must build the array
    /// themselves; passing loose arguments will not compile.
    /// </summary>
    public delegate void __XLua_Gen_Delegate77(object p0, object[] args);
    /// <summary>
    /// Takes only fileName, as object, and returns a Dictionary keyed by string with Md5Config
    /// values.
    /// </summary>
    public delegate System.Collections.Generic.Dictionary<string, Md5Config> __XLua_Gen_Delegate78(object fileName);
    public delegate UnityEventSBool __XLua_Gen_Delegate79(object p0);
    public delegate XEvent<SDouble> __XLua_Gen_Delegate80(object p0);
    /// <summary>
    /// Setter for a double, paired with Delegate82 as its getter; Delegate86 and 87 form the same
    /// pair for long.
    /// </summary>
    public delegate void __XLua_Gen_Delegate81(object p0, double value);
    public delegate double __XLua_Gen_Delegate82(object p0);
    /// <summary>
    /// Delegates 83, 84 and 85 differ only in the type of defValue: double, float and int. A method
    /// taking float binds only to 84, because delegate conversion allows no numeric widening of
    /// parameters.
    /// </summary>
    public delegate void __XLua_Gen_Delegate83(object p0, object key, double defValue);
    public delegate void __XLua_Gen_Delegate84(object p0, object key, float defValue);
    public delegate void __XLua_Gen_Delegate85(object p0, object key, int defValue);
    public delegate void __XLua_Gen_Delegate86(object p0, long value);
    public delegate long __XLua_Gen_Delegate87(object p0);

    /// <summary>
    /// Starts a run up to Delegate773 in which each delegate takes one int id and returns one
    /// game.tab bean type. The return type is part of the signature, so each bean type needs its
    /// own declaration.
    /// </summary>
    public delegate game.tab.AdvTokenBean __XLua_Gen_Delegate578(int id);
    public delegate game.tab.AinameBean __XLua_Gen_Delegate579(int id);
    public delegate game.tab.AncientRuinsBean __XLua_Gen_Delegate580(int id);
    public delegate game.tab.AncientRuinsZJBean __XLua_Gen_Delegate581(int id);
    public delegate game.tab.AppraisalBean __XLua_Gen_Delegate582(int id);
    public delegate game.tab.AServerOpenBean __XLua_Gen_Delegate583(int id);
    public delegate game.tab.ASundryBean __XLua_Gen_Delegate584(int id);
    public delegate game.tab.AttrBean __XLua_Gen_Delegate585(int id);
    public delegate game.tab.AuctionBean __XLua_Gen_Delegate586(int id);
    public delegate game.tab.AutoManageBean __XLua_Gen_Delegate587(int id);
    public delegate game.tab.BattleBean __XLua_Gen_Delegate588(int id);
    public delegate game.tab.BroadCastBean __XLua_Gen_Delegate589(int id);
    public delegate game.tab.BuffBean __XLua_Gen_Delegate590(int id);
    public delegate game.tab.CampBean __XLua_Gen_Delegate591(int id);
    public delegate game.tab.CampBonusBean __XLua_Gen_Delegate592(int id);
    public delegate game.tab.CampTrialBean __XLua_Gen_Delegate593(int id);
    public delegate game.tab.CampTrialOpenBean __XLua_Gen_Delegate594(int id);
    public delegate game.tab.ChallengeMapBean __XLua_Gen_Delegate595(int id);
    public delegate game.tab.ChangePlacesBean __XLua_Gen_Delegate596(int id);
    public delegate game.tab.ChapterListFFHBean __XLua_Gen_Delegate597(int id);
    public delegate game.tab.CombatvalueBean __XLua_Gen_Delegate598(int id);
    public delegate game.tab.CombatvalueEquipBean __XLua_Gen_Delegate599(int id);
    public delegate game.tab.CombatvalueHeroBean __XLua_Gen_Delegate600(int id);
    public delegate game.tab.DailyTasksBean __XLua_Gen_Delegate601(int id);
    public delegate game.tab.DailyTasksrewardBean __XLua_Gen_Delegate602(int id);
    public delegate game.tab.DareAwardBean __XLua_Gen_Delegate603(int id);
    public delegate game.tab.Dare_abyssBean __XLua_Gen_Delegate604(int id);
    public delegate game.tab.DiaLogueBean __XLua_Gen_Delegate605(int id);
    public delegate game.tab.EqmatchingBean __XLua_Gen_Delegate606(int id);
    public delegate game.tab.EquipBean __XLua_Gen_Delegate607(int id);
    public delegate game.tab.EquipBaptizeBean __XLua_Gen_Delegate608(int id);
    public delegate game.tab.EquipIntensifyBean __XLua_Gen_Delegate609(int id);
    public delegate game.tab.EquipProbabilityBean __XLua_Gen_Delegate610(int id);
    public delegate game.tab.EquipQualityBean __XLua_Gen_Delegate611(int id);
    public delegate game.tab.EquipQualityTinctBean __XLua_Gen_Delegate612(int id);
    public delegate game.tab.EquipQualityUpBean __XLua_Gen_Delegate613(int id);
    public delegate game.tab.EquipSellBean __XLua_Gen_Delegate614(int id);
    public delegate game.tab.EquipSuitBean __XLua_Gen_Delegate615(int id);
    public delegate game.tab.EscortBean __XLua_Gen_Delegate616(int id);
    public delegate game.tab.EscortEnemyBean __XLua_Gen_Delegate617(int id);
    public delegate game.tab.EscortQualityBean __XLua_Gen_Delegate618(int id);
    public delegate game.tab.EscortRandeventBean __XLua_Gen_Delegate619(int id);
    public delegate game.tab.EscortRewardBean __XLua_Gen_Delegate620(int id);
    public delegate game.tab.EscortRouteBean __XLua_Gen_Delegate621(int id);
    public delegate game.tab.EscortTaskBean __XLua_Gen_Delegate622(int id);
    public delegate game.tab.ExpeditionBean __XLua_Gen_Delegate623(int id);
    public delegate game.tab.ExpeditionArrbonusBean __XLua_Gen_Delegate624(int id);
    public delegate game.tab.ExpeditionElementBean __XLua_Gen_Delegate625(int id);
    public delegate game.tab.ExpeditionElementnumBean __XLua_Gen_Delegate626(int id);
    public delegate game.tab.ExpeditionEnemyBean __XLua_Gen_Delegate627(int id);
    public delegate game.tab.ExpeditionLevelBean __XLua_Gen_Delegate628(int id);
    public delegate game.tab.ExpeditionMapBean __XLua_Gen_Delegate629(int id);
    public delegate game.tab.ExpeditionShopBean __XLua_Gen_Delegate630(int id);
    public delegate game.tab.ExpeditionSkillBean __XLua_Gen_Delegate631(int id);
    public delegate game.tab.FailedGuidanceBean __XLua_Gen_Delegate632(int id);
    public delegate game.tab.FirstgameBean __XLua_Gen_Delegate633(int id);
    public delegate game.tab.FirstPayBean __XLua_Gen_Delegate634(int id);
    public delegate game.tab.FixedEquipBean __XLua_Gen_Delegate635(int id);
    public delegate game.tab.FormationBean __XLua_Gen_Delegate636(int id);
    public delegate game.tab.FunctionGuidBean __XLua_Gen_Delegate637(int id);
    public delegate game.tab.FunctionopenBean __XLua_Gen_Delegate638(int id);
    public delegate game.tab.GameObjectBean __XLua_Gen_Delegate639(int id);
    public delegate game.tab.GoldFightBean __XLua_Gen_Delegate640(int id);
    public delegate game.tab.GoldJurisdictionBean __XLua_Gen_Delegate641(int id);
    public delegate game.tab.GoldRankBean __XLua_Gen_Delegate642(int id);
    public delegate game.tab.GuideOpenConfigBean __XLua_Gen_Delegate643(int id);
    public delegate game.tab.HeroBean __XLua_Gen_Delegate644(int id);
    public delegate game.tab.HeroGrowUpBean __XLua_Gen_Delegate645(int id);
    public delegate game.tab.HeroJobGrowBean __XLua_Gen_Delegate646(int id);
    public delegate game.tab.HeroLvBean __XLua_Gen_Delegate647(int id);
    public delegate game.tab.HeroPurifiAddBean __XLua_Gen_Delegate648(int id);
    public delegate game.tab.HeroQualityAddBean __XLua_Gen_Delegate649(int id);
    public delegate game.tab.HeroRelationBean __XLua_Gen_Delegate650(int id);
    public delegate game.tab.HeroRoleBean __XLua_Gen_Delegate651(int id);
    public delegate game.tab.HeroskillLevelBean __XLua_Gen_Delegate652(int id);
    public delegate game.tab.HeroTalentBean __XLua_Gen_Delegate653(int id);
    public delegate game.tab.IntimacylvBean __XLua_Gen_Delegate654(int id);
    public delegate game.tab.IntimacySkillBean __XLua_Gen_Delegate655(int id);
    /// <summary>
    /// ItemBean here and XQItemBean in Delegate758 are different return types, so a lookup bound to
    /// one cannot stand in for the other.
    /// </summary>
    public delegate game.tab.ItemBean __XLua_Gen_Delegate656(int id);
    public delegate game.tab.ItemBoxBean __XLua_Gen_Delegate657(int id);
    public delegate game.tab.JDramaBean __XLua_Gen_Delegate658(int id);
    public delegate game.tab.JjcaiBean __XLua_Gen_Delegate659(int id);
    public delegate game.tab.JjclevelBean __XLua_Gen_Delegate660(int id);
    public delegate game.tab.JjcrankBean __XLua_Gen_Delegate661(int id);
    public delegate game.tab.JjcsundryBean __XLua_Gen_Delegate662(int id);
    public delegate game.tab.LeadingLvBean __XLua_Gen_Delegate663(int id);
    public delegate game.tab.LevelsFFHBean __XLua_Gen_Delegate664(int id);
    public delegate game.tab.MailBean __XLua_Gen_Delegate665(int id);
    public delegate game.tab.Main0TasksBean __XLua_Gen_Delegate666(int id);
    public delegate game.tab.MainInterfaceBean __XLua_Gen_Delegate667(int id);
    public delegate game.tab.MianTasksBean __XLua_Gen_Delegate668(int id);
    public delegate game.tab.MonsterSiegeBean __XLua_Gen_Delegate669(int id);
    public delegate game.tab.MonsterSiegeAddupBean __XLua_Gen_Delegate670(int id);
    public delegate game.tab.MonsterSiegeBossBean __XLua_Gen_Delegate671(int id);
    public delegate game.tab.MonsterSiegeSingleBean __XLua_Gen_Delegate672(int id);
    public delegate game.tab.NewGuideIDBean __XLua_Gen_Delegate673(int id);
    public delegate game.tab.NewGuideStoryBean __XLua_Gen_Delegate674(int id);
    public delegate game.tab.NobilityBean __XLua_Gen_Delegate675(int id);
    public delegate game.tab.NobilitytextBean __XLua_Gen_Delegate676(int id);
    public delegate game.tab.NpcArmyBean __XLua_Gen_Delegate677(int id);
    public delegate game.tab.OccupationMapBean __XLua_Gen_Delegate678(int id);
    public delegate game.tab.OnHookBean __XLua_Gen_Delegate679(int id);
    public delegate game.tab.OnlineReBean __XLua_Gen_Delegate680(int id);
    public delegate game.tab.PassiveSkillsBean __XLua_Gen_Delegate681(int id);
    public delegate game.tab.PassProgramBean __XLua_Gen_Delegate682(int id);
    public delegate game.tab.PayBean __XLua_Gen_Delegate683(int id);
    public delegate game.tab.PayActivityBean __XLua_Gen_Delegate684(int id);
    public delegate game.tab.PayGearBean __XLua_Gen_Delegate685(int id);
    public delegate game.tab.PayMonthBean __XLua_Gen_Delegate686(int id);
    public delegate game.tab.PaySpeActivityBean __XLua_Gen_Delegate687(int id);
    public delegate game.tab.PaySummaryBean __XLua_Gen_Delegate688(int id);
    public delegate game.tab.PayVideoBean __XLua_Gen_Delegate689(int id);
    public delegate game.tab.PlayerLockBean __XLua_Gen_Delegate690(int id);
    public delegate game.tab.PopUpBean __XLua_Gen_Delegate691(int id);
    public delegate game.tab.PrayBean __XLua_Gen_Delegate692(int id);
    public delegate game.tab.PromotionsBean __XLua_Gen_Delegate693(int id);
    public delegate game.tab.RebirthBean __XLua_Gen_Delegate694(int id);
    public delegate game.tab.RechargePassBean __XLua_Gen_Delegate695(int id);
    public delegate game.tab.ResonanceBean __XLua_Gen_Delegate696(int id);
    public delegate game.tab.ResourceRoomBean __XLua_Gen_Delegate697(int id);
    public delegate game.tab.ResourceTypeBean __XLua_Gen_Delegate698(int id);
    public delegate game.tab.RulesBean __XLua_Gen_Delegate699(int id);
    public delegate game.tab.ServerConfigFormalBean __XLua_Gen_Delegate700(int id);
    public delegate game.tab.ServerConfigIntranetTestBean __XLua_Gen_Delegate701(int id);
    public delegate game.tab.ServerConfigTestBean __XLua_Gen_Delegate702(int id);
    public delegate game.tab.SevenDayConfigBean __XLua_Gen_Delegate703(int id);
    public delegate game.tab.ShopBean __XLua_Gen_Delegate704(int id);
    public delegate game.tab.ShopConfigBean __XLua_Gen_Delegate705(int id);
    public delegate game.tab.SimpleAwardBean __XLua_Gen_Delegate706(int id);
    public delegate game.tab.Simple_abyssBean __XLua_Gen_Delegate707(int id);
    public delegate game.tab.SkillBean __XLua_Gen_Delegate708(int id);
    public delegate game.tab.SkillBufferBean __XLua_Gen_Delegate709(int id);
    public delegate game.tab.SkillBuffFactoryBean __XLua_Gen_Delegate710(int id);
    public delegate game.tab.SkillClipBean __XLua_Gen_Delegate711(int id);
    public delegate game.tab.SkillEffectBean __XLua_Gen_Delegate712(int id);
    public delegate game.tab.SkillEffectHarmPropBean __XLua_Gen_Delegate713(int id);
    public delegate game.tab.SkillStrengthenBean __XLua_Gen_Delegate714(int id);
    public delegate game.tab.SkillSubBean __XLua_Gen_Delegate715(int id);
    public delegate game.tab.SkillTargetBean __XLua_Gen_Delegate716(int id);
    public delegate game.tab.SkillTriggerBean __XLua_Gen_Delegate717(int id);
    public delegate game.tab.SkillTriggerConBean __XLua_Gen_Delegate718(int id);
    public delegate game.tab.SmallGameBean __XLua_Gen_Delegate719(int id);
    public delegate game.tab.SmallGameEXBean __XLua_Gen_Delegate720(int id);
    public delegate game.tab.SmallGameEXsBean __XLua_Gen_Delegate721(int id);
    public delegate game.tab.SmallGameVSpBean __XLua_Gen_Delegate722(int id);
    public delegate game.tab.SundryBean __XLua_Gen_Delegate723(int id);
    public delegate game.tab.TasksTypeBean __XLua_Gen_Delegate724(int id);
    public delegate game.tab.TDTasksBean __XLua_Gen_Delegate725(int id);
    public delegate game.tab.TechnologyBean __XLua_Gen_Delegate726(int id);
    public delegate game.tab.ThroughRewardBean __XLua_Gen_Delegate727(int id);
    public delegate game.tab.WingsBean __XLua_Gen_Delegate728(int id);
    public delegate game.tab.WingsSkillBean __XLua_Gen_Delegate729(int id);
    public delegate game.tab.WingsTalentBean __XLua_Gen_Delegate730(int id);
    public delegate game.tab.WorldMapBean __XLua_Gen_Delegate731(int id);
    public delegate game.tab.WorldMapasBean __XLua_Gen_Delegate732(int id);
    public delegate game.tab.WorShipBean __XLua_Gen_Delegate733(int id);
    public delegate game.tab.XQAttrBean __XLua_Gen_Delegate734(int id);
    public delegate game.tab.XqawakeBean __XLua_Gen_Delegate735(int id);
    public delegate game.tab.XQBlacksmithBean __XLua_Gen_Delegate736(int id);
    public delegate game.tab.XQBlacksmithAscensionBean __XLua_Gen_Delegate737(int id);
    public delegate game.tab.XQBlacksmithEquipBean __XLua_Gen_Delegate738(int id);
    public delegate game.tab.XQEqmatchingBean __XLua_Gen_Delegate739(int id);
    public delegate game.tab.XQEquipBean __XLua_Gen_Delegate740(int id);
    public delegate game.tab.XqEquipIntensifyBean __XLua_Gen_Delegate741(int id);
    public delegate game.tab.XQEquipProbabilityBean __XLua_Gen_Delegate742(int id);
    public delegate game.tab.XQEquipQualityTinctBean __XLua_Gen_Delegate743(int id);
    public delegate game.tab.XQEquipSuitBean __XLua_Gen_Delegate744(int id);
    public delegate game.tab.XqHeroconvertBean __XLua_Gen_Delegate745(int id);
    public delegate game.tab.XqHeroExpBean __XLua_Gen_Delegate746(int id);
    public delegate game.tab.XqHeroGoldBean __XLua_Gen_Delegate747(int id);
    public delegate game.tab.XqHeroIntimacyBean __XLua_Gen_Delegate748(int id);
    public delegate game.tab.XqHeroPanelPowerBean __XLua_Gen_Delegate749(int id);
    public delegate game.tab.XqHeropropertyBean __XLua_Gen_Delegate750(int id);
    public delegate game.tab.XqHeroRoleBean __XLua_Gen_Delegate751(int id);
    public delegate game.tab.XqHeroStampBean __XLua_Gen_Delegate752(int id);
    public delegate game.tab.XqHeroStampcolorBean __XLua_Gen_Delegate753(int id);
    public delegate game.tab.XqHeroTalentMapBean __XLua_Gen_Delegate754(int id);
    public delegate game.tab.XqHeroUpStarBean __XLua_Gen_Delegate755(int id);
    public delegate game.tab.XQHolyBean __XLua_Gen_Delegate756(int id);
    public delegate game.tab.XQHolyIntensifyBean __XLua_Gen_Delegate757(int id);
    public delegate game.tab.XQItemBean __XLua_Gen_Delegate758(int id);
    public delegate game.tab.XqMonsterMoreBean __XLua_Gen_Delegate759(int id);
    public delegate game.tab.XqMonsterTeamBean __XLua_Gen_Delegate760(int id);
    public delegate game.tab.XqSkillBean __XLua_Gen_Delegate761(int id);
    public delegate game.tab.XqSkillBufferBean __XLua_Gen_Delegate762(int id);
    public delegate game.tab.XqSkillBuffFactoryBean __XLua_Gen_Delegate763(int id);
    public delegate game.tab.XqSkillClipBean __XLua_Gen_Delegate764(int id);
    public delegate game.tab.XqSkillConsumeBean __XLua_Gen_Delegate765(int id);
    public delegate game.tab.XqSkillEffectBean __XLua_Gen_Delegate766(int id);
    public delegate game.tab.XqSkillEffectHarmPropBean __XLua_Gen_Delegate767(int id);
    public delegate game.tab.XqSkillStrengthenBean __XLua_Gen_Delegate768(int id);
    public delegate game.tab.XqSkillTargetBean __XLua_Gen_Delegate769(int id);
    public delegate game.tab.XqSkillTriggerBean __XLua_Gen_Delegate770(int id);
    public delegate game.tab.XqSkillTriggerConBean __XLua_Gen_Delegate771(int id);
    public delegate game.tab.XqTalentBean __XLua_Gen_Delegate772(int id);
    /// <summary>
    /// Ends the single-id lookup run; the declarations after this use other key shapes or no key at
    /// all.
    /// </summary>
    public delegate game.tab.XqwakeupBean __XLua_Gen_Delegate773(int id);

    /// <summary>
    /// Both keys are int, so (reincarnationLv 3, washLv 5) and (5, 3) compile the same way, and
    /// only argument order keeps them apart.
    /// </summary>
    public delegate game.tab.HeroPurifiAddBean __XLua_Gen_Delegate774(int reincarnationLv, int washLv);
    /// <summary>
    /// Takes no argument and returns a whole Dictionary keyed by int. Delegates 775 to 791 repeat
    /// this shape for other bean types, apart from 781 to 783 and 789.
    /// </summary>
    public delegate System.Collections.Generic.Dictionary<int, game.tab.ExpeditionMapBean> __XLua_Gen_Delegate775();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.CampBonusBean> __XLua_Gen_Delegate776();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.ExpeditionLevelBean> __XLua_Gen_Delegate777();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.PlayerLockBean> __XLua_Gen_Delegate778();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.JjcrankBean> __XLua_Gen_Delegate779();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.HeroGrowUpBean> __XLua_Gen_Delegate780();
    /// <summary>
    /// heroTid comes before awakenLv; both are int, so a swapped call compiles unnoticed.
    /// </summary>
    public delegate game.tab.HeroQualityAddBean __XLua_Gen_Delegate781(int heroTid, int awakenLv);
    /// <summary>
    /// star comes before starLv, again two ints matched only by position.
    /// </summary>
    public delegate game.tab.EquipQualityBean __XLua_Gen_Delegate782(int star, int starLv);
    /// <summary>
    /// Takes no id and returns one ASundryBean directly rather than a dictionary; Delegate789 does
    /// the same for CombatvalueBean.
    /// </summary>
    public delegate game.tab.ASundryBean __XLua_Gen_Delegate783();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.FormationBean> __XLua_Gen_Delegate784();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.ChapterListFFHBean> __XLua_Gen_Delegate785();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.LevelsFFHBean> __XLua_Gen_Delegate786();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.GoldRankBean> __XLua_Gen_Delegate787();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.GoldFightBean> __XLua_Gen_Delegate788();
    public delegate game.tab.CombatvalueBean __XLua_Gen_Delegate789();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.CampBean> __XLua_Gen_Delegate790();
    public delegate System.Collections.Generic.Dictionary<int, game.tab.OnHookBean> __XLua_Gen_Delegate791();
    /// <summary>
    /// value and maxValue are adjacent doubles, and tid and type are both int; each pair depends on
    /// position alone.
    /// </summary>
    public delegate void __XLua_Gen_Delegate792(object p0, int tid, double value, double maxValue, int type, object local);
    /// <summary>
    /// Nine parameters: p0, four object collections, then four ints (suit, mainAttrId, addAttrId1,
    /// addAttrId2). The type system does not stop the ints from being mixed up.
    /// </summary>
    public delegate void __XLua_Gen_Delegate793(object p0, object posList, object equipQualityList, object equipLvList, object equipIntensifyList, int suit, int mainAttrId, int addAttrId1, int addAttrId2);
    /// <summary>
    /// Both Vector3 arguments are copied in, so the bound method cannot change the caller's vectors
    /// through a or b.
    /// </summary>
    public delegate float __XLua_Gen_Delegate794(object p0, UnityEngine.Vector3 a, UnityEngine.Vector3 b);
    public delegate string __XLua_Gen_Delegate795(object p0, long downTime);
    /// <summary>
    /// long values sit at both ends (startTIme, endTime) with int, object and double between them;
    /// a method needs exactly this type order to bind.
    /// </summary>
    public delegate void __XLua_Gen_Delegate796(object p0, object eventList, long startTIme, int quality, object awardList, double multiple, long endTime);
    /// <summary>
    /// startTime comes before endTime, both long; a reversed call compiles and yields whatever the
    /// bound method makes of a negative span.
    /// </summary>
    public delegate string __XLua_Gen_Delegate797(object p0, long startTime, long endTime);
    public delegate System.Collections.Generic.HashSet<string> __XLua_Gen_Delegate798(object p0);
    public delegate game.tab.XqHeroconvertBean __XLua_Gen_Delegate799(object p0, int star, int camp);
    /// <summary>
    /// tid comes before count, both int, after an object btn.
    /// </summary>
    public delegate void __XLua_Gen_Delegate800(object p0, object btn, int tid, int count);
    /// <summary>
    /// No p0, so this shape fits only methods that need nothing besides the discount int.
    /// </summary>
    public delegate string __XLua_Gen_Delegate801(int discount);
    /// <summary>
    /// The three stage objects come first, then three ints in the order newIntegration,
    /// lastIntegration, remainIntegration.
    /// </summary>
    public delegate void __XLua_Gen_Delegate802(object p0, int type, object currentStage, object nextStage, object lastStage, int newIntegration, int lastIntegration, int remainIntegration);
    /// <summary>
    /// Same return type as Delegate804 below; this one also takes currentStage, while 804 works
    /// from p0 alone.
    /// </summary>
    public delegate game.tab.JjclevelBean __XLua_Gen_Delegate803(object p0, object currentStage);
    public delegate game.tab.JjclevelBean __XLua_Gen_Delegate804(object p0);
    public delegate game.AttrModel __XLua_Gen_Delegate805(object p0, int equipLv, object basicAttr, int equipId);
    public delegate System.Collections.Generic.List<game.AttrModel> __XLua_Gen_Delegate806(object p0, object data);
    /// <summary>
    /// Six button objects run from min to max (minBtn, subTenBtn, subBtn, addBtn, addTenBtn,
    /// maxBtn), followed by text and an int amount. All the objects are typed object, so their
    /// order is unchecked.
    /// </summary>
    public delegate void __XLua_Gen_Delegate807(object p0, object minBtn, object subTenBtn, object subBtn, object addBtn, object addTenBtn, object maxBtn, object text, int amount);
    public delegate string __XLua_Gen_Delegate808(object p0, object campBean, int upCount);
    public delegate System.Collections.Generic.List<game.tab.AncientRuinsBean> __XLua_Gen_Delegate809(object p0, int chapterId);
    public delegate game.ui.Common.UI_BattleUnit __XLua_Gen_Delegate810(object p0, object heroUpModel);
    public delegate game.BattleUnitManager __XLua_Gen_Delegate811();
    public delegate game.ui.Common.UI_BattleUnit __XLua_Gen_Delegate812(object p0);
    public delegate game.BattleGuideManager __XLua_Gen_Delegate813();
    /// <summary>
    /// Takes a timeStr object and an int time and returns a long.
    /// </summary>
    public delegate long __XLua_Gen_Delegate814(object p0, object timeStr, int time);
    public delegate System.Collections.Generic.List<game.model.EctypeRoomModel> __XLua_Gen_Delegate815(object p0, int _type);
    public delegate game.FailGuideManager __XLua_Gen_Delegate816();
    public delegate System.Collections.Generic.List<int> __XLua_Gen_Delegate817(object p0, int type);
    public delegate System.Collections.Generic.List<game.model.HeroUpModel> __XLua_Gen_Delegate818(object p0, int type);
    /// <summary>
    /// No p0; an int type alone selects the returned IFGuideStep.
    /// </summary>
    public delegate game.IFGuideStep __XLua_Gen_Delegate819(int type);
    /// <summary>
    /// Three float totals follow data and view, in the order atk, injured, cure.
    /// </summary>
    public delegate void __XLua_Gen_Delegate820(object p0, object data, object view, float atkTotal, float injuredTotal, float cureTotal);
    public delegate string __XLua_Gen_Delegate821(object p0, float num);
    public delegate void __XLua_Gen_Delegate822(object p0, int step, object guideView, object guideMaskView);
    public delegate game.tab.ItemBean __XLua_Gen_Delegate823(object p0);
    public delegate void __XLua_Gen_Delegate824(object p0, object componentName, bool isNext, bool isLv, int starlv);
    public delegate void __XLua_Gen_Delegate825(object p0, object view, int tid, double value, object equip);
    public delegate void __XLua_Gen_Delegate826(object p0, int quality, object power, object spirit, object physique, object aptitude);
    public delegate game.tab.GoldJurisdictionBean __XLua_Gen_Delegate827(object p0, int tid, int heroTid);
    public delegate void __XLua_Gen_Delegate828(object p0, long endTime, long checkTime);
    public delegate game.tab.GoldFightBean __XLua_Gen_Delegate829(object p0);
    /// <summary>
    /// TimeSpan is a struct, so the span is copied in by value.
    /// </summary>
    public delegate string __XLua_Gen_Delegate830(object p0, System.TimeSpan timeSpan);
    public delegate game.ui.TextPopup.UI_ItemPoint __XLua_Gen_Delegate831(object p0);
    public delegate game.tab.HeroGrowUpBean __XLua_Gen_Delegate832(object p0, int quality);
    public delegate void __XLua_Gen_Delegate833(object p0, object currentAttr, object nextAttr, int currentFightPower, int nextFightPower, int starLv, int awakenLv, int quality);
    public delegate game.HintPreView __XLua_Gen_Delegate834();
    /// <summary>
    /// cmd and code are short. An int constant in range converts implicitly, but an int variable
    /// needs an explicit (short) cast to compile.
    /// </summary>
    public delegate void __XLua_Gen_Delegate835(object p0, short cmd, short code, object errorMsg);
    /// <summary>
    /// Delegates 298 to 303 take no p0 and turn numbers into a string, so they fit methods that
    /// need only their numeric arguments.
    /// </summary>
    public delegate string __XLua_Gen_Delegate836(int id, double value);
    public delegate string __XLua_Gen_Delegate837(double value, double max);
    /// <summary>
    /// equipId, attrid and value come in that order; only value is double, so swapping the first
    /// two ints compiles.
    /// </summary>
    public delegate string __XLua_Gen_Delegate838(int equipId, int attrid, double value);
    public delegate string __XLua_Gen_Delegate839(int equipId, int attrId);
    public delegate string __XLua_Gen_Delegate840(int id, double value, int skillType);
    public delegate string __XLua_Gen_Delegate841(long num);
    /// <summary>
    /// Takes one object, fightResultStruct, and returns a typed FightResultResponse, so the caller
    /// gets the typed result without casting.
    /// </summary>
    public delegate game.proto.FightResultResponse __XLua_Gen_Delegate842(object fightResultStruct);
    /// <summary>
    /// All four arguments are object. Delegate306 keeps the names as object but types type and harm
    /// as int.
    /// </summary>
    public delegate string __XLua_Gen_Delegate843(object attackRole, object beAttackedRole, object harm, object skillStruct);
    public delegate string __XLua_Gen_Delegate844(object attackRoleName, object beAttackedRoleName, int type, int harm);
    /// <summary>
    /// Identical to Delegate308 except for the third parameter, int aptitude here and bool
    /// isMonster there; that one type decides which shape a method binds to.
    /// </summary>
    public delegate void __XLua_Gen_Delegate845(object view, int heroTid, int aptitude, bool isPartner, int rank);
    public delegate void __XLua_Gen_Delegate846(object view, int heroTid, bool isMonster, bool isPartner, int rank);
    /// <summary>
    /// Nine parameters end in bool isBoss, bool isPartner and int rank. The five ints before them
    /// (quality, job, camp, damageType) are matched only by position.
    /// </summary>
    public delegate void __XLua_Gen_Delegate847(object view, object avatar, int quality, int job, int camp, int damageType, bool isBoss, bool isPartner, int rank);
    public delegate void __XLua_Gen_Delegate848(object button, int equipLv, int equipStar, int quality, object iconStr, int damageType, int authenticate);
    public delegate void __XLua_Gen_Delegate849(object item, object data, long goldNum, bool isShowNum);
    public delegate void __XLua_Gen_Delegate850(object item, object data, bool isShowLv, bool isShowNum);
    /// <summary>
    /// Delegates 313 to 316 all carry bool useGreenColorUpValue, but at different places: last here
    /// and in 314 and 316, and before int attrtype in 315.
    /// </summary>
    public delegate void __XLua_Gen_Delegate851(object gComponent, object equipModel, int attrID, double attrValue, int attrType, bool useGreenColorUpValue);
    public delegate void __XLua_Gen_Delegate852(object gComponent, object equipModel, object nextAttrDic, object attrID, double attrValue, bool useGreenColorUpValue);
    /// <summary>
    /// Nine parameters, with attrID typed object while tid, authenticate and attrtype are int.
    /// </summary>
    public delegate void __XLua_Gen_Delegate853(object gComponent, int tid, int authenticate, object nextAttrDic, object attrID, double attrValue, object randomList, bool useGreenColorUpValue, int attrtype);
    /// <summary>
    /// pos comes just before the final bool, after attrType; both pos and attrType are int.
    /// </summary>
    public delegate void __XLua_Gen_Delegate854(object gComponent, object randomList, int authenticate, int attrID, double attrValue, int attrType, int pos, bool useGreenColorUpValue);
    public delegate int __XLua_Gen_Delegate855(int armyTid);
    /// <summary>
    /// Takes the list as object plus a bool isConceal and returns a typed List of NewEquipModel.
    /// </summary>
    public delegate System.Collections.Generic.List<game.NewEquipModel> __XLua_Gen_Delegate856(object list, bool isConceal);
    /// <summary>
    /// Looks up an IView by a viewName typed object, while Delegate858 does the same by an int
    /// viewId; a method fits only the key type it declares.
    /// </summary>
    public delegate com.fentavan.mvc.view.IView __XLua_Gen_Delegate857(object viewName);
    public delegate com.fentavan.mvc.view.IView __XLua_Gen_Delegate858(int viewId);
    /// <summary>
    /// viewId comes first, then viewName and openViewParam, both typed object.
    /// </summary>
    public delegate void __XLua_Gen_Delegate859(int viewId, object viewName, object openViewParam);
    /// <summary>
    /// Returns bool from an int funId and two objects, param and selfView.
    /// </summary>
    public delegate bool __XLua_Gen_Delegate860(int funId, object param, object selfView);
    public delegate bool __XLua_Gen_Delegate861(int viewId, object viewName);
    /// <summary>
    /// Vector2 goes in and comes out by value, so the input is never changed in place.
    /// </summary>
    public delegate UnityEngine.Vector2 __XLua_Gen_Delegate862(UnityEngine.Vector2 view);
    /// <summary>
    /// From here to the end, each delegate takes no arguments and returns one concrete UI view or
    /// item type, so a bound method must find or create the instance from its own state.
    /// </summary>
    public delegate game.ui.encounterBattle.UI_EncounterBattleView __XLua_Gen_Delegate863();
    public delegate game.ui.encounterBattle.UI_Item __XLua_Gen_Delegate864();
    public delegate game.ui.WorldMapTeleportPopup.UI_WorldMapTeleportPopupView __XLua_Gen_Delegate865();
    public delegate game.ui.WorldMapInfoPopup.UI_WorldMapInfoPopupView __XLua_Gen_Delegate866();
    public delegate game.ui.WorldMap.UI_ActivityBtn __XLua_Gen_Delegate867();
    public delegate game.ui.WorldMap.UI_EscortEnemiesCar __XLua_Gen_Delegate868();
    public delegate game.ui.WorldMap.UI_EscortEventTipsView __XLua_Gen_Delegate869();
    public delegate game.ui.WorldMap.UI_EscortGoodsHintView __XLua_Gen_Delegate870();
    public delegate game.ui.WorldMap.UI_EscortListView __XLua_Gen_Delegate871();
    public delegate game.ui.WorldMap.UI_EscortRecordText __XLua_Gen_Delegate872();
    public delegate game.ui.WorldMap.UI_EscortTaskAndRecordView __XLua_Gen_Delegate873();
    /// <summary>
    /// Closes the run of parameterless UI accessors with the escort view type.
    /// </summary>
    public delegate game.ui.WorldMap.UI_EscortView __XLua_Gen_Delegate874();
}
