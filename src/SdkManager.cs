/*
 * Picks and starts one SDK platform for the game. InitModule looks up the configured publish
 * platform in a name-to-type table and creates it by reflection, or uses a fake platform when the
 * name is not listed, then calls its Init. The instance is kept in a static field that Tip and
 * other code read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SdkManager : GameModuleBase
{
    public static SdkPlatformBase CurPlatform
    {
        private set { curPlatform = value; }
        get { return curPlatform; }
    }

    private static SdkPlatformBase curPlatform;

    private static Dictionary<string, System.Type> platforms = new Dictionary<string, Type>
    {
        {"PaoJiao", typeof(SdkPlatformPaoJiao)},
    };

    public override void InitModule(params object[] args)
    {
        // A second InitModule call returns here, so the platform is created and initialized only
        // once.
        if (CurPlatform != null)
        {
            return;
        }

        base.InitModule(args);


        Debug.Log("初始化Sdk");
        var platform = Main.ProjectConfig.PublishPlatform;
        if (platforms.ContainsKey(platform))
        {
            CurPlatform = Activator.CreateInstance(platforms[platform]) as SdkPlatformBase;
        }
        else
        {
            CurPlatform = new SdkPlatformFake();
        }

        CurPlatform.Init();
    }

    public static void Tip(string tip)
    {
        Debug.Log(CurPlatform.PlatformName + "--->" + tip);
    }

    public override void DisposeModule()
    {
        base.DisposeModule();
    }
}
