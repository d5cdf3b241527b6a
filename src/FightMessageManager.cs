/*
 * Static facade over one shared Messenger, so fight code can broadcast and subscribe to
 * string-named events with up to three typed arguments. Init must run before any other call, since
 * every method uses gameMessenger. A second Init replaces the messenger, and the listeners on the
 * old one no longer receive broadcasts. Dispose and CleanUpMessages both call Cleanup on the
 * current messenger.
 */
using UnityEngine;
using System;

public class FightMessageManager
{
	/// <summary>
	/// Null until Init is called.
	/// </summary>
	static Messenger gameMessenger;
	public static void Init(params object[] args)
	{
        gameMessenger = new Messenger();
    }
    public static void Dispose()
	{
        gameMessenger.Cleanup();
    }

	public static void Broadcast(string message)
	{
        gameMessenger.Broadcast(message);

    }

	public static void Broadcast<T>(string message, T arg1)
	{
        gameMessenger.Broadcast<T>(message, arg1);

    }

    public static void Broadcast<T, V>(string message, T arg1, V arg2)
    {
        gameMessenger.Broadcast<T, V>(message, arg1, arg2);

    }

    public static void Broadcast<T, V, K>(string message, T arg1, V arg2, K arg3)
    {
        gameMessenger.Broadcast<T, V, K>(message, arg1, arg2, arg3);
    }

    public static void AddListener(string message, Action callback)
	{
        gameMessenger.AddListener(message, callback);

    }

	/// <summary>
	/// FightAnimProvider subscribes through this overload with Fighter for "OnAddFighterView" and
	/// unsubscribes with the same method through RemoveListener&lt;T&gt;.
	/// </summary>
	public static void AddListener<T>(string message, Action<T> callback)
	{
        gameMessenger.AddListener<T>(message, callback);

    }

    public static void AddListener<T, V>(string message, Action<T, V> callback)
    {
        gameMessenger.AddListener<T, V>(message, callback);
    }

    public static void AddListener<T, V, K>(string message, Action<T, V, K> callback)
    {
        gameMessenger.AddListener<T, V, K>(message, callback);
    }

    public static void RemoveListener(string message, Action callback)
	{
        gameMessenger.RemoveListener(message, callback);

    }

	public static void RemoveListener<T>(string message, Action<T> callback)
	{
        gameMessenger.RemoveListener<T>(message, callback);

    }

    public static void RemoveListener<T, V>(string message, Action<T, V> callback)
    {
        gameMessenger.RemoveListener<T, V>(message, callback);
    }

    public static void RemoveListener<T, V, K>(string message, Action<T, V, K> callback)
    {
        gameMessenger.RemoveListener<T, V, K>(message, callback);
    }

    public static void CleanUpMessages()
	{
        gameMessenger.Cleanup();
	}    
}
