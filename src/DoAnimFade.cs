/*
 * Fades the alpha of the assigned component (a CanvasGroup, SpriteRenderer, Text, RawImage, Image
 * or TextMesh) from startAlpha to endAlpha over duration. InitTarget sets the start alpha only
 * when setStartValue is on. DoNow drops any tween it still holds, sets the start alpha again under
 * the same flag, and starts a new fade. Every branch keeps the RGB channels and changes only
 * alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

[AddComponentMenu("DoAnim/DoAnimFade-透明度")]
public class DoAnimFade : DoAnimBase
{
    public float startAlpha = 1;
    public float endAlpha = 1;
    public Component comp;
    /// <summary>
    /// Type tests run in order and the first match returns; a comp of none of these types is left
    /// untouched.
    /// </summary>
    protected override void InitTarget(object target)
    {
        base.InitTarget(target);
        if(!setStartValue)
        {
            return;
        }
        if (this.comp is CanvasGroup)
        {
            (this.comp as CanvasGroup).alpha = this.startAlpha;
            return;
        }
        if (this.comp is SpriteRenderer)
        {
            SpriteRenderer sr = this.comp as SpriteRenderer;
            sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, this.startAlpha);
            return;
        }
        if (this.comp is Text)
        {
            Text txt = this.comp as Text;
            txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, this.startAlpha);
            return;
        }
        if(this.comp is RawImage)
        {
            var rawImg = this.comp as RawImage;
            if (setStartValue)
            {
                rawImg.color = new Color(rawImg.color.r, rawImg.color.g, rawImg.color.b, startAlpha);
            }
            // Only the RawImage branch also starts a fade here; DoNow kills this tweener before it
            // builds its own.
            tweener = rawImg.DOFade(endAlpha, duration);
            return;
        }
        if (this.comp is Image)
        {
            Image img = this.comp as Image;
            img.color = new Color(img.color.r, img.color.g, img.color.b, this.startAlpha);
            return;
        }
        if (this.comp is TextMesh)
        {
            TextMesh txt = this.comp as TextMesh;
            txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, this.startAlpha);
            return;
        }
    }

    protected override IEnumerator DoNow()
    {
        // Killing the held tweener first stops two fades from competing for the same alpha when
        // DoNow runs again.
        if (this.tweener != null)
        {
            this.tweener.Kill();
            this.tweener = null;
        }
        // With no component assigned, nothing is tweened and tweener stays null.
        if (this.comp == null)
        {
            yield break;
        }
        if (this.comp is CanvasGroup)
        {
            CanvasGroup cg = this.comp as CanvasGroup;
            if (setStartValue)
            {
                // Example: startAlpha 0, endAlpha 1 and duration 0.5 make the group transparent at
                // once, then fully opaque after half a second.
                cg.alpha = this.startAlpha;
            }
            this.tweener = cg.DOFade(this.endAlpha, this.duration);
        }
        else if (this.comp is SpriteRenderer)
        {
            SpriteRenderer sr = this.comp as SpriteRenderer;
            if (setStartValue)
            {
                sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, this.startAlpha);
            }
            this.tweener = sr.DOFade(this.endAlpha, this.duration);
        }
        else if (this.comp is Text)
        {
            Text txt = this.comp as Text;
            if (setStartValue)
            {
                txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, this.startAlpha);
            }
            this.tweener = txt.DOFade(this.endAlpha, this.duration);
        }
        else if (this.comp is RawImage)
        {
            var rawImg = this.comp as RawImage;
            if (setStartValue)
            {
                rawImg.color = new Color(rawImg.color.r, rawImg.color.g, rawImg.color.b, startAlpha);
            }
            tweener= rawImg.DOFade(endAlpha, duration);
        }
        else if (this.comp is Image)
        {
            Image img = this.comp as Image;
            if (setStartValue)
            {
                img.color = new Color(img.color.r, img.color.g, img.color.b, this.startAlpha);
            }
            this.tweener = img.DOFade(this.endAlpha, this.duration);
        }
        else if (this.comp is TextMesh)
        {
            TextMesh txt = this.comp as TextMesh;
            if (setStartValue)
            {
                txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, this.startAlpha);
            }
            // TextMesh uses the generic color tween instead. It starts from the current color,
            // writes each step through the lambda, and ends at the same RGB with endAlpha.
            Color c = new Color(txt.color.r, txt.color.g, txt.color.b, this.endAlpha);
            this.tweener = DoTweenExtends.DOColor(txt.color, x => txt.color = x, c, this.duration);
        }
        // The coroutine yields once after the tween is created; the tween itself advances on
        // DOTween's updates.
        yield return null;
    }
}
