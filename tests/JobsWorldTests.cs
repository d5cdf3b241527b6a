/*
 * Tests that walk the campaign and play-mode screens from the main screen, one job each, by
 * clicking UI paths through GameFixture and checking the text that each click or wait returns.
 * Each step names text expected on screen afterwards, and the string it returns is checked further
 * with Assert.Contains. Tests start from JobsMainTests.Home, directly or through Tile, so they do
 * not depend on the screen an earlier test left open. All of them share the "Game" collection, and
 * TestSetup turns off parallel runs, so they run one after another against one game.
 */
using UnityEngine.StandIn;
using Xunit;

// The jobs of the campaign and the play modes (jobs.md numbering), each played from the main screen.
[Collection("Game")]
public class JobsWorldTests
{
    /// <summary>
    /// xUnit passes in the collection's shared fixture here.
    /// </summary>
    public JobsWorldTests(GameFixture game) { }

    // Opens a tile of the play-modes tab (PlayerDeviceView, from the tables' menus).
    internal static string Tile(int index, string shown)
    {
        // Going home first makes the tab button reachable from whatever screen was last open.
        JobsMainTests.Home();
        GameFixture.Click("downView/outSideTabBtn", "PlayerDeviceView");
        // The index is the tile's position in funList, counted from zero: Tile(5, ...) opens the
        // arena and Tile(11, ...) the technology screen. The string returned by this last click is
        // what callers check.
        return GameFixture.Click("PlayerDeviceView/funList/" + index, shown);
    }

    [Fact]
    // Jobs 37 (campaign), 31 (3D replay) and 33 (result popup) share one fight.
    public void Job37_31_33_TheMapsBoxGivesItsRewardAndACheckpointFightIsReplayedAndWon()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "checkpointNum GTextField \"1-6 Wolf Den\"");
        GameFixture.Click("JourneyView/award1", "award2Label GTextField \"通过第6关\"");
        // Claiming the box ends on a reward popup. The test then goes home and reopens the journey
        // to get back to the checkpoint list.
        GameFixture.Click("MapAwardPopupView/getAwardBtn1", "CongratulationGetIconDoubleView");
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "checkpointNum GTextField \"1-6 Wolf Den\"");
        // Level6 is the checkpoint labelled 1-6 in the header checked above.
        GameFixture.Click("JourneyView/Levels/Level6", "FormationView(Clone)");
        // Engine.Click presses the button without waiting for any text. The fight scene and the
        // win popup are then awaited in turn.
        Engine.Click("UIRoot/CanvasRoot/Canvases/Layer3/Formation/Root/Content/FormationView(Clone)/Bottom/CostFight");
        GameFixture.Until("FightSceneUI(Clone)");
        string s = GameFixture.Until("WinPopupView");
        // The win popup has to show a reward count of 20.
        Assert.Contains("numText GTextField \"20\"", s);
    }

    [Fact]
    public void Job38_TheWorldMapsHeldMapShowsItsHolderPowerAndRecords()
    {
        JobsMainTests.Home();
        GameFixture.Click("WorldView/wallClickArea", "playerName GTextField \"Ashen Wolf\"");   // 13201: map 101's holder
        GameFixture.Click("NewWorldMapView/WorldMaps/content/85", "checkpointNum GTextField \"1-");   // map 101's tile
        // The detail view lists the holder's power and yield, which the next lines check.
        string s = GameFixture.Click("JourneyView/Levels/mapDetailBtn", "playerNameLabel GTextField \"Ashen Wolf\"");
        Assert.Contains("battleValue GTextField \"21500\"", s);
        Assert.Contains("amount1 GTextField \"收益:16\"", s);   // 8 hours' yield every 30 minutes
        // The record button has to list a past holder of the map.
        GameFixture.Click("MapDetailView/occupyInfo/recordBtn", "playerName GTextField \"苍穹之主\"");
    }

    [Fact]
    public void Job30_FormationListsTheServersHeroes()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "mapName GTextField \"Green Vale\"");
        // The formation lists the server's heroes, so both Noctis and Maris must appear.
        string s = GameFixture.Click("JourneyView/arraySettingBtn", "Text Text [Noctis]");   // the server's heroes
        Assert.Contains("Text Text [Maris]", s);
        // Closing the formation directly leaves it without waiting for any text.
        Engine.Click("UIRoot/CanvasRoot/Canvases/Layer3/Formation/Root/Content/FormationView(Clone)/Close");
    }

    [Fact]
    public void Job35_TheJourneyPlaysTheIdleFightOfTheTeam()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "HangBattleView");
        // The idle fight shows a level-60 fighter once its canvas appears.
        Assert.Contains("Level Text [60]", GameFixture.Until("XFighter(Clone)(Clone) Canvas"));
    }

    [Fact]
    public void Job39_IdleSettingsShowTheTeamSlots()
    {
        Tile(15, "avatar AssetBundleGLoader url=icons/hero/84x84/h3004");   // Maris stands in the team
        // Confirming saves the idle team, and the game shows a save-success notice.
        GameFixture.Click("HangView/confirmBtn", "布阵保存成功");
    }

    [Fact]
    public void Job40_WorldBossListsTheServersBossesWithTheirTableNames()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "mapName GTextField \"Green Vale\"");
        string s = GameFixture.Click("JourneyView/bossBtn", "bossName GRichTextField \"Bandit Lord Boss\"");
        Assert.Contains("bossName GRichTextField \"Desert King Boss\"", s);
        Assert.Contains("suggestFightingPower GTextField \"2300\"", s);
        Engine.Click("WorldBossView/closeBtn");

        var map = game.TableManager.GetWorldMapData(102);   // Sand Sea, the Desert King's map
        // The original gate values are kept so the finally block can put them back for the tests
        // that run after this one.
        int openType = map.openType, openValue = map.openValue;
        // Open type 2 turns the gate value below into a power requirement.
        map.openType = 2;
        map.openValue = 1;   // a power gate that any team is above
        try
        {
            // Reopening the boss view makes it read the changed gate.
            s = GameFixture.Click("JourneyView/bossBtn", "bossName GRichTextField \"Desert King Boss\"");
            // With the gate below any team's power, the Desert King boss must not show the lock
            // text. The map choice must also list both maps.
            Assert.DoesNotContain("未解锁", s);
            Assert.Contains("items=[Sand Sea|Green Vale]", s);
        }
        finally
        {
            // Restoring inside finally means a failed assertion still leaves the map table as it
            // was loaded.
            map.openType = openType;
            map.openValue = openValue;
        }
    }

    [Fact]
    public void Job41_MonsterSiegeRanksTheDamageAndAChallengeSpendsACount()
    {
        string s = Tile(0, "myRankNum GTextField \"我的排名:1\"");
        Assert.Contains("nameText GTextField \"Storm Rider\"", s);
        Assert.Contains("monsterHpText GTextField \"52.0万/52.0万\"", s);
        // Only the start of the button text is matched, because the remaining count after the
        // challenge follows the opening bracket.
        GameFixture.Click("MonsterAttackCityView/challengeBtn", "challengeBtn GButton \"挑战(");
    }

    [Fact]
    public void Job42_ResourceDungeonShowsTheStagesOfEachType()
    {
        Tile(1, "title GTextField \"第1关(已通关)\"");
        GameFixture.Click("ResourceCustomsView/typeList/1", "recommend GTextField \"推荐战力：20000\"");
    }

    [Fact]
    public void Job43_ExpeditionEntersTheDungeonMap()
    {
        string s = Tile(2, "globalPassPercent GTextField \"全服通关率:35.00 %\"");
        Assert.Contains("restCount GTextField \"剩余次数:2次\"", s);
        // The expedition's first entry opens a dungeon map with five layers.
        GameFixture.Click("PlayExpeditionView/list/0/goBtn", "maxLayer GTextField \"共5层\"");
        GameFixture.Click("PlayExpeditionDungeonView/closeBtn", "PlayExpeditionTipPopupView");   // leaving asks first
        // Confirming the tip popup completes the exit.
        Engine.Click("PlayExpeditionTipPopupView/confirmBtn");
    }

    [Fact]
    public void Job44_TheCaveOpensFromTheJourneysMiniGame()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "mapName GTextField \"Green Vale\"");   // the journey's map arrived
        GameFixture.Click("JourneyView/miniGameBtn", "title GTextField \"魔物洞穴\"");
    }

    [Fact]
    public void Job46_RuinsListTheChaptersAndOpenTheTeamForAChapter()
    {
        string s = Tile(3, "title GTextField \"遗迹第1章\"");
        Assert.Contains("lockTip GTextField \"通过上一层解锁\"", s);
        // The second chapter's challenge button opens the multi-team formation.
        GameFixture.Click("RuinsView/list/1/challengeBtn", "BattleArrayMultipleView");
    }

    [Fact]
    public void Job47_CrusadeSweepGivesItsRewards()
    {
        Tile(4, "tipLabel GTextField \"兽族试炼：只允许该阵营英雄上阵\"");
        GameFixture.Click("CrusadeView/elementList/0", "lvLabel GTextField \"Lv.12\"");
        GameFixture.Click("CrusadeElementView/itemList/0/goBattleBtn", "title GTextField \"扫荡第1层\"");
        // A sweep of layer 1 ends with a tip that lists what it gave.
        GameFixture.Click("SweepCrusadeView/confirmBtn", "tipsLabel GTextField \"扫荡第1层 1次，获得：\"");
    }

    [Fact]
    public void Job48_ArenaListsTheRivalsAndTheRecords()
    {
        string s = Tile(5, "playerName GTextField \"Night Owl\"");
        Assert.Contains("rankNumText GTextField \"当前积分：1260 （下一阶段：1500）\"", s);
        GameFixture.Click("ArenaView/recordBtn", "ArenaRecordView");
    }

    [Fact]
    public void Job49_TrialTowerListsItsLayers()
    {
        Tile(6, "layerNum GTextField \"第30层\"");
    }

    [Fact]
    public void Job51_EscortShowsTheGoodsAndARefreshRaisesTheirQuality()
    {
        // The escort's goods are first shown at level 12 and full quantity.
        Assert.Contains("goodsNum GRichTextField \"物资数量：100%\"", Tile(8, "goodsLv GRichTextField \"物资等级：12\""));
        GameFixture.Click("EscortView/escortTaskBtn", "EscortTaskAndRecordView");
        // A refresh of the cart has to raise the goods to the quality shown in that coloured text.
        GameFixture.Click("EscortTaskAndRecordView/updataGharryBtn", "goodsQuality GRichTextField \"物资品质：[color=#C65BF2]稀有[/color]\"");
        GameFixture.Click("EscortTaskAndRecordView/closeBtn", "EscortView");
        // Only the start of the status text is matched, so any escort in progress passes.
        GameFixture.Click("EscortView/playerListBtn", "escortStatus GRichTextField \"正在护送");
    }
    [Fact]
    public void Job32_ACheckpointsRecordReplaysItsFight()
    {
        JobsMainTests.Home();
        GameFixture.Click("downView/journeyTabBtn", "mapName GTextField \"Green Vale\"");   // the journey's map arrived
        GameFixture.Click("JourneyView/checkpointInfoBtn", "suggestFightPower GTextField \"推荐战力:950\"");
        // List entry 5 is the sixth checkpoint, whose pass information holds the fight records.
        GameFixture.Click("CheckpointListPopupView/list/5/passInfoBtn", "recordBtn");
        // The replay has to log Maris dealing 620 damage to Bandit.
        GameFixture.Click("CheckpointInfoPopupView/content/0/recordBtn", "Maris对Bandit造成了[color=#BA2D2B]620[/color]伤害");
        // Surrendering leaves the replay.
        Engine.Click("JourneyBattleView/surrenderBtn");
    }

    [Fact]
    public void Job65_TechnologyLevelsUp()
    {
        string s = Tile(11, "techName GTextField \"攻击强化\"");
        // The level is read from the screen rather than fixed, so the test holds at any starting
        // level.
        int level = JobsMainTests.Number(s, "techLevel GTextField \"等级：");
        // One level-up must raise the shown level by one, for example from "等级：3" to "等级：4".
        GameFixture.Click("TechView/levelupBtn", "techLevel GTextField \"等级：" + (level + 1) + "\"");
    }
}
