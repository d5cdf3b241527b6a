using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartShowsPrivacyPromptAfterTheDelayedStart()
    {
        Engine.Reset();
        new GameObject("Main").AddComponent<Main>();
        Engine.RunFrame();
        Assert.DoesNotContain("PrivicyView", Engine.Screen());
        Engine.RunFrames(5);
        string screen = Engine.Screen();
        Assert.Contains("PrivicyView", screen);
        Assert.Contains("agree", screen);
    }
}
