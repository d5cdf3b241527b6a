/*
 * Spawns one effect for every pair of source and destination targets and sends each along a path.
 * The path runs from the source's station position through the fixed intermediate positions to the
 * destination's. DoDetail waits Delay, resolves both target sets, and calls DoOne for each pair.
 * DoDetail then returns without waiting for the flights, so each effect destroys itself when its
 * path tween completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EffectAinm
{
    [AddComponentMenu("AA动画效果/特效飞行到目标")]
    public class EffectAnimBulletFlyToTarget : EffectAnimBase
    {
        public string effectName;
        public Vector3 effectScale;
        public int effectLayer;
        public EffectTarget from;
        public EffectTarget to;
        public Vector3[] positions;

        public PathType pathType;
        public Ease ease;
        public EffectAnimBulletFlyToTarget()
        {
            effectName = "BulletTest";
            effectScale = Vector3.one;
            from = EffectTarget.Attacker;
            to = EffectTarget.Attacker;
            pathType = PathType.CatmullRom;
            ease = Ease.Linear;
        }

        protected override void SetOverrideArgNow(string arg)
        {
            base.SetOverrideArgNow(arg);
            // The override argument replaces the name of the effect prefab to spawn.
            effectName = arg;
        }
        protected override IEnumerator DoDetail(EffectAnimTargetArg arg)
        {
            yield return new WaitForSeconds(Delay);
            // Targets are resolved after the delay; with 2 sources and 3 destinations the nested
            // loops launch 6 effects at the same moment.
            IEnumerable<IEffectAnimTarget> fromTargets = EffectAnimManager.AnimProvider.GetTargets(from, arg);
            IEnumerable<IEffectAnimTarget> toTargets = EffectAnimManager.AnimProvider.GetTargets(to, arg);
            foreach (var f in fromTargets)
            {
                foreach (var t in toTargets)
                {
                    DoOne(f, t);
                }
            }
        }

        void DoOne(IEffectAnimTarget a,IEffectAnimTarget b)
        {
            // 预制
            GameObject go = EffectAnimManager.AnimProvider.GetEffect(transform, effectName);
            SetGameObjectLayer(go, effectLayer);
            SetEffectScale(go, effectScale.x);

            // Path order is the source point, each entry of positions in order, then the
            // destination; with an empty positions array the path is just the two endpoints.
            List<Vector3> ps = new List<Vector3>();
            ps.Add(a.GetBaseStationPosition());
            ps.AddRange(positions);
            ps.Add(b.GetBaseStationPosition());

            go.transform.position = ps[0];
            // Cleanup is tied to tween completion because nothing in DoDetail waits for the flight
            // to end.
            go.transform.DOPath(ps.ToArray(), duration, pathType, PathMode.Sidescroller2D).SetEase(ease).OnComplete(() => { Destroy(go); });

        }

    }
}
