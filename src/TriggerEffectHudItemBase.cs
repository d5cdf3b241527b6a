/*
 * Pooled HUD label for skill triggers, placed at a world position and filled with given text or
 * with the description from a trigger table row looked up by id; duration sets its pool life and
 * back time.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerEffectHudItemBase : MonoBehaviour, IPoolObject
{
	public Text valueText;
	public Image img;
	public float duration = 1f;
	
	public virtual void Refresh(Vector3 position, string value)
	{
		transform.position = position;
        valueText.text = value;
	}
	
	public virtual void Refresh(Vector3 position, int value)
	{
		transform.position = position;
		
        var data = game.TableManager.GetSkillTriggerData(value);
        valueText.text = data.trigger_describe;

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
