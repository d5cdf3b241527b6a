/*
 * Runs the sibling IDOAnimAction's AnimAction when the lifecycle event matching startType fires,
 * waiting delay seconds through a coroutine unless delay is zero.
 */
using System;
using System.Collections;
using UnityEngine;

public class DOAnimAction : MonoBehaviour
{
	public float delay = 1f;

	public StartType startType = StartType.OnEnable;

	private IDOAnimAction actoin;

	private void Start()
	{
		StartNow(StartType.OnStart);
	}

	private void OnEnable()
	{
		// OnEnable runs before Start, so the OnStart case also finds the component.
		actoin = GetComponent<IDOAnimAction>();
		StartNow(StartType.OnEnable);
	}

	private void OnDisable()
	{
		StartNow(StartType.OnDisable);
	}

	private void StartNow(StartType startType)
	{
		if (startType == this.startType && actoin != null)
		{
			// An inactive object cannot start coroutines, as during OnDisable, so the action runs
			// at once and ignores delay.
			if (!gameObject.activeInHierarchy)
			{
				actoin.AnimAction();
				return;
			}
			StartCoroutine(Action());
		}
	}

	private IEnumerator Action()
	{
		if (delay == 0f)
		{
			actoin.AnimAction();
			yield break;
		}
		yield return new WaitForSeconds(delay);
		actoin.AnimAction();
	}
}
