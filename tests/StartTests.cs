using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class StartTests
{
    static void NewStart()
    {
        Engine.Reset();
        PlayerPrefs.DeleteKey("AgreeUserProtocol");
        new GameObject("Main").AddComponent<Main>();
    }

    [Fact]
    public void FirstStartShowsPrivacyPromptAfterTheDelayedStart()
    {
        NewStart();
        Engine.RunFrame();
        Assert.DoesNotContain("PrivicyView", Engine.Screen());
        Engine.RunFrames(5);
        string screen = Engine.Screen();
        Assert.Contains("PrivicyView", screen);
        Assert.Contains("agree", screen);
    }

    static string RunUntil(string shown, string skip = null)
    {
        var end = DateTime.UtcNow.AddSeconds(60);
        string screen = Engine.Screen();
        while (!screen.Contains(shown) && DateTime.UtcNow < end)
        {
            if (skip != null && screen.Contains(skip)) Engine.Click(skip);
            Engine.RunFrame();
            Thread.Sleep(5);
            screen = Engine.Screen();
        }
        Assert.True(screen.Contains(shown), screen);
        Engine.RunFrames(2);   // the new window's Start adds its listeners
        return screen;
    }

    [Fact]
    public void NewUserAgreesLogsInAndReachesTheMainScreenWithTheServersPlayer()
    {
        string server = Path.Combine(TestSetup.Root, "stubs", "GameServer");
        Task.Run(() => GameServer.Program.Main(new[] { "--port", "8090", "--data", Path.Combine(server, "data.json"), "--res", Path.Combine(server, "res") }));
        NewStart();
        RunUntil("PrivicyView");
        Assert.True(Engine.Click("PrivicyView(Clone)/agree"));
        RunUntil("LogInView");
        Engine.Type("LogInView/inputUserNameTxt", "player1");
        Engine.Type("LogInView/inputPassWorldTxt", "password1");
        Engine.Click("LogInView/enterBtn");
        RunUntil("ServerAffirmView");
        Engine.Click("ServerAffirmView/intoGameBtn");
        string screen = RunUntil("upView", skip: "VideoView");
        Assert.Contains("playerName GRichTextField \"Hero One\"", screen);
        Assert.Contains("playerLevel GTextField \"12级\"", screen);
    }
}
