/*
 * Holds an animation event type and a delay set in the inspector; the component has no behaviour
 * of its own.
 */
using UnityEngine;
using DG.Tweening;
namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/动画事件")]
    public class EffectAnimEvent : MonoBehaviour
    {
        public enum AnimEventType
        {
            DamageStart = 0,
            DanageEnd = 1,
        }

        public AnimEventType eventType;

        public float delay;
    }
}
