/*
 * Plays gacha, shop, pay, activity, mail and task features through the UI on the game shared by
 * the "Game" collection. Each test starts from JobsMainTests.Home and waits for text from the
 * server's data. Tests that change currencies read the top bar first and then compare it with what
 * the action should leave.
 */
using UnityEngine.StandIn;
using Xunit;

// The jobs of gacha, shops, pay, activities, mail and tasks (jobs.md numbering), each played from the main screen.
[Collection("Game")]
public class JobsShopSocialTests
{
    /// <summary>
    /// Taking the collection fixture makes the game start before these tests run.
    /// </summary>
    public JobsShopSocialTests(GameFixture game) { }

    [Fact]
    public void Job52_PrayShowsThePointsAndTheirBoxes()
    {
        JobsMainTests.Home();
        // The prayer view shows the points and the thresholds of its boxes, each checked against
        // the server's data.
        string s = GameFixture.Click("WorldView/module8ClickArea", "prayNum GTextField \"500祈愿值\"");
        Assert.Contains("PrayIntegralNum GTextField \"520\"", s);
        Assert.Contains("prayNum GTextField \"1500祈愿值\"", s);
    }

    [Fact]
    public void Job53_ShopBuysAnItemUpToItsDailyLimit()
    {
        JobsMainTests.Home();
        GameFixture.Click("upView/addBtn1", "itemName GTextField \"Small EXP potion\"");
        // A single purchase of the third ordinary item reaches its limit and shows "1/1".
        GameFixture.Click("ShopView/ordinaryShopList/2/buyBtn", "buyNumText GTextField \"1/1\"");
    }

    [Fact]
    public void Job54_AuctionBuysAGoodForTheMail()
    {
        JobsMainTests.Home();
        GameFixture.Click("WorldView/module17ClickArea", "moneyText GTextField \"800\"");
        // A bought auction good is sent to the mail, so the check is the success text rather than
        // a change in the bag.
        GameFixture.Click("AuctionShopView/buyViewList/0/buyBtn", "成功购买，请在邮件中查收。");
    }

    [Fact]
    public void Job55_RechargeListsTheOffersAndAnUnpaidOrderGivesNothing()
    {
        string s = JobsMainTests.Home();
        // The ingot count is read before paying so it can be compared once the order has gone
        // unanswered.
        int ingots = JobsMainTests.Number(s, "currencyNum3 GTextField \"");
        GameFixture.Click("upView/rechargeBtn", "payAward GTextField \"600\"");
        Engine.Click("PayView/payItemList/1/buyBtn");
        // No text appears for an unpaid order, so a fixed 60 frames stand in for the wait before
        // the count is checked unchanged.
        Engine.RunFrames(60);
        Assert.Equal(ingots, JobsMainTests.Number(Engine.Screen(), "currencyNum3 GTextField \""));
    }

    [Fact]
    public void Job56_FirstPayAndTheGiftShowTheirRewards()
    {
        JobsMainTests.Home();
        GameFixture.Click("MenuComboBoxView/left/list/1", "getBtn UI_PayBtn \"免费领\"");
        JobsMainTests.Home();
        GameFixture.Click("MenuComboBoxView/right/list/3", "payBtn GButton \"￥6\"");
    }

    [Fact]
    public void Job57_BattlePassRefusesARewardAlreadyClaimed()
    {
        JobsMainTests.Home();
        GameFixture.Click("MenuComboBoxView/left/list/2", "title GTextField \"英雄升星10次(4/10)\"");
        // Claiming an already-claimed reward must bring the server's refusal text in a hint.
        GameFixture.Click("BattleOrderView/itemList/0/freeBtn", "content GTextField \"该奖励已经领取过了。\"");
        // The hint is dismissed by its first button.
        Engine.Click("HintPreview/btn0");
    }

    [Fact]
    public void Job58_ActivitiesShowTheirTasksAndTheWelfareIsTaken()
    {
        JobsMainTests.Home();
        GameFixture.Click("MenuComboBoxView/left/list/3", "title GTextField \"每日签到\"");
        GameFixture.Click("ActivityMainView/module/list/2", "desc GTextField \"累计祈愿10次\"");
        JobsMainTests.Home();
        GameFixture.Click("MenuComboBoxView/left/list/0", "ThreeDayBoonView");
        // Taking the welfare turns its button into the claimed state.
        GameFixture.Click("ThreeDayBoonView/btn1", "btn1 GButton \"已领取\"");
    }

    [Fact]
    public void Job59_MailShowsItsLettersAndTakesTheAttachment()
    {
        string s = JobsMainTests.Home();
        // The gold held before taking the attachment is read, because the attachment adds to it.
        int gold = JobsMainTests.Number(s, "currencyNum1 GTextField \"");
        GameFixture.Click("WorldView/module12ClickArea", "maillTitle GTextField \"系统补偿\"");
        GameFixture.Click("MailView/maillList/0/mailBox", "contentText GTextField \"亲爱的玩家，服务器维护已完成，特送上补偿礼包，请查收。\"");
        GameFixture.Click("MailShow/confirmBtn", "confirmBtn GButton \"已领取\"");
        GameFixture.Until("currencyNum1 GTextField \"" + (gold + 100) + "\"");   // the attachment's 100 gold
    }

    [Fact]
    public void Job61_TasksShowTheProgressOfEachKind()
    {
        JobsMainTests.Home();
        string s = GameFixture.Click("WorldView/module11ClickArea", "taskTitle GTextField \"完成1次祈愿\"");
        // Daily tasks show the server's progress for the prayer task before the tab switches to
        // the other kind.
        Assert.Contains("processLabel GTextField \"1/2\"", s);
        GameFixture.Click("NewTaskView/brilTaskBtn", "taskTitle GTextField \"占领3座城池\"");
    }
}
