using UnityEngine.StandIn;
using Xunit;

// The jobs of the bag, heroes and equipment (jobs.md numbering), each played from the main screen.
[Collection("Game")]
public class JobsBagHeroTests
{
    public JobsBagHeroTests(GameFixture game) { }

    // The first hero of the first camp (Lumen), opened from the hero tab.
    static string Lumen()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/roleTabBtn", "HeroBagView");
        GameFixture.Click("HeroBagView/camp1Btn", "heroList GList items=1");
        return GameFixture.Click("HeroBagView/heroList/0", "heroFosterBtn GButton\n");   // touchable after a delay
    }

    static string EquipBag()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/bagTabBtn", "equipBtn GButton\n");   // touchable after a delay
        return GameFixture.Click("ItemBagView/equipBtn", "addGridText");
    }

    [Fact]
    public void Job10_BagFiltersItemsAndAHeroBoxGivesItsHero()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/bagTabBtn", "ItemBagView");
        string s = GameFixture.Click("ItemBagView/n12", "n12 GButton \"Consumable\" [selected]");
        Assert.Contains("itemList GList items=6", s);
        GameFixture.Click("ItemBagView/itemList/3", "HeroRandomBoxView");
        GameFixture.Click("HeroRandomBoxView/confirmBtn", "heroName GTextField \"Ignis\"");
    }

    [Fact]
    public void Job12_HeroesFilterByCampAndShowTheHerosDetails()
    {
        string s = Lumen();
        Assert.Contains("heroName GTextField \"Lumen\"", s);
        Assert.Contains("skillBtn GButton \"Lumen Burst\"", s);
        Assert.Contains("attrName GTextField \"Attack\"", s);
        Assert.Matches("fightPower GTextField \"战斗力：[0-9]+\"", s);
    }

    [Fact]
    public void Job13_HeroBookListsTheHeroesOfTheTables()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/roleTabBtn", "heroManualBtn GButton\n");   // touchable after a delay
        GameFixture.Click("HeroBagView/heroManualBtn", "NewHeroManualView");
        Assert.Contains("heroName GTextField \"Lumen\"", GameFixture.Until("heroName GTextField \"Ignis\""));
    }

    [Fact]
    public void Job14_FosterFillsUpWithPotionsAndLevelsTheHeroUp()
    {
        Lumen();
        GameFixture.Click("HeroDetailsView/heroFosterBtn", "name GTextField \"Big EXP potion\"");
        string s = GameFixture.Click("HeroFosterView/fillUpBtn", "消耗银币：");
        int level = JobsMainTests.Number(s, "heroLv GTextField \"等级：");
        s = GameFixture.Click("HeroFosterView/levelUpBtn", "expendGoldText GTextField\n");
        Assert.True(JobsMainTests.Number(s, "heroLv GTextField \"等级：") > level, s);
    }

    [Fact]
    public void Job15_IntimacyGiftRaisesTheBond()
    {
        Lumen();
        string s = GameFixture.Click("HeroDetailsView/intimacyBtn", "itemName GTextField \"Bond shard\"");
        int bond = JobsMainTests.Number(s, "intimacyBar GProgressBar value=");
        GameFixture.Click("HeroIntimacyView/addBtn", "expendNum GTextField \"消耗-1\"");
        GameFixture.Click("HeroIntimacyView/buyBtn", "intimacyBar GProgressBar value=" + (bond + 100) + "/");
    }

    [Fact]
    public void Job17_TalentPointActivatesAndLightsTheNextOne()
    {
        Lumen();
        GameFixture.Click("HeroDetailsView/talentBtn", "剩余天赋点数：");
        GameFixture.Click("TalentView/talentpoint2", "attrName GTextField \"Defence\"");
        GameFixture.Click("TalentTipsView/confirmBtn", "talentpoint3 UI_BtnTalentPoint c0=p0 lock=p1");
    }

    [Fact]
    public void Job20_EquipBagShowsTheEquipAndSellsOne()
    {
        int count = JobsMainTests.Number(EquipBag(), "addGridText GTextField \"");
        GameFixture.Click("EquipBagView/equipList/" + (count - 1), "equipName GTextField \"皮靴\"");
        GameFixture.Click("EquipInfoView/sellBtn", "content GTextField \"确认出售选中的1件道具,获得以下奖励？\"");
        GameFixture.Click("SellAffirmView/confirmBtn", "addGridText GTextField \"" + (count - 1) + "/200\"");
    }

    [Fact]
    public void Job22_IntensifyShowsTheEquipsScoreAndExperience()
    {
        EquipBag();
        GameFixture.Click("EquipBagView/equipList/1", "EquipInfoView");
        string s = GameFixture.Click("EquipInfoView/intensifyBtn", "EquipIntensifyView");
        Assert.Contains("expText GTextField \"强化经验：", s);
        Assert.Matches("gradeText GTextField \"评分：[0-9]+\"", s);
    }

    [Fact]
    public void Job24_FilterBySuitNarrowsTheEquipListAndAllBringsItBack()
    {
        int count = JobsMainTests.Number(EquipBag(), "equipList GList items=");
        GameFixture.Click("EquipBagView/filtrateBtn", "EquipSizerView");
        GameFixture.Click("EquipSizerView/suitBtn", "suitLeftList");
        Engine.Click("EquipSizerView/suitLeftList/0");
        string s = GameFixture.Click("EquipSizerView/mask", "equipList GList items=");
        Assert.True(JobsMainTests.Number(s, "equipList GList items=") < count, s);
        GameFixture.Click("EquipBagView/filtrateBtn", "EquipSizerView");
        Engine.Click("EquipSizerView/allBtn");
        GameFixture.Click("EquipSizerView/mask", "equipList GList items=" + count);
    }
    [Fact]
    public void Job21_ForgingOneEquipShowsTheMadeEquip()
    {
        JobsMainTests.Home();
        GameFixture.Click("WorldView/module9ClickArea", "makeTypeName GTextField \"青铜锻造\"");
        GameFixture.Click("EquipMakeView/equipList/0/oneBtn", "EquipMakeTipView");
        string s = GameFixture.Click("EquipMakeTipView/makeConfirmBtn", "detailEquipName GTextField \"青铜剑\"");
        Assert.Contains("detailSuitName GTextField \"青铜套装（", s);
    }

    [Fact]
    public void Job23_FitterPreviewsTheHerosPowerAndTheReplacementAppliesIt()
    {
        EquipBag();
        GameFixture.Click("EquipBagView/equipList/1", "heroName GTextField \"Lumen\"");
        GameFixture.Click("EquipInfoView/changeBtn", "EquipFitterView");
        GameFixture.Click("EquipFitterView/posBtn05", "equipType=p5");
        string s = GameFixture.Click("EquipFitterView/equipList/0", "previewPower GTextField \"");
        int power = JobsMainTests.Number(s, "previewPower GTextField \"");
        GameFixture.Click("EquipFitterView/replaceBtn", "EquipFitterConfirmView");
        GameFixture.Click("EquipFitterConfirmView/replaceBtn", "currentPower GTextField \"" + power + "\"");
    }

    [Fact]
    public void Job28_TheWornWingBreaksThroughWithASpareWingToItsNextStage()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/outSideTabBtn", "PlayerDeviceView");
        GameFixture.Click("PlayerDeviceView/funList/9", "HeroView");
        string s = GameFixture.Click("HeroView/heroModule/equipSlots7", "WingUpView");
        Assert.Contains("scheduleBar GProgressBar value=100/100", s);
        GameFixture.Click("WingUpView/breakthroughList/0", "selectAll GButton [selected]");
        s = GameFixture.Click("WingUpView/breakthroughBtn", "scheduleBar GProgressBar value=0/200");
        Assert.Contains("baseAttributeTxt0 GTextField \"气血：600\"", s);
        Assert.Contains("fightNum GTextField \"战力：750\"", s);
    }
}
