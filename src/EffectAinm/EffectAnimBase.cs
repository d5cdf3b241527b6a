/*
 * Provides the base for effect animation components. Do picks Delay, either the fixed delay or a
 * random value between minDelay and delay, then starts the subclass's DoDetail coroutine with the
 * target argument. GetTotalDuration reports Delay plus duration, so it reflects the delay chosen
 * by the latest Do call. index chooses which entry of a shared string argument array this
 * component reads, through SetOverrideArgs or GetArg. Helpers shift renderer sorting orders and
 * scale particle effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace EffectAinm
{
    /// <summary>
    /// 简单动画基类
    /// </summary>
    [RequireComponent(typeof(EffectAnimsRoot))]
    public abstract class EffectAnimBase : MonoBehaviour
    {
        public string des;
        public bool isActive = true;
        private long m_uid;

        /// <summary>
        /// Only subclasses can assign uid.
        /// </summary>
        public long uid { protected set => m_uid = value; get => m_uid; }
        /// <summary>
        /// Position of this component's value in the argument arrays. SetOverrideArgs treats 0 as
        /// "no override", but GetArg still returns element 0.
        /// </summary>
        public int index = 0;
        [SerializeField] private float delay = 0;
        /// <summary>
        /// When positive, Do draws Delay from minDelay up to delay. The default of -1 keeps the
        /// fixed delay.
        /// </summary>
        [SerializeField] private float minDelay = -1;
        /// <summary>
        /// Assigned only in Do, so it stays 0 until the first Do call.
        /// </summary>
        public float Delay { private set; get; }
        public float duration = 0;

        public void SetOverrideArgs(string[] args)
        {
            if (index == 0)
            {
                return;
            }
            if (args == null)
            {
                return;
            }
            // The array must reach index. For example, index 2 needs a Length of at least 3.
            if (args.Length <= index)
            {
                return;
            }
            SetOverrideArgNow(args[index]);
        }

        protected virtual void SetOverrideArgNow(string arg)
        {
        }

        protected abstract IEnumerator DoDetail(EffectAnimTargetArg arg);

        public virtual void Do(EffectAnimTargetArg arg)
        {
            if (!isActive)
            {
                return;
            }
            if (minDelay <= 0)
            {
                Delay = delay;
            }
            else
            {
                // For example, minDelay 0.2 and delay 0.5 give a float between 0.2 and 0.5.
                Delay = Random.Range(minDelay, delay);
            }
            // The coroutine runs on this MonoBehaviour, so disabling or destroying its GameObject
            // stops it.
            StartCoroutine(DoDetail(arg));
        }

        public virtual float GetTotalDuration()
        {
            if (!isActive)
            {
                return 0;
            }
            // For example, Delay 0.3 and duration 1 give 1.3.
            return Delay + duration;
        }

        protected virtual void SetGameObjectLayer(GameObject go, int layer)
        {
            // The value is added to each renderer's current sortingOrder, and inactive children
            // are included, so 0 would change nothing.
            if (layer == 0)
            {
                return;
            }

            if (go == null)
            {
                return;
            }

            Renderer[] r = go.GetComponentsInChildren<Renderer>(true);
            foreach (Renderer render in r)
            {
                render.sortingOrder += layer;
            }
        }

        public virtual void SetEffectScale(GameObject go, float size)
        {
            if (go == null)
            {
                return;
            }
            // Without the includeInactive argument, particle systems on inactive children are
            // skipped.
            var partiles = go.GetComponentsInChildren<ParticleSystem>();
            go.transform.localScale = Vector3.one * size;
            foreach (var item in partiles)
            {
                var m = item.main;
                // With 3D start size, each axis multiplier is scaled. Otherwise the single start
                // size is. Start speed is scaled as well, so size 2 also doubles how far particles
                // travel.
                if (m.startSize3D == true)
                {
                    m.startSizeXMultiplier *= size;
                    m.startSizeYMultiplier *= size;
                    m.startSizeZMultiplier *= size;
                }
                else
                {
                    item.startSize *= size;
                }
                item.startSpeed *= size;
            }
        }

        /// <summary>
        /// Returns null when the array is null or too short for index.
        /// </summary>
        public string GetArg(string[] args)
        {
            if (args == null)
            {
                return null;
            }
            if (args.Length <= index)
            {
                return null;
            }
            return args[index];
        }
        public virtual void ClearAnim()
        {

        }
    }
}
