/*
 * UnityEvent type whose listeners receive an SLong argument.
 */
using UnityEngine;
using UnityEngine.Events;


public class UnityEventSLong : UnityEvent<SLong>
{

}
