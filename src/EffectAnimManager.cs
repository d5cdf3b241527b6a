/*
 * Holds one global IEffectAnimProvider. SetProvider stores it and initialises it, and
 * RemoveProvider disposes it and clears it. EffectAnimTargetArg reads AnimProvider, so a provider
 * must be set before that code runs.
 */
using UnityEngine;


public class EffectAnimManager
{
    private static IEffectAnimProvider animProvider;
    public static IEffectAnimProvider AnimProvider
    {
        protected set
        {
            animProvider = value;
        }
        get
        {
            return animProvider;
        }
    }
    
    public static void SetProvider(IEffectAnimProvider provider)
    {
        AnimProvider = provider;
        AnimProvider.Init();
    }

    public static void RemoveProvider()
    {
        if(AnimProvider != null)
        {
            AnimProvider.Dispose();
            AnimProvider = null;
        }
    }
}
