/*
 * Checks the start-up that GameFixture played once: the first frame, the privacy prompt and the
 * main screen reached after login.
 */
using Xunit;

[Collection("Game")]
public class StartTests
{
    readonly GameFixture game;
    public StartTests(GameFixture game) { this.game = game; }

    [Fact]
    public void FirstStartShowsPrivacyPromptAfterTheDelayedStart()
    {
        // The prompt is absent from the first frame because it only appears after the delayed
        // start.
        Assert.DoesNotContain("PrivicyView", game.FirstFrame);
        Assert.Contains("agree Button Text [Agree]", game.Prompt);
    }

    [Fact]
    public void NewUserAgreesLogsInAndReachesTheMainScreenWithTheServersPlayer()
    {
        Assert.Contains("playerName GRichTextField \"Hero One\"", game.MainScreen);
        Assert.Contains("playerLevel GTextField \"12级\"", game.MainScreen);
    }
}
