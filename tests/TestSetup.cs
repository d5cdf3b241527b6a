using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine.StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Points the engine stand-in at the repository's Assets and a fresh persistent folder, before any test runs.
static class TestSetup
{
    public static string Root;

    [ModuleInitializer]
    public static void Init()
    {
        string dir = Source();   // builds may go to another folder; the sources stay in the tree
        while (!File.Exists(Path.Combine(dir, "Game.sln"))) dir = Path.GetDirectoryName(dir);
        Root = dir;
        Engine.AssetsPath = Path.Combine(Root, "Assets");
        Engine.StreamingPath = Path.Combine(Root, "Assets", "StreamingAssets");
        Engine.PersistentPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Engine.PersistentPath);
    }

    static string Source([CallerFilePath] string path = null) => path;
}
