/*
 * Supplies the effect animation system with what the fake fight provides. It returns fixed values
 * for fighters per camp, camera scale and time scale. Camera roots and scale come from the
 * FakeFight singleton's fightCamera, and attackers, defenders and their positions are resolved
 * through FakeFight.instance. Effects are created from prefabs through ResourcesManager,
 * post-processing is passed to a component on the camera, and both audio calls do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FakeFightAnimProvider : IEffectAnimProvider
{
    public void Dispose()
    {
    }

    /// <summary>
    /// Six fighters per camp; FakeFightHud splits a target id into camp and slot with the same
    /// divisor.
    /// </summary>
    public int EachCampFighterCount()
    {
        return 6;
    }

    public float GetCameraDefScale()
    {
        return 3.75f;
    }

    public Transform GetCameraMoveRoot()
    {
        return FakeFight.instance.fightCamera.GetMoveRoot();
    }

    public Transform GetCameraShakeRoot()
    {
        return FakeFight.instance.fightCamera.GetShakeRoot();
    }

    public GameObject GetEffect(Transform root, string name)
    {
        // The name becomes a prefab path, e.g. "Hit" loads "effect/Hit.prefab", with root passed
        // to the loader.
        return ResourcesManager.CreateGameObject("effect/" + name + ".prefab", root);
    }

    public IEffectAnimMask GetEffectAnimMask(string key)
    {
        // Returns null when FakeFight has no mask registered under the key, so callers must handle
        // a null mask.
        if (FakeFight.instance.masks.ContainsKey(key))
        {
            return FakeFight.instance.masks[key];
        }

        return null;
    }

    public float GetGlobalTimeScale()
    {
        // Effects always run at normal speed here.
        return 1f;
    }

    public Vector3 GetTargetBaseStationPosition(EffectAinm.EffectPosition target, EffectAnimTargetArg arg)
    {
        // Both fighters and both camp centers are looked up before the switch, so campsCenter must
        // hold an entry for the attacker and defender camp ids even when the case is None or
        // SceneCenter.
        IEffectAnimTarget attacker = FakeFight.instance.GetTarget(arg.attackerCampId, arg.attackerInCampIndex);
        IEffectAnimTarget BeAttacker = FakeFight.instance.GetTarget(arg.beAttackCampId, arg.beAttackInCampIndex);
        Transform attackerRoot = FakeFight.instance.campsCenter[arg.attackerCampId];
        Transform beAttackerRoot = FakeFight.instance.campsCenter[arg.beAttackCampId];
        switch (target)
        {
            // None, SceneCenter and any unlisted value all give the world origin.
            case EffectAinm.EffectPosition.None:
                return Vector3.zero;
            case EffectAinm.EffectPosition.AttackerPosition:
                return attacker.GetBaseStationPosition();
            case EffectAinm.EffectPosition.AttackerCampCenter:
                return attackerRoot.position;
            case EffectAinm.EffectPosition.AttackerHeadPoint:
                return attacker.GetHeadPosition();
            case EffectAinm.EffectPosition.AttackerFootPoint:
                return attacker.GetFootPosition();
            case EffectAinm.EffectPosition.BeAttackerPosition:
                return BeAttacker.GetBaseStationPosition();
            case EffectAinm.EffectPosition.BeAttackerCampCenter:
                return beAttackerRoot.position;
            case EffectAinm.EffectPosition.SceneCenter:
                return Vector3.zero;
            case EffectAinm.EffectPosition.AttackerHitPoint:
                return attacker.GetEffectAnimHitPoint();
            case EffectAinm.EffectPosition.BeAttackerHitPoint:
                return BeAttacker.GetEffectAnimHitPoint();
            case EffectAinm.EffectPosition.BeAttackerHeadPoint:
                return BeAttacker.GetHeadPosition();
            case EffectAinm.EffectPosition.BeAttackerFootPoint:
                return BeAttacker.GetFootPosition();
            default:
                return Vector3.zero;
        }
    }

    public IEnumerable<IEffectAnimTarget> GetTargets(EffectAinm.EffectTarget target, EffectAnimTargetArg arg)
    {
        IEffectAnimTarget attacker = FakeFight.instance.GetTarget(arg.attackerCampId, arg.attackerInCampIndex);
        IEffectAnimTarget BeAttacker = FakeFight.instance.GetTarget(arg.beAttackCampId, arg.beAttackInCampIndex);
        // Single-fighter cases wrap the fighter in a new one-element list; the camp-wide and
        // all-fighter cases return whatever FakeFight gives back.
        switch (target)
        {
            case EffectAinm.EffectTarget.None:
                return new List<IEffectAnimTarget>();
            case EffectAinm.EffectTarget.Attacker:
                return new List<IEffectAnimTarget>() {attacker};
            case EffectAinm.EffectTarget.AttackerCampFighters:
                return FakeFight.instance.GetTargets(arg.attackerCampId);
            case EffectAinm.EffectTarget.BeAttacker:
                return new List<IEffectAnimTarget>(){BeAttacker };
            case EffectAinm.EffectTarget.BeAttackerCampFighters:
                return FakeFight.instance.GetTargets(arg.beAttackCampId);
            case EffectAinm.EffectTarget.AllFighters:
                return FakeFight.instance.GetAllFighters();
            default:
                return new List<IEffectAnimTarget>();
        }
    }

    public void Init()
    {
        // Creates a new ResourcesManager and runs its module setup; the loads elsewhere call its
        // static methods.
        new ResourcesManager().InitModule();
    }

    /// <summary>
    /// Audio is ignored in the fake fight; both overloads are empty.
    /// </summary>
    public void PlayAudio(EffectAinm.AudioClipType type, string path, float power)
    {
    }

    public void PlayAudio(GameObject go, EffectAinm.AudioClipType type, string path, float power)
    {
    }

    public void SetCameraScale(float res)
    {
        FakeFight.instance.fightCamera.SetScale(res);
    }

    public void SetPostProcess(EffectAnimPostProcessArg arg)
    {
        // The camera object needs an EffectAinmPostProcessTarget component, because GetComponent
        // returns null without one.
        FakeFight.instance.fightCamera.Cam.GetComponent<EffectAinmPostProcessTarget>().SetPostProcess(arg);
    }
}
