using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// One start of the game for all tests: the servers' stand-in on loopback, then the player's start from a fresh
// persistent folder: privacy prompt, agree, hot-fix download, login as player1, enter, intro videos, main screen.
public class GameFixture
{
    public readonly string FirstFrame, Prompt, MainScreen;

    public GameFixture()
    {
        string server = Path.Combine(TestSetup.Root, "stubs", "GameServer");
        Task.Run(() => GameServer.Program.Main(new[] { "--port", "8090", "--data", Path.Combine(server, "data.json"), "--res", Path.Combine(server, "res") }));
        var boot = new GameObject("Main");
        boot.AddComponent<Main>();
        boot.AddComponent<VersionChecker>();
        Engine.RunFrame();
        FirstFrame = Engine.Screen();
        Prompt = Until("PrivicyView");
        Engine.Click("PrivicyView(Clone)/agree");
        Until("LogInView");
        Engine.Type("LogInView/inputUserNameTxt", "player1");
        Engine.Type("LogInView/inputPassWorldTxt", "password1");
        Engine.Click("LogInView/enterBtn");
        Until("ServerAffirmView");
        Engine.Click("ServerAffirmView/intoGameBtn");
        MainScreen = Until("upView", skip: "VideoView");
    }

    // Runs frames (the network answers in real time) until the screen shows the text, clicking `skip` while shown.
    public static string Until(string shown, string skip = null)
    {
        var end = DateTime.UtcNow.AddSeconds(30);
        string screen = Engine.Screen();
        while (!screen.Contains(shown) && DateTime.UtcNow < end)
        {
            if (skip != null && screen.Contains(skip)) Engine.Click(skip);
            Engine.RunFrame();
            Thread.Sleep(2);
            screen = Engine.Screen();
        }
        Assert.True(screen.Contains(shown), screen);
        Engine.RunFrames(2);   // the new window's Start adds its listeners
        return Engine.Screen();
    }

    // Clicks and waits for the screen to show the text.
    public static string Click(string path, string shown)
    {
        Assert.True(Engine.Click(path), "no " + path + " on\n" + Engine.Screen());
        return Until(shown);
    }
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture> { }
