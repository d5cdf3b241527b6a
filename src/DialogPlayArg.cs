/*
 * Serializable playback options for dialogs. DialogHandler reads playInOrder.
 */
using System;
using UnityEngine;

[Serializable]
public class DialogPlayArg
{
    public bool playInOrder = true;
}
