/*
 * Pooled HUD label that shows a skill's name from the skill table at a world position; it lives
 * for duration, 0.5 seconds by default, and is deactivated when returned.
 */
using UnityEngine;
using UnityEngine.UI;

public class UseSkillHudItemBase : MonoBehaviour, IPoolObject
{
	public float duration = 0.5f;
	public Text nameText;
	public Image icon;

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

	public virtual void SetData(Vector3 position, int skillId)
	{
		transform.position = position;
		var data = game.TableManager.GetXqSkillData(skillId);
		nameText.text = data.name;
	}
}
