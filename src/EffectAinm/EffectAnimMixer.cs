/*
 * An effect whose coroutine only waits one frame and ends, adding no animation of its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace EffectAinm
{
    public class EffectAnimMixer : EffectAnimBase
    {
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield return null;
        }
    }
}
