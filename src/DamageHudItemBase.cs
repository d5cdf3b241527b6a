/*
 * Pooled HUD label for damage numbers, placed at a given position or at a fighter's damage point;
 * duration sets its pool life, and the object is deactivated when returned.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageHudItemBase : MonoBehaviour, IPoolObject
{
	public Text valueText;
	public float duration = 1f;
	public bool ignoreRandom = false;
	
	public virtual void Refresh(Vector3 position, string value)
	{
		transform.position = position;
		// A label with no Text assigned still moves; only the text update is skipped.
		if (valueText == null)
		{
			return;
		}
        valueText.text = value;
	}
	
	public virtual void Refresh(Fighter f, string value)
	{
		transform.position = f.GetDamagePosition(ignoreRandom);
		if (valueText == null)
			return;
        valueText.text = value;
	}

	public float GetBackTime()
	{
		return duration;
	}
	
	public float GetPoolObjectLife()
	{
		return duration;
	}

	public void OnPoolBack()
	{
		gameObject.SetActive(false);
	}

	public void OnPoolGet()
	{
	}
}
