/*
 * Fades the alpha of the assigned component to endAlpha over duration and returns the resulting
 * tweener. It tests comp against CanvasGroup, SpriteRenderer, Text, RawImage, Image and TextMesh
 * in turn, and the first match decides the path. When setStartValue is set, the alpha is first
 * forced to startAlpha while the RGB channels are kept. A missing component or an unsupported type
 * gives null.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class DOAnmFade : DOAnmBase
{
    public Component comp;

    public float startAlpha;
    public float endAlpha = 1;
    public override Tweener DODetail()
    {
        if (comp == null)
        {
            return null;
        }

        if (comp is CanvasGroup)
        {
            CanvasGroup canvasGroup = comp as CanvasGroup;
            if (setStartValue)
            {
                canvasGroup.alpha = startAlpha;
            }

            return canvasGroup.DOFade(endAlpha, duration);
        }


        if (comp is SpriteRenderer)
        {
            SpriteRenderer sp = comp as SpriteRenderer;
            if (setStartValue)
            {
                sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, startAlpha);
            }

            return sp.DOFade(endAlpha, duration);
        }

        if (comp is Text)
        {
            Text txt = comp as Text;
            if (setStartValue)
            {
                txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, startAlpha);
            }

            return txt.DOFade(endAlpha, duration);
        }

        if (comp is RawImage)
        {
            RawImage sp = comp as RawImage;
            if (setStartValue)
            {
                sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, startAlpha);
            }

            return sp.DOFade(endAlpha, duration);
        }

        if (comp is Image)
        {
            Image sp = comp as Image;
            if (setStartValue)
            {
                sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, startAlpha);
            }

            return sp.DOFade(endAlpha, duration);
        }

        // TextMesh has no DOFade, so its color is tweened through DoTweenExtends.DOColor, which is
        // given the current color, a setter lambda and a target color.
        if (comp is TextMesh)
        {
            TextMesh txt = comp as TextMesh;
            if (setStartValue)
            {
                txt.color = new Color(txt.color.r, txt.color.g, txt.color.b, startAlpha);
            }

            // The target keeps the RGB channels read after the optional reset and changes only
            // alpha. For example, white with startAlpha 0 and endAlpha 1 goes from (1,1,1,0) to
            // (1,1,1,1).
            var endColor = new Color(txt.color.r, txt.color.g, txt.color.b, endAlpha);
            return DoTweenExtends.DOColor(txt.color, x => txt.color = x, endColor, duration);
        }

        return null;
    }
}
