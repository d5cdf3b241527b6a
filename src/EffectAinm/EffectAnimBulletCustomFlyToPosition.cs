/*
 * Spawns a named effect and tweens it with DOTween along a path of the start station, the fixed
 * waypoints and the end station, destroying it on completion; an override argument swaps the
 * effect name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/特效自定义路径飞行")]
    public class EffectAnimBulletCustomFlyToPosition : EffectAnimBase
    {
        public string effectName;
        public Vector3 effectScale = Vector3.one;
        public int effectLayer;
        public EffectPosition from = EffectPosition.AttackerPosition;
        public EffectPosition to = EffectPosition.BeAttackerPosition;
        public Vector3[] positions;

        public PathType  pathType = PathType.CatmullRom;
        public Ease ease =Ease.Linear;
        
        protected override void SetOverrideArgNow(string arg)
        {
            effectName = arg;
        }

        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            GameObject go = null;
            // Endpoints are read before the wait, so they reflect the targets when the animation
            // starts, not when the effect appears.
            Vector3 apos = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition(from,arg);
            Vector3 bpos = EffectAnimManager.AnimProvider.GetTargetBaseStationPosition(to, arg);
            yield return new WaitForSeconds(Delay);
            go = EffectAnimManager.AnimProvider.GetEffect(transform,effectName);
            SetGameObjectLayer(go, effectLayer);
            go.transform.localScale = effectScale;
            // A None endpoint is left out, so from None with two waypoints and a set target gives
            // three points, and the effect is placed at the first of them.
            List<Vector3>  tmd = new List<Vector3>();
            if (from != EffectPosition.None)
            {
                tmd.Add(apos);
            }
            tmd.AddRange(positions);
            if (to != EffectPosition.None)
            {
                tmd.Add(bpos);
            }
            go.transform.position = tmd[0];
            // Path resolution 10 in Sidescroller2D mode over duration seconds; the local function
            // destroys the spawned effect once the tween completes.
            go.transform.DOPath(tmd.ToArray(), duration,pathType,DG.Tweening.PathMode.Sidescroller2D,10).SetEase(ease).
                OnComplete(DestroyObj); 
            
            void DestroyObj()
            {
                UnityEngine.Object.Destroy(go);
            }

        }
    }
}
