/*
 * Typed UnityEvent subclasses for zero to three arguments, adding no members.
 */
using UnityEngine.Events;
using UnityEngine;


	public class XEvent : UnityEvent {
	}
	//托管事件
	public class XEvent<T> : UnityEvent<T> {
	}
	public class XEvent<T, V>: UnityEvent<T, V> {
	}
	public class XEvent<T, V, K>: UnityEvent<T, V, K> {
	}
