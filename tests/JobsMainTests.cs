/*
 * Plays main-screen features through the UI the way a player would, on the game that GameFixture
 * has already started and logged in. Each test first calls Home to return to the world tab. It
 * then clicks paths and waits with GameFixture.Click or Until for text from that screen's data, so
 * every step is checked against what the running game shows. Home and Number are shared with the
 * shop and social tests.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine.StandIn;
using Xunit;

// The jobs of the main screen (jobs.md numbering), each played from the main screen as the player does.
[Collection("Game")]
public class JobsMainTests
{
    /// <summary>
    /// Taking the collection fixture makes xUnit start the game once before any of these tests run;
    /// nothing from it needs storing.
    /// </summary>
    public JobsMainTests(GameFixture game) { }

    // Views over the tab bar and popups left open (not toasts) are closed by their close buttons, topmost first
    // (one that none closes is left for the one under it, whose closing may take it along), then the world tab
    // closes the other first-level views.
    public static string Home()
    {
        // Each view gets at most five tries, and try n clicks the view's path plus closers[n-1];
        // the empty last entry clicks the view itself.
        string[] closers = { "/closeBtn", "/cancelBtn", "/mask", "/0", "" };   // "/0": a mask added as the first child
        var tries = new Dictionary<string, int>();
        // The loop is capped at 30 rounds, and two frames run after each click so the closed view
        // leaves the screen dump.
        for (int i = 0; i < 30; i++, Engine.RunFrames(2))
        {
            string layer = null, name = null;
            // Unindented lines name a layer or a top-level UI_ view. Lines indented once under the
            // four popup layers are direct children, skipped if untouchable. The last matching
            // line in the dump wins, and a name with five tries used drops out.
            foreach (string line in Engine.Screen().Split('\n'))
                if (!line.StartsWith(" ")) name = (layer = line).Contains(" UI_") && tries.GetValueOrDefault(line.Split(' ')[0]) < 5 ? line.Split(' ')[0] : name;
                else if (layer is "viewTopLayer GComponent" or "windowsLayer GComponent" or "tipLayer GComponent" or "topLayer GComponent"
                         && !line.StartsWith("   ") && !line.Contains("[untouchable]") && tries.GetValueOrDefault(line.Trim().Split(' ')[0]) < 5)
                    name = line.Trim().Split(' ')[0];
            // Nothing closable is left, so the remaining views are handled by the world tab.
            if (name == null) break;
            // Clicking the same name again moves on to the next closer, so a view whose close
            // button does nothing gets its cancel button, then its mask, and so on.
            tries[name] = tries.GetValueOrDefault(name) + 1;
            Engine.Click(name + closers[tries[name] - 1]);
        }
        // The world tab also closes the other first-level views and waits for WorldView, so the
        // next click paths start from there.
        return GameFixture.Click("downView/wordTabBtn", "WorldView");
    }

    // The number the screen shows after `before` (e.g. a count inside a text).
    public static int Number(string screen, string before) => int.Parse(Regex.Match(screen, Regex.Escape(before) + @"(\d+)").Groups[1].Value);

    [Fact]
    public void Job07_TabsAndIconMenusOpenTheirScreensWithTheirData()
    {
        Home();
        // Each tab is awaited on text that comes from its own data (a function icon, the hero's
        // name, the selected bag filter, the checkpoint number), not just on the view's name.
        GameFixture.Click("downView/outSideTabBtn", "funNameImg AssetBundleGLoader url=icons/functionImg/funNameImg_41");
        GameFixture.Click("downView/roleTabBtn", "heroName GTextField \"Maris\"");
        GameFixture.Click("downView/bagTabBtn", "n8 GButton \"All\" [selected]");
        GameFixture.Click("downView/journeyTabBtn", "checkpointNum GTextField \"1-");
        // module6ClickArea lives on WorldView, so Home is needed again after the journey tab.
        Home();
        GameFixture.Click("WorldView/module6ClickArea", "WorshipView");
        Home();
        GameFixture.Click("MenuComboBoxView/right/list/1", "MonthCardView");
    }

    [Fact]
    public void Job08_SettingsShowTheAccountAndRenameAndAvatarChangeTheTopBar()
    {
        Home();
        GameFixture.Click("upView/settingBox", "userIdTxt GTextField \"10001\"");
        GameFixture.Click("SettingView/renameBox", "ChangeNickNameView");
        Engine.Type("ChangeNickNameView/nickText", "龙骑士");
        // The new name must show in the top bar's playerName and in the settings view's
        // userNameTxt as well.
        string s = GameFixture.Click("ChangeNickNameView/confirmBtn", "playerName GRichTextField \"龙骑士\"");
        Assert.Contains("userNameTxt GTextField \"龙骑士\"", s);
        GameFixture.Click("SettingView/changeHeadPortraiBtn", "HeadPortraitView");
        // The wait text spans two dump lines, so the new avatar's URL must sit under settingBox in
        // the top bar.
        GameFixture.Click("HeadPortraitView/heroHeadList/8/heroIcon", "settingBox UI_Hero\n      icon AssetBundleGLoader url=icons/hero/playerDefaultHead/h2");
    }

    [Fact]
    public void Job60_RankListsThePlayersAndFreeWorshipSpendsACount()
    {
        Home();
        string s = GameFixture.Click("upView/rankBtn", "playerName GTextField \"苍穹之主\"");
        Assert.Contains("heroTypeTab1 GButton \"Lumen\"", s);
        GameFixture.Click("RankView/equipRankTabBtn", "battleValue GTextField \"268000\"");
        GameFixture.Click("RankView/heroRankTabBtn", "moduleTab=p0");
        s = GameFixture.Click("RankView/worshipBtn", "residueCountLeft");
        // The worship view shows the remaining count as text, and it is read here so the free
        // worship can be checked against it.
        int left = Number(s, "今日剩余次数：");
        // One free worship must leave exactly one fewer of the three daily counts.
        GameFixture.Click("WorshipView/freeWorshipBtn", "今日剩余次数：" + (left - 1) + "/3");
        GameFixture.Until("CongratulationGetIconDoubleView");   // its reward pushed after the reply, not left for the next test
    }

    [Fact]
    public void Job63_ChatShowsTheWorldMessagesAndASentMessage()
    {
        Home();
        // The chat opens on the world channel, whose messages come from the server's data.
        GameFixture.Click("WorldView/chatBox/messageBtn", "content GRichTextField \"有人一起打世界BOSS吗？\"");
        Engine.Type("ChatView/inputText", "大家好，我是新来的");
        GameFixture.Click("ChatView/sendBtn", "content1 GRichTextField \"大家好，我是新来的\"");
    }

    [Fact]
    public void Job64_NobilityShowsTheRanksAndTakesTheDailyReward()
    {
        Home();
        GameFixture.Click("WorldView/module7ClickArea", "prestigeProgressText GTextField \"0/100\"");
        // Moving to the next rank and back shows each rank's name, which checks that both buttons
        // move through the list.
        GameFixture.Click("NobilityView/nextPerrageBtn", "nobiName GTextField \"男爵\"");
        GameFixture.Click("NobilityView/lastPerrageBtn", "nobiName GTextField \"白身\"");
        GameFixture.Click("NobilityView/getBtn", "getBtn GButton \"已领取\"");
    }

    [Fact]
    public void Job66_ARedeemedCodeShowsItsRewardWhoseTipsShowTheHolding()
    {
        Home();
        GameFixture.Click("upView/settingBox", "SettingView");
        Engine.Type("SettingView/CDK_Text", "VIP2026");
        string s = GameFixture.Click("SettingView/redeemBtn", "CongratulationGetIconDoubleView");
        // The ingot count is read from the top bar once the reward view has appeared.
        int ingots = Number(s, "currencyNum3 GTextField \"");
        s = GameFixture.Click("CongratulationGetIconDoubleView/ItemList/0", "itemName GTextField \"Ingot\"");
        // The tip formats the holding with N0 in the invariant culture, so 12345 ingots must show
        // as "12,345".
        Assert.Contains("numText GTextField \"目前持有" + ingots.ToString("N0", CultureInfo.InvariantCulture) + "个\"", s);
    }
}
