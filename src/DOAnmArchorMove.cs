/*
 * Tweens the RectTransform's anchoredPosition to endPos over duration, first snapping to startPos
 * when setStartValue is set.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(RectTransform))]
public class DOAnmArchorMove : DOAnmBase
{
	private RectTransform target;

	public Vector2 startPos;

	public Vector2 endPos;

	public override Tweener DODetail()
	{
		if (target == null)
		{
			target = GetComponent<RectTransform>();
		}
		if (setStartValue)
		{
			target.anchoredPosition = startPos;
		}
		return target.DOAnchorPos(endPos, duration);
	}
}
