/*
 * Declares delegate types, each fixing one call shape so a callable can be bound to it and invoked
 * with exactly those argument and return types. Most take no arguments and return one concrete UI
 * component type. The rest mix object parameters with typed ones such as int, long, float and
 * Vector2, and one takes nothing and returns nothing. Reference-type parameters are typed only as
 * object or object[], while value-type parameters and every return type keep their precise types.
 * The first block is ordered by the numeric suffix read as text, so 88 falls between 879 and 880,
 * and 9 falls between 899 and 90.
 */
namespace XLua
{
	/// <summary>
	/// Parameterless factory shape: with no input, the bound function alone decides which
	/// UI_ItemContext instance comes back, whether it is new or reused. Every other parameterless
	/// delegate here that returns a game.ui type repeats this pattern, one delegate per UI class,
	/// because the return type is never widened to object.
	/// </summary>
	public delegate game.ui.WorldMap.UI_ItemContext __XLua_Gen_Delegate875();
	public delegate game.ui.WorldMap.UI_MapBtn __XLua_Gen_Delegate876();
	public delegate game.ui.WorldMap.UI_MapContent __XLua_Gen_Delegate877();
	public delegate game.ui.WorldMap.UI_MapInfo __XLua_Gen_Delegate878();
	public delegate game.ui.WorldMap.UI_MapMask __XLua_Gen_Delegate879();
	/// <summary>
	/// Receiver and key as object plus a long default; the long travels as a 64-bit value, so a
	/// default such as 5000000000, beyond int range, passes through without truncation.
	/// </summary>
	public delegate void __XLua_Gen_Delegate88(object p0, object key, long defValue);
	public delegate game.ui.WorldMap.UI_NewWorldMapView __XLua_Gen_Delegate880();
	public delegate game.ui.WorldMap.UI_PlayerItem __XLua_Gen_Delegate881();
	public delegate game.ui.WorldMap.UI_Point __XLua_Gen_Delegate882();
	public delegate game.ui.WorldMap.UI_TabBtn __XLua_Gen_Delegate883();
	public delegate game.ui.WorldMap.UI_WorldMap __XLua_Gen_Delegate884();
	public delegate game.ui.WorldMap.UI_WorldMapView __XLua_Gen_Delegate885();
	/// <summary>
	/// Classes sharing a short name in different namespaces, such as UI_Item here and in WinPopup,
	/// Tower, PlayExpeditionSelectItemPopup and ItemGetWay, are distinct return types, so each
	/// needs its own delegate.
	/// </summary>
	public delegate game.ui.WorldBoss.UI_Item __XLua_Gen_Delegate886();
	public delegate game.ui.WorldBoss.UI_WorldBossDropPopupView __XLua_Gen_Delegate887();
	public delegate game.ui.WorldBoss.UI_WorldBossLimitPopupView __XLua_Gen_Delegate888();
	public delegate game.ui.WorldBoss.UI_WorldBossUnopenPopupView __XLua_Gen_Delegate889();
	/// <summary>
	/// One object in, a UnityEventSString out, with the result kept at its declared type.
	/// </summary>
	public delegate UnityEventSString __XLua_Gen_Delegate89(object p0);
	public delegate game.ui.WorldBoss.UI_WorldBossView __XLua_Gen_Delegate890();
	public delegate game.ui.WorldBoss.UI_screenComboBox_popup __XLua_Gen_Delegate891();
	public delegate game.ui.World.UI_LittleChatItem __XLua_Gen_Delegate892();
	public delegate game.ui.World.UI_MessageLittleBox __XLua_Gen_Delegate893();
	public delegate game.ui.World.UI_WorldView __XLua_Gen_Delegate894();
	public delegate game.ui.WingUp.UI_BreakthroughBtn __XLua_Gen_Delegate895();
	public delegate game.ui.WingUp.UI_CultureBtn __XLua_Gen_Delegate896();
	public delegate game.ui.WingUp.UI_TalentBtn __XLua_Gen_Delegate897();
	public delegate game.ui.WingUp.UI_WingBreakthroughTipsView __XLua_Gen_Delegate898();
	public delegate game.ui.WingUp.UI_WingUpView __XLua_Gen_Delegate899();
	/// <summary>
	/// One object in, a float out; the float comes back as a plain value because the return type is
	/// not widened to object.
	/// </summary>
	public delegate float __XLua_Gen_Delegate9(object p0);
	/// <summary>
	/// Level-and-message shape: logLevel stays an int, while message is typed object, so any
	/// reference, including a string, can be passed.
	/// </summary>
	public delegate void __XLua_Gen_Delegate90(int logLevel, object message);
	public delegate game.ui.WingParticulars.UI_WingParticularsView __XLua_Gen_Delegate900();
	public delegate game.ui.WingCompare.UI_WingCompareItem __XLua_Gen_Delegate901();
	public delegate game.ui.WingCompare.UI_WingCompareView __XLua_Gen_Delegate902();
	public delegate game.ui.WinPopup.UI_Item __XLua_Gen_Delegate903();
	public delegate game.ui.WinPopup.UI_WinPopupView __XLua_Gen_Delegate904();
	public delegate game.ui.WebContainer.UI_WebContainerView __XLua_Gen_Delegate905();
	public delegate game.ui.Web.UI_WebView __XLua_Gen_Delegate906();
	public delegate game.ui.Video.UI_VideoView __XLua_Gen_Delegate907();
	public delegate game.ui.TrusteeshipHelperBoss.UI_TrusteeshipHelperBossView __XLua_Gen_Delegate908();
	public delegate game.ui.TrusteeshipHelper.UI_TrusteeshipHelperView __XLua_Gen_Delegate909();
	/// <summary>
	/// Format variant of the previous shape. args is a plain object[] without params, so callers
	/// must build the array themselves, for example new object[] { 3 } for one argument, and an int
	/// placed in it is boxed.
	/// </summary>
	public delegate void __XLua_Gen_Delegate91(int logLevel, object format, object[] args);
	public delegate game.ui.TrialTower.UI_AwardPopupListItem __XLua_Gen_Delegate910();
	public delegate game.ui.TrialTower.UI_BossHead __XLua_Gen_Delegate911();
	public delegate game.ui.TrialTower.UI_ChallengeAwardBtn __XLua_Gen_Delegate912();
	public delegate game.ui.TrialTower.UI_PlayerItem __XLua_Gen_Delegate913();
	public delegate game.ui.TrialTower.UI_RankTabBtn __XLua_Gen_Delegate914();
	public delegate game.ui.TrialTower.UI_StarItem __XLua_Gen_Delegate915();
	public delegate game.ui.TrialTower.UI_TowerFloor __XLua_Gen_Delegate916();
	public delegate game.ui.TrialTower.UI_TrialAwardPopupView __XLua_Gen_Delegate917();
	public delegate game.ui.TrialTower.UI_TrialCoursePopupView __XLua_Gen_Delegate918();
	public delegate game.ui.TrialTower.UI_TrialRankView __XLua_Gen_Delegate919();
	/// <summary>
	/// Returns a DOTween LoopType enum from one object; as an enum it comes back by value.
	/// </summary>
	public delegate DG.Tweening.LoopType __XLua_Gen_Delegate92(object p0);
	public delegate game.ui.TrialTower.UI_TrialTowerView __XLua_Gen_Delegate920();
	public delegate game.ui.TowerRank.UI_TowerRankItem __XLua_Gen_Delegate921();
	public delegate game.ui.TowerRank.UI_TowerRankView __XLua_Gen_Delegate922();
	public delegate game.ui.TowerLayerInfo.UI_LayerInfoItem __XLua_Gen_Delegate923();
	public delegate game.ui.TowerLayerInfo.UI_TowerLayerInfoView __XLua_Gen_Delegate924();
	public delegate game.ui.Tower.UI_Item __XLua_Gen_Delegate925();
	public delegate game.ui.Tower.UI_TowerView __XLua_Gen_Delegate926();
	public delegate game.ui.Tips.UI_ChangeNickNameView __XLua_Gen_Delegate927();
	public delegate game.ui.Tips.UI_CommonTipView __XLua_Gen_Delegate928();
	public delegate game.ui.Tips.UI_CongratulationGetIconDoubleView __XLua_Gen_Delegate929();
	/// <summary>
	/// Four inputs, path, animName, target and an object[] of extra args, produce a DoResult.
	/// </summary>
	public delegate DoResult __XLua_Gen_Delegate93(object path, object animName, object target, object[] args);
	public delegate game.ui.Tips.UI_CongratulationGetIconView __XLua_Gen_Delegate930();
	public delegate game.ui.Tips.UI_Effect __XLua_Gen_Delegate931();
	public delegate game.ui.Tips.UI_FightPowerUpItem __XLua_Gen_Delegate932();
	public delegate game.ui.Tips.UI_GetNewHeroTipsView __XLua_Gen_Delegate933();
	public delegate game.ui.Tips.UI_HeadPortraitView __XLua_Gen_Delegate934();
	public delegate game.ui.Tips.UI_HeroAwakenUpTipsView __XLua_Gen_Delegate935();
	public delegate game.ui.Tips.UI_HeroLvlUpOverbrimTipsView __XLua_Gen_Delegate936();
	public delegate game.ui.Tips.UI_HeroStarUpTipsView __XLua_Gen_Delegate937();
	public delegate game.ui.Tips.UI_ItemScale __XLua_Gen_Delegate938();
	public delegate game.ui.Tips.UI_LackOfMaterialView __XLua_Gen_Delegate939();
	/// <summary>
	/// Same target and args pair as the previous shape, with a leading object and no result.
	/// </summary>
	public delegate void __XLua_Gen_Delegate94(object p0, object target, object[] args);
	public delegate game.ui.Tips.UI_LevelUpTipsView __XLua_Gen_Delegate940();
	public delegate game.ui.Tips.UI_PrayTenTimeView __XLua_Gen_Delegate941();
	public delegate game.ui.Tips.UI_SettingView __XLua_Gen_Delegate942();
	public delegate game.ui.Tips.UI_StarUpItem __XLua_Gen_Delegate943();
	public delegate game.ui.Tips.UI_heroHeadItem __XLua_Gen_Delegate944();
	public delegate game.ui.ThreeDayBoon.UI_ThreeDayBoonView __XLua_Gen_Delegate945();
	public delegate game.ui.TextPopup.UI_ItemPoint __XLua_Gen_Delegate946();
	public delegate game.ui.TextPopup.UI_TextPopupItem __XLua_Gen_Delegate947();
	public delegate game.ui.TextPopup.UI_TextPopupView __XLua_Gen_Delegate948();
	public delegate game.ui.Tech.UI_TechResetView __XLua_Gen_Delegate949();
	/// <summary>
	/// Returns a System.Collections.IEnumerator, so the caller receives a sequence stepped through
	/// MoveNext rather than a finished value; unlike the shapes above, args here is a single
	/// object, not an array.
	/// </summary>
	public delegate System.Collections.IEnumerator __XLua_Gen_Delegate95(object p0, object args);
	public delegate game.ui.Tech.UI_TechView __XLua_Gen_Delegate950();
	public delegate game.ui.Tech.UI_techItem __XLua_Gen_Delegate951();
	public delegate game.ui.Task.UI_AchieveTaskView __XLua_Gen_Delegate952();
	public delegate game.ui.Task.UI_AwardShowView __XLua_Gen_Delegate953();
	public delegate game.ui.Task.UI_DailyAwardView __XLua_Gen_Delegate954();
	public delegate game.ui.Task.UI_DailyTaskItem __XLua_Gen_Delegate955();
	public delegate game.ui.Task.UI_DailyTaskView __XLua_Gen_Delegate956();
	public delegate game.ui.Task.UI_DayilyTaskItem __XLua_Gen_Delegate957();
	public delegate game.ui.Task.UI_GetAwardBtn __XLua_Gen_Delegate958();
	public delegate game.ui.Task.UI_MainTaskInfoItem __XLua_Gen_Delegate959();
	/// <summary>
	/// Returns a UnityEngine.GameObject from p0, a path and a parent, all three typed object.
	/// </summary>
	public delegate UnityEngine.GameObject __XLua_Gen_Delegate96(object p0, object path, object parent);
	public delegate game.ui.Task.UI_MainTaskView __XLua_Gen_Delegate960();
	public delegate game.ui.Task.UI_NewTaskView __XLua_Gen_Delegate961();
	public delegate game.ui.Task.UI_OccupyTaskView __XLua_Gen_Delegate962();
	public delegate game.ui.Task.UI_TaskBox __XLua_Gen_Delegate963();
	public delegate game.ui.Task.UI_TaskView __XLua_Gen_Delegate964();
	public delegate game.ui.TalentTree.UI_BigNodeBtn __XLua_Gen_Delegate965();
	public delegate game.ui.TalentTree.UI_SmallNodeBtn __XLua_Gen_Delegate966();
	public delegate game.ui.TalentTree.UI_TalentResetTipsView __XLua_Gen_Delegate967();
	public delegate game.ui.TalentTree.UI_TalentTips1View __XLua_Gen_Delegate968();
	public delegate game.ui.TalentTree.UI_TalentTips2View __XLua_Gen_Delegate969();
	/// <summary>
	/// Returns a DOTween Tweener. startPos and startWH are Vector2 structs copied into the call and
	/// time is a float, so only the target t is widened to object.
	/// </summary>
	public delegate DG.Tweening.Tweener __XLua_Gen_Delegate97(object t, UnityEngine.Vector2 startPos, UnityEngine.Vector2 startWH, float time);
	public delegate game.ui.TalentTree.UI_TalentTips3View __XLua_Gen_Delegate970();
	public delegate game.ui.TalentTree.UI_TalentTreeView __XLua_Gen_Delegate971();
	public delegate game.ui.TalentTree.UI_TreeLine __XLua_Gen_Delegate972();
	public delegate game.ui.TalentTree.UI_TreeView __XLua_Gen_Delegate973();
	public delegate game.ui.Talent.UI_BtnTalentPoint __XLua_Gen_Delegate974();
	public delegate game.ui.Talent.UI_BtnTalentPointBig __XLua_Gen_Delegate975();
	public delegate game.ui.Talent.UI_LineWay __XLua_Gen_Delegate976();
	public delegate game.ui.Talent.UI_Talent __XLua_Gen_Delegate977();
	public delegate game.ui.Talent.UI_TalentItem __XLua_Gen_Delegate978();
	public delegate game.ui.Talent.UI_TalentTipsView __XLua_Gen_Delegate979();
	/// <summary>
	/// Tweener shape taking a widget object, an end float and a duration float.
	/// </summary>
	public delegate DG.Tweening.Tweener __XLua_Gen_Delegate98(object widget, float end, float time);
	public delegate game.ui.Talent.UI_TalentView __XLua_Gen_Delegate980();
	public delegate game.ui.SweepPopup.UI_CurrencyItem __XLua_Gen_Delegate981();
	public delegate game.ui.SweepPopup.UI_RewardItem __XLua_Gen_Delegate982();
	public delegate game.ui.SweepPopup.UI_SweepPopupView __XLua_Gen_Delegate983();
	public delegate game.ui.Smithy.UI_SmithyView __XLua_Gen_Delegate984();
	public delegate game.ui.Smelter.UI_SmelterEquip __XLua_Gen_Delegate985();
	public delegate game.ui.Smelter.UI_SmelterEquipBtn __XLua_Gen_Delegate986();
	public delegate game.ui.Smelter.UI_SmelterFaildTipsView __XLua_Gen_Delegate987();
	public delegate game.ui.Smelter.UI_SmelterHero __XLua_Gen_Delegate988();
	public delegate game.ui.Smelter.UI_SmelterView __XLua_Gen_Delegate989();
	/// <summary>
	/// Tweener shape with start and end floats around a setter and a time float; the setter's own
	/// type is reduced to object, so the bound function has to know what it really is.
	/// </summary>
	public delegate DG.Tweening.Tweener __XLua_Gen_Delegate99(float start, object setter, float end, float time);
	public delegate game.ui.SkillInfo.UI_SkillInfoView __XLua_Gen_Delegate990();
	public delegate game.ui.SkillInfo.UI_skillInfo __XLua_Gen_Delegate991();
	public delegate game.ui.Shop.UI_BagItem __XLua_Gen_Delegate992();
	public delegate game.ui.Shop.UI_PayHintView __XLua_Gen_Delegate993();
	public delegate game.ui.Shop.UI_ShopBuyView __XLua_Gen_Delegate994();
	public delegate game.ui.Shop.UI_ShopItemView __XLua_Gen_Delegate995();
	public delegate game.ui.Shop.UI_ShopView __XLua_Gen_Delegate996();
	public delegate game.ui.SevenDaysTarget.UI_SevenDaysTargetView __XLua_Gen_Delegate997();
	public delegate game.ui.SevenDaysTarget.UI_TaskItemView __XLua_Gen_Delegate998();
	public delegate game.ui.SevenDaysTarget.UI_dayItem __XLua_Gen_Delegate999();
	/// <summary>
	/// One reference-type argument: the instance for constructor and method hooks, or a string
	/// such as TableManager.Init's path.
	/// </summary>
	public delegate void __XLua_Gen_Delegate0(object p0);
	/// <summary>
	/// Two reference arguments, both widened to object, and no result.
	/// </summary>
	public delegate void __XLua_Gen_Delegate1(object p0, object p1);
	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	public delegate void __XLua_Gen_Delegate52();
	/// <summary>
	/// Maps an object and an int attrId to a string.
	/// </summary>
	public delegate string __XLua_Gen_Delegate131(object p0, int attrId);
	/// <summary>
	/// Receiver, int index and object item, with no result; index is a plain int, so any range
	/// check is left to the bound function.
	/// </summary>
	public delegate void __XLua_Gen_Delegate324(object p0, int index, object item);
	/// <summary>
	/// Lookup shape from an int id to a game.tab bean. The next line repeats it for
	/// ActiverewardBean, because each bean class needs its own delegate when return types keep
	/// their precise types.
	/// </summary>
	public delegate game.tab.AchievementMapBean __XLua_Gen_Delegate576(int id);
	public delegate game.tab.ActiverewardBean __XLua_Gen_Delegate577(int id);
	/// <summary>
	/// Factory shapes resume here for the Register, Rank, PlayerBag, PlayExpedition,
	/// PlayCaveDungeon, Pay, Journey, ItemGetWay, HeroEquipDetails, HeroDetails, GM,
	/// FullPackagePopup and FightStatistics UI classes, following the same no-argument pattern as
	/// the first block.
	/// </summary>
	public delegate game.ui.Register.UI_ServerAffirmView __XLua_Gen_Delegate1021();
	public delegate game.ui.Register.UI_ServerSelectVIew __XLua_Gen_Delegate1022();
	public delegate game.ui.Register.UI_SystemPromptView __XLua_Gen_Delegate1023();
	public delegate game.ui.Register.UI_UserAgreementText __XLua_Gen_Delegate1024();
	public delegate game.ui.Register.UI_UserAgreementView __XLua_Gen_Delegate1025();
	public delegate game.ui.Register.UI_UserHintView __XLua_Gen_Delegate1026();
	public delegate game.ui.Register.UI_UserPrivacyText __XLua_Gen_Delegate1027();
	public delegate game.ui.Register.UI_UserRegisterView __XLua_Gen_Delegate1028();
	public delegate game.ui.Register.UI_confirmBtn __XLua_Gen_Delegate1029();
	public delegate game.ui.Register.UI_serverBtn __XLua_Gen_Delegate1030();
	public delegate game.ui.Register.UI_severItem __XLua_Gen_Delegate1031();
	public delegate game.ui.RebirthTip.UI_RebirthTipView __XLua_Gen_Delegate1032();
	public delegate game.ui.Rank.UI_ArenaRankItem __XLua_Gen_Delegate1033();
	public delegate game.ui.Rank.UI_CheckboxBtn __XLua_Gen_Delegate1034();
	public delegate game.ui.Rank.UI_Context __XLua_Gen_Delegate1035();
	public delegate game.ui.Rank.UI_HeroRankItem __XLua_Gen_Delegate1036();
	public delegate game.ui.Rank.UI_HeroTypeItem __XLua_Gen_Delegate1037();
	public delegate game.ui.Rank.UI_MapRankItem __XLua_Gen_Delegate1038();
	public delegate game.ui.Rank.UI_PromoteTipsView __XLua_Gen_Delegate1039();
	public delegate game.ui.Rank.UI_RankIcon __XLua_Gen_Delegate1040();
	public delegate game.ui.Rank.UI_RankTabBtn __XLua_Gen_Delegate1041();
	public delegate game.ui.Rank.UI_RankView __XLua_Gen_Delegate1042();
	public delegate game.ui.Rank.UI_RuleText __XLua_Gen_Delegate1043();
	public delegate game.ui.Rank.UI_WorshipRuleView __XLua_Gen_Delegate1044();
	public delegate game.ui.Rank.UI_WorshipView __XLua_Gen_Delegate1045();
	public delegate game.ui.PlayerBag.UI_ItemInfoPopupView __XLua_Gen_Delegate1068();
	public delegate game.ui.PlayExpeditionTipPopup.UI_PlayExpeditionTipPopupView __XLua_Gen_Delegate1069();
	public delegate game.ui.PlayExpeditionSelectItemPopup.UI_Item __XLua_Gen_Delegate1070();
	public delegate game.ui.PlayExpeditionSelectItemPopup.UI_PlayExpeditionSelectItemPopupView __XLua_Gen_Delegate1071();
	public delegate game.ui.PlayExpeditionDungeon.UI_FunBtn __XLua_Gen_Delegate1072();
	public delegate game.ui.PlayExpeditionDungeon.UI_MapItem __XLua_Gen_Delegate1073();
	public delegate game.ui.PlayExpeditionDungeon.UI_MonsterAvatar __XLua_Gen_Delegate1074();
	public delegate game.ui.PlayExpeditionDungeon.UI_PlayExpeditionDungeonView __XLua_Gen_Delegate1075();
	public delegate game.ui.PlayExpeditionBriberyPopup.UI_PlayExpeditionBriberyPopupView __XLua_Gen_Delegate1076();
	public delegate game.ui.PlayCaveDungeon.UI_PlayCaveDungeonView __XLua_Gen_Delegate1088();
	public delegate game.ui.Pay.UI_ChargeAwardItem __XLua_Gen_Delegate1089();
	public delegate game.ui.Pay.UI_DiscountsItem __XLua_Gen_Delegate1090();
	public delegate game.ui.Pay.UI_FirstPayItem __XLua_Gen_Delegate1091();
	public delegate game.ui.Pay.UI_FirstPayView __XLua_Gen_Delegate1092();
	public delegate game.ui.Pay.UI_FunItem __XLua_Gen_Delegate1093();
	public delegate game.ui.Pay.UI_LimitTimeGiftView __XLua_Gen_Delegate1094();
	public delegate game.ui.Pay.UI_MonthCardView __XLua_Gen_Delegate1095();
	public delegate game.ui.Pay.UI_NewDiscountsGiftView __XLua_Gen_Delegate1096();
	public delegate game.ui.Pay.UI_NewFirstPayView __XLua_Gen_Delegate1097();
	public delegate game.ui.Journey.UI_MapDetailView __XLua_Gen_Delegate1173();
	public delegate game.ui.Journey.UI_MapLeftArrowBtn __XLua_Gen_Delegate1174();
	public delegate game.ui.Journey.UI_MapOccupyInfo __XLua_Gen_Delegate1175();
	public delegate game.ui.Journey.UI_MapPassInfo __XLua_Gen_Delegate1176();
	public delegate game.ui.Journey.UI_MapRightArrowBtn __XLua_Gen_Delegate1177();
	public delegate game.ui.Journey.UI_MiniGameTriggerView __XLua_Gen_Delegate1178();
	public delegate game.ui.Journey.UI_OccupyHeroItem __XLua_Gen_Delegate1179();
	public delegate game.ui.Journey.UI_OccupyQueryView __XLua_Gen_Delegate1180();
	public delegate game.ui.Journey.UI_Road __XLua_Gen_Delegate1181();
	public delegate game.ui.Journey.UI_powerItem __XLua_Gen_Delegate1182();
	public delegate game.ui.ItemGetWay.UI_Item __XLua_Gen_Delegate1183();
	public delegate game.ui.ItemGetWay.UI_ItemGetWayView __XLua_Gen_Delegate1184();
	public delegate game.ui.HeroEquipDetails.UI_HeroEquipDetailsView __XLua_Gen_Delegate1235();
	public delegate game.ui.HeroEquipDetails.UI_HeroEquipProgressBar __XLua_Gen_Delegate1236();
	public delegate game.ui.HeroEquipDetails.UI_HeroEquipWashItemBtn __XLua_Gen_Delegate1237();
	public delegate game.ui.HeroDetails.UI_EquipPosItem __XLua_Gen_Delegate1238();
	public delegate game.ui.HeroDetails.UI_HeroDetailsView __XLua_Gen_Delegate1239();
	public delegate game.ui.HeroDetails.UI_SuitItem __XLua_Gen_Delegate1240();
	public delegate game.ui.GM.UI_GMMenuView __XLua_Gen_Delegate1277();
	public delegate game.ui.GM.UI_GMView __XLua_Gen_Delegate1278();
	public delegate game.ui.GM.UI_GmItem __XLua_Gen_Delegate1279();
	public delegate game.ui.GM.UI_OtherModule __XLua_Gen_Delegate1280();
	public delegate game.ui.GM.UI_screenComboBox_popup __XLua_Gen_Delegate1281();
	public delegate game.ui.FullPackagePopup.UI_FullPackagePopupView __XLua_Gen_Delegate1282();
	public delegate game.ui.FightStatistics.UI_FightStatisticsView __XLua_Gen_Delegate1283();
	public delegate game.ui.FightStatistics.UI_ProgressBar __XLua_Gen_Delegate1284();
	public delegate game.ui.FightStatistics.UI_StatisticalItem __XLua_Gen_Delegate1285();
}
