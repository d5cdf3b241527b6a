using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

[AddComponentMenu("DoAnim/DoAnimColor-颜色渐变")]
public class DoAnimColor : DoAnimBase
{
    public Color startValue = Color.white;
    public Color endValue = Color.white;


	/// <summary>
	/// Only the base setup runs; startValue and endValue are not applied here.
	/// </summary>
	protected override void InitTarget(object target)
    {
        base.InitTarget(target);
    }

    protected override IEnumerator DoNow()
    {
        // As in DoAnimFade, the Image or else the SpriteRenderer on this object is tweened from
        // startValue (applied when setStartValue is on) to endValue.
        Image img = GetComponent<Image>();
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        if (img == null && sr == null)
        {
            yield break;
        }
        Action<Color> setter = c => { if (img != null) img.color = c; else sr.color = c; };
        if (setStartValue)
        {
            setter(this.startValue);
        }
        this.tweener = DoTweenExtends.DOColor(img != null ? img.color : sr.color, setter, this.endValue, this.duration);
        this.SetAnimArgs();
        yield return null;
    }
}
