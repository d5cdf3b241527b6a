/*
 * Lazily created, scene-persistent helper that uses its own transform and one child as a pivot rig
 * to compute where an object would end up if orbited about a point. Moving the root to the centre
 * and rotating it carries the child, placed at the object's distance, to the orbited position.
 */
using System;
using UnityEngine;

public class TransformUtil : MonoBehaviour
{
	public static TransformUtil instance
    {
		get
		{
			if (TransformUtil._instance == null)
			{
				// AddComponent runs Awake immediately, so the object is marked DontDestroyOnLoad
				// before Init creates the child.
				TransformUtil._instance = new GameObject("TransformUtil").AddComponent<TransformUtil>();
				TransformUtil._instance.Init();
			}
			return TransformUtil._instance;
		}
    }

	private void Init()
	{
		this.child = new GameObject("Child").transform;
		this.child.SetParent(base.transform);
	}

	private void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
	}

	/// <summary>
	/// Only the distance from trans to center is used, not its current direction. The child sits on
	/// the root's local -z axis, so it faces the centre; the result holds its world position then
	/// its Euler angles. The call moves the shared root object.
	/// </summary>
	public Vector3[] GetRotateARound(Transform trans, Vector3 angle, Vector3 center)
	{
		Vector3 vector = center - trans.position;
		float magnitude = vector.magnitude;
		this.child.localPosition = new Vector3(0f, 0f, -magnitude);
		base.transform.position = center;
		base.transform.eulerAngles = angle;
		return new Vector3[]
		{
			this.child.position,
			this.child.eulerAngles
		};
	}

	private static TransformUtil _instance;

	private Transform child;
}
