/// <summary>
/// String identifiers in which each value is exactly its constant's name, mostly a view name
/// followed by an element name such as a button or list item. A few, such as FormationView and
/// FightResultFailView, name a whole view, and RankButton has no view prefix. Because the members
/// are const, their text is compiled into every caller, so changing a value takes effect only in
/// code that is rebuilt. Renaming a constant without editing its literal leaves the stored text as
/// it was.
/// </summary>
public static class GuideKeys
{
    public const string HeroViewHeroInfoButton = "HeroViewHeroInfoButton";
    public const string HeroViewHeroFosterBtn = "HeroViewHeroFosterBtn";
    public const string HeroViewTalentBtn = "HeroViewTalentBtn";
    public const string HeroViewIntimacyBtn = "HeroViewIntimacyBtn";
    public const string HeroViewSkillBtn = "HeroViewSkillBtn";
    public const string RankButton = "RankButton";
    public const string JourneyViewGoldBox = "JourneyViewGoldBox";
    public const string JourneyViewMapDetailButton = "JourneyViewMapDetailButton";
    public const string JourneyViewFightPoint = "JourneyViewFightPoint";
    public const string EquipFitterViewBoxItem = "EquipFitterViewBoxItem";
    public const string EquipFitterViewListItem = "EquipFitterViewListItem";
    public const string TaskViewGoldBox = "TaskViewGoldBox";
    public const string FormationView = "FormationView";
    public const string FormationViewHeadListItem = "FormationViewHeadListItem";
    public const string FormationViewButtonFightStart = "FormationViewButtonFightStart";
    public const string EquipIntensifyViewListItem = "EquipIntensifyViewListItem";
    public const string MapAwardPopupViewCollect = "MapAwardPopupViewCollect";
    public const string PraySceneView = "PraySceneView";
    public const string PraySceneViewCloseButton = "PraySceneViewCloseButton";
    public const string PraySceneViewCallOne = "PraySceneViewCallOne";
    public const string PraySceneViewCallTen = "PraySceneViewCallTen";
    public const string PraySceneViewOneKeyShow = "PraySceneViewOneKeyShow";
    public const string NewHeroBagViewListItem = "NewHeroBagViewListItem";
    public const string PlayerDeviceListItem = "PlayerDeviceListItem";
    public const string FightResultWinView = "FightResultWinView";
    public const string FightResultWinViewNextButton = "FightResultWinViewNextButton";
    public const string FightResultWinViewCloseButton = "FightResultWinViewCloseButton";
    public const string FightResultFailView = "FightResultFailView";
    public const string ItemBagViewListItem = "ItemBagViewListItem";
    public const string HeroRandomBoxViewListItem = "HeroRandomBoxViewListItem";
    public const string PlayerDeviceViewListItem = "PlayerDeviceViewListItem";
    public const string NewWorldMapViewMapTile = "NewWorldMapViewMapTile";
    public const string MapDetailViewBelong = "MapDetailViewBelong";
    public const string MapDetailViewOccupy = "MapDetailViewOccupy";
    public const string CrusadeViewElement = "CrusadeViewElement";
    public const string CrusadeElementViewChallenge = "CrusadeElementViewChallenge";
    public const string ResourceCustomsViewTypeItemList = "ResourceCustomsViewTypeItemList";
    public const string ResourceCustomsViewChallenge = "ResourceCustomsViewChallenge";
    public const string ResourceCustomsViewSweepBtn = "ResourceCustomsViewSweepBtn";
    public const string ArenaViewChallengeBtn = "ArenaViewChallengeBtn";
}
