using UnityEngine;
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
}
