/*
 * Runs an action after a delay on a coroutine owned by the given MonoBehaviour, so the wait uses
 * scaled time and stops with that component.
 */
using System;
using System.Collections;
using UnityEngine;

public static class XCopm
{
    public static void DelayMethod(this MonoBehaviour mono, Action act, float delayTime)
    {
        mono.StartCoroutine(XCopm.delayMethod(act, delayTime));
    }

    private static IEnumerator delayMethod(Action act, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        if (act != null)
        {
            act();
        }
        yield break;
    }
}
