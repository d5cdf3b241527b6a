/*
 * Tweens the color of comp from startColor to endColor over duration when comp is a
 * SpriteRenderer, Text, RawImage or Image. For any other component, or when comp is null, it
 * returns null.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public class DOAnmColor : DOAnmBase
{
	public Component comp;
	public Color startColor;
	public Color endColor;

	public override Tweener DODetail ()
	{
		if (comp==null)
        {
			return null;
        }

        // comp is typed as Component so any of the supported kinds can be assigned, and each
        // branch narrows it with an as cast.
        if ((comp as SpriteRenderer) != null)
        {
            SpriteRenderer spriterender = comp as SpriteRenderer;
            if(setStartValue)
            {
                // Setting startColor first makes the tween start from that color rather than from
                // the current one.
                spriterender.color = startColor;

            }
            return spriterender.DOColor(endColor, duration);
        }

        if ((comp as Text) != null)
        {
            Text text = comp as Text;
            if (setStartValue)
            {
                text.color = startColor;

            }
            return text.DOColor(endColor, duration);
        }

        if ((comp as RawImage) != null)
        {
            RawImage rimage = comp as RawImage;
            if (setStartValue)
            {
                rimage.color = startColor;

            }
            return rimage.DOColor(endColor, duration);
        }

        if ((comp as Image) != null)
        {
            Image text = comp as Image;
            if (setStartValue)
            {
                text.color = startColor;

            }
            return text.DOColor(endColor, duration);
		}

        // A null result leaves tween null, and SetArges then skips all configuration.
        return null;
	}
}
