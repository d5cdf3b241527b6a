/*
 * Keeps a name-to-SpriteAtlas cache for sprite lookups and for Unity's late-binding atlas
 * requests, filled either by synchronous preloads or by asynchronous loads. InitModule must run
 * first: it publishes the static instance and subscribes to SpriteAtlasManager.atlasRequested.
 * Every atlas name maps to the resource path "atlas/{name}.spriteatlas".
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using UnityEngine.U2D;
using Object = UnityEngine.Object;

public class SpriteManager : GameModuleBase
{
    private static SpriteManager s_instance;

    private Dictionary<string, SpriteAtlas> atlasRefs = new Dictionary<string, SpriteAtlas>();

    private Dictionary<string, int> atlasState = new Dictionary<string, int>();

    public static SpriteManager instance
    {
        protected set { s_instance = value; }
        get { return s_instance; }
    }

    public override void InitModule(params object[] args)
    {
        // The guard keeps a second call from subscribing the handler again, which would answer
        // each atlas request twice.
        if (IsInit == true)
        {
            return;
        }

        instance = this;
        SpriteAtlasManager.atlasRequested +=
            new Action<string, Action<SpriteAtlas>>(SpriteAtlasManager_atlasRequested);
        IsInit = true;
    }

    /// <summary>
    /// Unity raises this when it needs a late-bound atlas: arg1 is the atlas tag and arg2 receives
    /// it. A cached entry whose value is null gets no answer.
    /// </summary>
    private void SpriteAtlasManager_atlasRequested(string arg1, Action<SpriteAtlas> arg2)
    {
        if (atlasRefs.ContainsKey(arg1))
        {
            if (atlasRefs[arg1] != null)
            {
                arg2(atlasRefs[arg1]);
            }
        }
        else
        {
            ResourcesManager.LoadAsync<SpriteAtlas>(string.Format("atlas/{0}.spriteatlas", arg1),
                (SpriteAtlas res) =>
                {
                    atlasRefs[arg1] = res;
                    arg2(res);
                });
        }
    }

    public override void OnAllModuleInitFinish()
    {
        base.OnAllModuleInitFinish();
        // These three are loaded synchronously after all modules finish initialising, so later
        // lookups for them return at once.
        LoadAtlas("atlas_common");
        LoadAtlas("atlas_fight");
        LoadAtlas("atlas_effect");
    }

    private void LoadAtlas(string atlasName)
    {
        var url = string.Format("atlas/{0}.spriteatlas", atlasName);
        atlasRefs[atlasName] = ResourcesManager.Load<SpriteAtlas>(url);
    }

    public void GetSprite(string atlasName, string icon, UnityEngine.Events.UnityAction<Sprite> callback)
    {
        // For example, GetSprite("atlas_fight", "x") after preloading reads the cached atlas,
        // while an uncached name loads "atlas/{name}.spriteatlas" asynchronously and caches it
        // first.
        if (atlasRefs.ContainsKey(atlasName))
        {
            callback?.Invoke(atlasRefs[atlasName].GetSprite(icon));
        }
        else
        {
            ResourcesManager.LoadAsync<SpriteAtlas>(string.Format("atlas/{0}.spriteatlas", atlasName),
                (SpriteAtlas res) =>
                {
                    atlasRefs[atlasName] = res;
                    callback.Invoke(res.GetSprite(icon));
                });
        }
    }
}
