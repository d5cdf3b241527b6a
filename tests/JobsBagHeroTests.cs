/*
 * Plays the bag, hero and equipment jobs on the shared game session. Each starts from the main
 * screen through JobsMainTests.Home, or reaches a legacy view through JobsWorldTests.Tile. Every
 * step clicks a path and waits, through GameFixture.Click, for a text in the screen dump, and the
 * assertions read the dump returned at that moment. Lumen, EquipBag and Smithy are shared entry
 * paths that return such a dump. Several tests read a number from the dump before an action and
 * assert the changed number after it.
 */
using UnityEngine.StandIn;
using Xunit;

// The jobs of the bag, heroes and equipment (jobs.md numbering), each played from the main screen.
[Collection("Game")]
public class JobsBagHeroTests
{
    /// <summary>
    /// Taking the fixture binds the class to the one shared game start; the argument is unused.
    /// </summary>
    public JobsBagHeroTests(GameFixture game) { }

    // The first hero of the first camp (Lumen), opened from the hero tab.
    static string Lumen()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/roleTabBtn", "HeroBagView");
        // Waiting for the one-item list means the camp filter has applied before index 0 is
        // clicked.
        GameFixture.Click("HeroBagView/camp1Btn", "heroList GList items=1");
        return GameFixture.Click("HeroBagView/heroList/0", "heroFosterBtn GButton\n");   // touchable after a delay
    }

    static string EquipBag()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/bagTabBtn", "equipBtn GButton\n");   // touchable after a delay
        // The returned dump carries addGridText as count over capacity, which Job20 reads.
        return GameFixture.Click("ItemBagView/equipBtn", "addGridText");
    }

    [Fact]
    public void Job10_BagFiltersItemsAndAHeroBoxGivesItsHero()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/bagTabBtn", "ItemBagView");
        // The tab must show selected, and the same dump must list six items.
        string s = GameFixture.Click("ItemBagView/n12", "n12 GButton \"Consumable\" [selected]");
        Assert.Contains("itemList GList items=6", s);
        // Index 3 of the filtered list is the hero box; confirming it must name Ignis.
        GameFixture.Click("ItemBagView/itemList/3", "HeroRandomBoxView");
        GameFixture.Click("HeroRandomBoxView/confirmBtn", "heroName GTextField \"Ignis\"");
    }

    [Fact]
    public void Job11_LegacyBagCombinesAFullShardIntoItsHero()
    {
        JobsWorldTests.Tile(10, "BagView");
        string s = GameFixture.Click("BagView/tab3", "debrisList GList items=1");
        Assert.Contains("dscText GTextField \"数量：3/3\"", s);   // the server's shards over the table's need
        s = GameFixture.Click("BagView/debrisList/0/debrisItem/debrisBtn", "HeroInfoPopupView");   // the preview of the shard's hero
        Assert.Contains("jobType AssetBundleGLoader url=icons/job/white/job_5", s);   // Sylva's job
        // The result is ignored and nothing is waited for; the next Click waits on BagView's own
        // text.
        Engine.Click("HeroInfoPopupView/window/closeBtn");
        GameFixture.Click("BagView/debrisList/0/debrisItem/compoundBtn", "countNumText GTextField \"1/1\"");
        GameFixture.Click("CompountView/compountBtn", "debrisList GList items=0");   // 10323 pushes none left
    }

    [Fact]
    public void Job11_LegacyBagsHeroPopupShowsTheHerosJobIcon()
    {
        JobsWorldTests.Tile(10, "BagView");
        // tab1 is the hero tab of the legacy bag, holding one hero.
        GameFixture.Click("BagView/tab1", "heroList GList items=1");
        string s = GameFixture.Click("BagView/heroList/0/heroItem", "HeroInfoPopupView");
        Assert.Contains("jobType AssetBundleGLoader url=icons/job/white/job_1", s);   // Lumen's job
    }

    [Fact]
    public void Job12_HeroesFilterByCampAndShowTheHerosDetails()
    {
        string s = Lumen();
        Assert.Contains("heroName GTextField \"Lumen\"", s);
        Assert.Contains("skillBtn GButton \"Lumen Burst\"", s);
        Assert.Contains("attrName GTextField \"Attack\"", s);
        // Only digits are required, so any power value passes.
        Assert.Matches("fightPower GTextField \"战斗力：[0-9]+\"", s);
    }

    [Fact]
    public void Job13_HeroBookListsTheHeroesOfTheTables()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/roleTabBtn", "heroManualBtn GButton\n");   // touchable after a delay
        GameFixture.Click("HeroBagView/heroManualBtn", "NewHeroManualView");
        // The list is waited on until Ignis shows, then Lumen must be in that same dump.
        Assert.Contains("heroName GTextField \"Lumen\"", GameFixture.Until("heroName GTextField \"Ignis\""));
    }

    [Fact]
    public void Job14_FosterFillsUpWithPotionsAndLevelsTheHeroUp()
    {
        Lumen();
        GameFixture.Click("HeroDetailsView/heroFosterBtn", "name GTextField \"Big EXP potion\"");
        string s = GameFixture.Click("HeroFosterView/fillUpBtn", "消耗银币：");
        // The level is read after filling up, so the level-up below is compared against it.
        int level = JobsMainTests.Number(s, "heroLv GTextField \"等级：");
        s = GameFixture.Click("HeroFosterView/levelUpBtn", "expendGoldText GTextField\n");
        // The level must rise strictly.
        Assert.True(JobsMainTests.Number(s, "heroLv GTextField \"等级：") > level, s);
    }

    [Fact]
    public void Job15_IntimacyGiftRaisesTheBond()
    {
        Lumen();
        string s = GameFixture.Click("HeroDetailsView/intimacyBtn", "itemName GTextField \"Bond shard\"");
        // The bar's current value before the gift.
        int bond = JobsMainTests.Number(s, "intimacyBar GProgressBar value=");
        // One gift added shows a cost of one.
        GameFixture.Click("HeroIntimacyView/addBtn", "expendNum GTextField \"消耗-1\"");
        GameFixture.Click("HeroIntimacyView/buyBtn", "intimacyBar GProgressBar value=" + (bond + 1) + "/");   // one Bond shard, one bond
    }

    [Fact]
    public void Job17_TalentPointActivatesAndLightsTheNextOne()
    {
        Lumen();
        GameFixture.Click("HeroDetailsView/talentBtn", "剩余天赋点数：");
        // Activating point 2 first opens its tip, which names Defence.
        GameFixture.Click("TalentView/talentpoint2", "attrName GTextField \"Defence\"");
        GameFixture.Click("TalentTipsView/confirmBtn", "talentpoint3 UI_BtnTalentPoint c0=p0 lock=p1");
    }

    [Fact]
    public void Job18_LegacyTalentTreeRaisesANodeWithAPoint()
    {
        JobsWorldTests.Tile(9, "HeroView");
        GameFixture.Click("HeroView/container/2", "heroName GTextField \"[color=#3FD26A]Lumen[/color]\"");
        string s = GameFixture.Click("HeroView/talentBtn", "num GTextField \"1/3\"");   // node 201, from 12401
        // Remaining points are the first digits after any non-digit prefix in that field.
        int points = int.Parse(System.Text.RegularExpressions.Regex.Match(s, "currentTalentPoint GTextField \"\\D*(\\d+)").Groups[1].Value);
        GameFixture.Click("TalentTreeView/treeView/61", "lvUpBtn");   // node 201
        s = GameFixture.Click("TalentTips2View/lvUpBtn", "num GTextField \"2/3\"");
        // Raising the node spends exactly one point.
        Assert.Matches("currentTalentPoint GTextField \"\\D*" + (points - 1) + "\"", s);
    }

    [Fact]
    public void Job19_LegacyHeroLevelsUpWithTheRepliedLevelAndPower()
    {
        JobsWorldTests.Tile(9, "HeroView");
        // Container index 3 holds Sylva.
        string s = GameFixture.Click("HeroView/container/3", "heroName GTextField \"[color=#3FD26A]Sylva[/color]\"");
        Assert.Contains("jobType AssetBundleGLoader url=icons/job/white/job_5", s);   // Sylva's job
        s = GameFixture.Click("HeroView/heroModule/tab1", "upLevel GTextField \"");
        int level = JobsMainTests.Number(s, "level GTextField \"等级:");
        // The level tab previews the current level plus one, e.g. 8 shows "9".
        Assert.Contains("upLevel GTextField \"" + (level + 1) + "\"", s);
        s = GameFixture.Click("HeroView/heroModule/heroConfirmBtn", "level GTextField \"等级:" + (level + 1) + "\"");
        Assert.Contains("totalFightPower GTextField \"4450\"", s);   // 10303's power of Sylva at level 9
    }

    [Fact]
    public void Job20_EquipBagShowsTheEquipAndSellsOne()
    {
        int count = JobsMainTests.Number(EquipBag(), "addGridText GTextField \"");
        // The last item's index is the grid count minus one; that entry is the pendant.
        GameFixture.Click("EquipBagView/equipList/" + (count - 1), "equipName GTextField \"皮绳吊坠\"");
        GameFixture.Click("EquipInfoView/sellBtn", "content GTextField \"确认出售选中的1件道具,获得以下奖励？\"");
        // Selling one piece lowers the count by one, out of 200.
        GameFixture.Click("SellAffirmView/confirmBtn", "addGridText GTextField \"" + (count - 1) + "/200\"");
        // A piece marked for selling by hand stays marked, and counted, when the tabs are switched.
        GameFixture.Click("EquipBagView/tidyBtn", "selectCountText GTextField \"已选择0个\"");
        GameFixture.Click("EquipBagView/equipList/2", "selectCountText GTextField \"已选择1个\"");
        GameFixture.Click("EquipBagView/n5", "EquipBagView");
        GameFixture.Click("EquipBagView/n4", "EquipBagView");
        // The tab switches only wait for the view, so the count is read straight from the screen
        // here.
        Assert.Contains("selectCountText GTextField \"已选择1个\"", Engine.Screen());
    }

    [Fact]
    public void Job22_IntensifyShowsTheEquipsScoreAndExperience()
    {
        EquipBag();
        GameFixture.Click("EquipBagView/equipList/1", "EquipInfoView");
        string s = GameFixture.Click("EquipInfoView/intensifyBtn", "EquipIntensifyView");
        Assert.Contains("expText GTextField \"强化经验：", s);
        // Only digits are required in the score.
        Assert.Matches("gradeText GTextField \"评分：[0-9]+\"", s);
    }

    [Fact]
    public void Job24_FilterBySuitNarrowsTheEquipListAndAllBringsItBack()
    {
        // The unfiltered count, used twice below.
        int count = JobsMainTests.Number(EquipBag(), "equipList GList items=");
        GameFixture.Click("EquipBagView/filtrateBtn", "EquipSizerView");
        GameFixture.Click("EquipSizerView/suitBtn", "suitLeftList");
        // The first suit is picked without waiting; closing through the mask applies the filter.
        Engine.Click("EquipSizerView/suitLeftList/0");
        string s = GameFixture.Click("EquipSizerView/mask", "equipList GList items=");
        // Filtering by that suit must show fewer pieces.
        Assert.True(JobsMainTests.Number(s, "equipList GList items=") < count, s);
        GameFixture.Click("EquipBagView/filtrateBtn", "EquipSizerView");
        Engine.Click("EquipSizerView/allBtn");
        // The "all" choice must bring back exactly the first count.
        GameFixture.Click("EquipSizerView/mask", "equipList GList items=" + count);
    }

    [Fact]
    public void Job25_SmelterPreviewsTheGoldAHerosRebirthGivesBack()
    {
        JobsWorldTests.Tile(12, "name GTextField \"Noctis\"");   // the heroes, drawn on 10311's reply
        GameFixture.Click("SmelterView/heroBtn", "heroBtn GButton [selected]");
        GameFixture.Click("SmelterView/heroList/1", "heroLV GTextField \"等级：30\"");   // Noctis
        GameFixture.Click("SmelterView/rebirthBtn", "itemNum GTextField \"4640\"");   // 10903's refund of his levels
    }

    [Fact]
    public void Job21_ForgingOneEquipShowsTheMadeEquip()
    {
        JobsMainTests.Home();
        // The forge opens on the bronze forging type.
        GameFixture.Click("WorldView/module9ClickArea", "makeTypeName GTextField \"青铜锻造\"");
        GameFixture.Click("EquipMakeView/equipList/0/oneBtn", "EquipMakeTipView");
        // The made piece is shown as the bronze sword, with its suit name below.
        string s = GameFixture.Click("EquipMakeTipView/makeConfirmBtn", "detailEquipName GTextField \"青铜剑\"");
        Assert.Contains("detailSuitName GTextField \"青铜套装（", s);
    }

    [Fact]
    public void Job23_FitterPreviewsTheHerosPowerAndTheReplacementAppliesIt()
    {
        EquipBag();
        // equipList/1 must be the piece worn by Lumen, so the fitter works on his slots.
        GameFixture.Click("EquipBagView/equipList/1", "heroName GTextField \"Lumen\"");
        GameFixture.Click("EquipInfoView/changeBtn", "EquipFitterView");
        // posBtn05 selects the fifth slot, seen in the dump as equipType=p5.
        GameFixture.Click("EquipFitterView/posBtn05", "equipType=p5");
        string s = GameFixture.Click("EquipFitterView/equipList/0", "previewPower GTextField \"");
        // The previewed power after replacement.
        int power = JobsMainTests.Number(s, "previewPower GTextField \"");
        GameFixture.Click("EquipFitterView/replaceBtn", "EquipFitterConfirmView");
        // Once confirmed, the current power must equal the preview read above.
        GameFixture.Click("EquipFitterConfirmView/replaceBtn", "currentPower GTextField \"" + power + "\"");
    }

    [Fact]
    public void Job28_TheWornWingBreaksThroughWithASpareWingToItsNextStage()
    {
        JobsWorldTests.Tile(9, "HeroView");
        // Slot 7 is the wing; its progress must be full before the breakthrough.
        string s = GameFixture.Click("HeroView/heroModule/equipSlots7", "WingUpView");
        Assert.Contains("scheduleBar GProgressBar value=100/100", s);
        GameFixture.Click("WingUpView/breakthroughList/0", "selectAll GButton [selected]");
        // After the breakthrough the progress starts again at zero of 200, and the new stats
        // follow.
        s = GameFixture.Click("WingUpView/breakthroughBtn", "scheduleBar GProgressBar value=0/200");
        Assert.Contains("baseAttributeTxt0 GTextField \"气血：600\"", s);
        Assert.Contains("fightNum GTextField \"战力：750\"", s);
    }

    // The legacy smithy, opened from the outside tab's device menu.
    static string Smithy()
    {
        string s = JobsWorldTests.Tile(13, "IdentifyList GList");
        // The appraisal panel reads the gold status that the smithy asks for on opening: let its reply come first.
        for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(2)) Engine.RunFrame();
        return s;
    }

    [Fact]
    public void Job26_SmithyIdentifiesAPieceThenRerollsAndReplacesItsAttributes()
    {
        string s = Smithy();
        // The count of unidentified pieces before identifying one.
        int unidentified = JobsMainTests.Number(s, "IdentifyList GList items=");
        // An unidentified piece shows its extra attribute as question marks.
        GameFixture.Click("SmithyView/IdentifyList/0", "IdentifyAdditiveAttribute0 GTextField \"？？？：？？？\"");
        // Identifying removes the piece from the list, one fewer.
        s = GameFixture.Click("SmithyView/IdentifyFreeBtn", "IdentifyList GList items=" + (unidentified - 1));
        Assert.Matches("additionAttrDscTxt0 GTextField \".*（上限：[0-9]+）", s);   // the identified piece's caps show again
        // The advance tab shows as selected index p1.
        GameFixture.Click("SmithyView/advanceTabBtn", "selectIndex=p1");
        GameFixture.Click("SmithyView/advancedOrAddAttrList/0", "rightFightNumText GTextField \"");
        s = GameFixture.Click("SmithyView/baptizeBtn", "leftFightNumText GTextField \"");
        // The rerolled power on the left, read before replacing.
        int power = JobsMainTests.Number(s, "leftFightNumText GTextField \"");
        // Replacing moves that rerolled power to the right side.
        GameFixture.Click("SmithyView/replaceBtn", "rightFightNumText GTextField \"" + power + "\"");
    }

    [Fact]
    public void Job27_AHeroLinkedToAResonanceSlotTakesTheLentLevel()
    {
        JobsWorldTests.Tile(14, "preHeroList GList items=5");   // the five highest heroes lend the lowest level
        // A slot's add button opens the hero picker.
        GameFixture.Click("InheritingResonanceView/shareHeroList/0/addBtn", "PrepareWarView");
        // Picking the first hero turns slot 0 from an add button into a hero item.
        string s = GameFixture.Click("PrepareWarView/heroList/0", "shareHeroList GList items=5\n      0:PreHeroItem UI_PreHeroItem isAddBtn=p0");
        // The lazy group keeps the match inside slot 0's indented lines, up to its level field.
        Assert.Matches("0:PreHeroItem UI_PreHeroItem isAddBtn=p0\n(        .*\n)*? +level GTextField \"5\"", s);   // Ignis Lv5's, in slot 1
        Assert.Matches("shareHeroList GList items=5\n      0:PreHeroItem UI_PreHeroItem isAddBtn=p0\n(        .*\n)*?        jobType AssetBundleGLoader url=icons/job/white/job_3\n", s);   // Ignis's job
    }

    [Fact]
    public void Job29_LegacyHeroWearsIntensifiesAndTakesOffTheBreastplate()
    {
        // The breastplate (level +5) is identified in the smithy first, unless it already is.
        string s = Smithy();
        // Cutting the dump at the list makes the match see only list entries.
        string list = s.Substring(s.IndexOf("IdentifyList GList"));
        // An entry's index line followed by the line carrying the breastplate's name.
        var breastplate = System.Text.RegularExpressions.Regex.Match(list, @"\n      (\d+):EquipSelectBtn.*\n.*青铜铠");
        // No match means it is already identified, and identifying is skipped.
        if (breastplate.Success)
        {
            int unidentified = JobsMainTests.Number(list, "IdentifyList GList items=");
            // The breastplate's name shows in the identify panel once it is chosen.
            GameFixture.Click("SmithyView/IdentifyList/" + breastplate.Groups[1].Value, "IdentifyNameText GTextField \"[color=#3FA2F2]青铜铠");
            GameFixture.Click("SmithyView/IdentifyFreeBtn", "IdentifyList GList items=" + (unidentified - 1));
        }
        // Tile(9) is waited on until the second equipment slot shows.
        JobsWorldTests.Tile(9, "equipSlots2 UI_EquipSlotItem");
        GameFixture.Click("HeroView/heroModule/equipSlots2", "dressBtn GButton \"穿戴\"");
        // A worn piece shows in the dump as an avatar line under the slot.
        GameFixture.Click("EquipComparisonView/equipList/0/dressBtn", "equipSlots2 UI_EquipSlotItem\n        avatar");
        s = GameFixture.Click("HeroView/heroModule/equipSlots2", "HeroEquipDetailsView");
        Assert.Contains("equipName GTextField \"[color=#3FA2F2]青铜铠[/color]\"", s);
        // One level-up shows the base defence with its bonus.
        GameFixture.Click("HeroEquipDetailsView/upLvOnceBtn", "baseAttributeTxt GTextField \"Defence:50(+35)\"");
        // Taking it off leaves slot 2 with no child line, straight before slot 3.
        GameFixture.Click("HeroEquipDetailsView/disChanrgeBtn", "equipSlots2 UI_EquipSlotItem\n      equipSlots3");
    }
}
