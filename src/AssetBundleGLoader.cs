/*
 * Resolves a loader url to a texture: http(s) urls come from the game.LocalDB.httpImg cache or
 * game.Http.Get, and other urls come from a sprite in the "atlas_all" atlas. Both paths end in an
 * OnFinishHttp overload, which wraps the result in an NTexture or reports failure.
 */
using FairyGUI;
using System;
using UnityEngine;
using UnityEngine.Events;

public class AssetBundleGLoader : GLoader
{
    protected override void LoadExternal()
    { 
        if (url.Contains("https://") || url.Contains("http://"))
        {
            if (game.LocalDB.httpImg.ContainsKey(url))
            {
                OnFinishHttp(game.LocalDB.httpImg[url]);
                return;
            }
            game.Http.Get(url, OnFinishHttp);
        }
        else
        {
            // Example: "icons/ui/hero" becomes "ui/hero", so strs is ["ui","hero"] and the sprite
            // name is "hero".
            var strs = url.Replace("icons/", "").Split('/');
            var name = strs[strs.Length - 1];

                SpriteManager.instance.GetSprite("atlas_all", name, (res) =>
                {
                    // When no sprite is found, the missing name is logged and neither load
                    // callback fires.
                    if (res != null) OnFinishHttp(res);
                    else Debug.LogError(name);
                });
        }
    }

    private void OnFinishHttp(Sprite tex)
    {
        // Results can arrive after the loader is disposed, so they are dropped here.
        if (isDisposed) return;

        if (tex != null)
            onExternalLoadSuccess(new NTexture(tex));
        else
            onExternalLoadFailed();
    }

    private void OnFinishHttp(Texture tex)
    {
        if (isDisposed) return;

        if (tex != null)
            onExternalLoadSuccess(new NTexture(tex));
        else
            onExternalLoadFailed();
    }
}
