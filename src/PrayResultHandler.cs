/*
 * Opens the prayer scene, or reuses an existing one, and hands it the drawn items and view-update
 * callback. Play builds a handler around the argument and calls OpenPrayScene straight away. An
 * existing PrayScene.instance is updated in place. Otherwise the prefab is created at the origin,
 * given a PrayScene component, and InitScene runs before SetItems.
 */
using game.proto;
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 抽获得道具后处理 道具要显示橙卡动画和换场景，其他道具需要换场景
/// </summary>
public class PrayResultHandler
{
    public class Arg
    {
        public List<PrayDrawStruct> items;
        public Action UpdateView;
    }

    protected Arg arg;

    public static PrayResultHandler Play(Arg data)
    {
        PrayResultHandler handler = new PrayResultHandler()
        {
            arg = data
        };
        handler.OpenPrayScene();
        return handler;
    }
    
    //开启PrayScene
    public PrayScene OpenPrayScene()
    {
        FakeFight.Close();
        if (PrayScene.instance != null)
        {
            PrayScene.instance.SetItems(arg.items);
            PrayScene.instance.UpdateView = arg.UpdateView;
            return PrayScene.instance;
        }
        var go = ResourcesManager.CreateGameObject("prefab/pray/PrayScene.prefab");
        go.transform.position = new Vector3(0, 0, 0);
        PrayScene scene = go.AddComponent<PrayScene>();
        scene.InitScene();
        scene.SetItems(arg.items);
        PrayScene.instance.UpdateView = arg.UpdateView;
        return scene;
    }
}
