/*
 * Declares a MonoBehaviour component with no members of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivityTimeLimitedPay : MonoBehaviour
{
}
