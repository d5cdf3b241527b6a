/*
 * Extension methods that put a sprite or texture onto Unity UI Image, RawImage, SpriteRenderer and
 * FairyGUI GLoader targets, looked up by atlas and icon name or by resource path. Atlas lookups go
 * through SpriteManager.instance and path lookups through ResourcesManager, and the result is
 * applied inside a callback.
 */
using FairyGUI;
using UnityEngine;
using UnityEngine.UI;

public static class SpriteExtends
{
    public static void SetSprite(this Image img, string atlas, string icon, bool nativeSize = false)
    {
        // The callback runs at once when the atlas is cached and later otherwise. The null check
        // uses Unity's overloaded equality, so a target destroyed in the meantime is skipped.
        SpriteManager.instance.GetSprite(atlas, icon, (Sprite res) =>
        {
            if (img == null)
            {
                return;
            }

            img.sprite = res;
            if (nativeSize)
            {
                // SetNativeSize resizes the Image to the sprite's pixel size and runs only after
                // the sprite has been assigned.
                img.SetNativeSize();
            }
        });
    }

    public static void SetSprite(this GLoader img, string atlas, string icon, bool nativeSize = false)
    {
        SpriteManager.instance.GetSprite(atlas, icon, (Sprite res) =>
        {
            if (img == null)
            {
                return;
            }

            if (res == null)
            {
                return;
            }

            // FairyGUI loaders take an NTexture, so the Sprite is wrapped in a new one on each
            // call.
            img.texture = new NTexture(res);
        });
    }

    public static void SetSprite(this GLoader img, string path, bool nativeSize = false)
    {
        // The path is passed straight to ResourcesManager with no atlas prefix, for sprites that
        // live outside an atlas.
        ResourcesManager.LoadAsync<Sprite>(path, (Sprite res) =>
        {
            if (img == null)
            {
                return;
            }

            if (res == null)
            {
                return;
            }

            img.texture = new NTexture(res);
        });
    }

    public static void SetSprite(this SpriteRenderer img, string atlas, string icon)
    {
        SpriteManager.instance.GetSprite(atlas, icon, (Sprite res) =>
        {
            if (img == null)
            {
                return;
            }

            img.sprite = res;
        });
    }

    public static void SetSprite(this RawImage img, string atlas, string icon, bool nativeSize = false)
    {
        SpriteManager.instance.GetSprite(atlas, icon, (Sprite res) =>
        {
            if (img == null)
            {
                return;
            }

            // RawImage shows a Texture, so the whole texture behind the sprite is assigned and not
            // just the sprite's rectangle.
            img.texture = res.texture;
            if (nativeSize)
            {
                img.SetNativeSize();
            }
        });
    }

    public static void SetTexture(this RawImage img, string texture, bool nativeSize = false)
    {
        ResourcesManager.LoadAsync<Texture2D>(texture, (Texture2D res) =>
        {
            if (img == null)
            {
                return;
            }

            img.texture = res;
            if (nativeSize)
            {
                img.SetNativeSize();
            }
        });
    }

    public static void SetTexture(this Image img, string texture)
    {
    }
    
    public static void SetTexture(this SpriteRenderer img, string texture)
    {
        if (img == null)
        {
            return;
        }
        
        // This overload loads synchronously and assigns the result in the same call.
        var value =  ResourcesManager.Load<Sprite>(texture); 
        img.sprite = value;
    }
}
