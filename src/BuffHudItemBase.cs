/*
 * Pooled HUD label for buffs, placed at a world position and filled either with given text or from
 * a buff table row looked up by id; duration sets both its pool life and its back time.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuffHudItemBase : MonoBehaviour, IPoolObject
{
	public Text valueText;
	public Image icon;
	public float duration = 1f;
	
	public virtual void Refresh(Vector3 position, string value)
	{
		transform.position = position;
        valueText.text = value;
	}
	
	public virtual void Refresh(Vector3 position, int value)
	{
		transform.position = position;
		var data = game.TableManager.GetXqSkillBufferData(value);
	    // Square-bracket tags in the table text become Unity rich-text tags, so "[b]x[/b]" shows
	    // as bold x.
	    valueText.text = data.name_color.Replace("[", "<").Replace("]", ">");
		icon.SetSprite("atlas_buff_icon", data.icon);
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
