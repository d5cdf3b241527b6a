/*
 * Implements IEffectAnimProvider for the test scene. Camera roots, scale, post-process, masks,
 * positions and target lists are answered from EffectAnimTestScene.instance, with fighters
 * resolved from the camp ids and in-camp indexes in EffectAnimTargetArg. Effect prefabs and audio
 * clips are loaded through ResourcesManager by building paths from their names. Every scene-backed
 * query depends on EffectAnimTestScene.Init having run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using EffectAinm;

public class TestEffectAnimPovider : IEffectAnimProvider
{
    public void Dispose()
    {
    }

    public int EachCampFighterCount()
    {
        // Matches the six slots (0 to 5) that the scene spawns per camp.
        return 6;
    }

    public float GetCameraDefScale()
    {
        return 3.75f;
    }

    public Transform GetCameraMoveRoot()
    {
        return EffectAnimTestScene.instance.fightCamera.GetMoveRoot();
    }

    public Transform GetCameraShakeRoot()
    {
        return EffectAnimTestScene.instance.fightCamera.GetShakeRoot();
    }

    public GameObject GetEffect(Transform root, string name)
    {
        // Example: name "fire" loads "effect/fire.prefab" as a child of root.
        var go = ResourcesManager.CreateGameObject("effect/" + name + ".prefab", root, false);
        return go;
    }

    public IEffectAnimMask GetEffectAnimMask(string key)
    {
        // Returns null for an unknown key instead of throwing.
        if (EffectAnimTestScene.instance.masks.ContainsKey(key))
        {
            return EffectAnimTestScene.instance.masks[key];
        }

        return null;
    }

    public float GetGlobalTimeScale()
    {
        return 1f;
    }

    public Vector3 GetTargetBaseStationPosition(EffectPosition target, EffectAnimTargetArg arg)
    {
        // Both fighters are resolved before the switch, so even None and SceneCenter need valid
        // camp ids and indexes, or the lookup throws.
        var attacker = EffectAnimTestScene.instance.GetTarget(arg.attackerCampId, arg.attackerInCampIndex);
        var beAttacker = EffectAnimTestScene.instance.GetTarget(arg.beAttackCampId, arg.beAttackInCampIndex);
        Transform campA = EffectAnimTestScene.instance.campsCenter[arg.attackerCampId];
        Transform campB = EffectAnimTestScene.instance.campsCenter[arg.beAttackCampId];
        switch(target){
            case EffectPosition.None:{
                return Vector3.zero;
            }
            case EffectPosition.AttackerPosition:{
                return attacker.GetBaseStationPosition();
            }
            case EffectPosition.AttackerCampCenter:{
                return campA.position;
            }
            case EffectPosition.AttackerHeadPoint:{
                return attacker.GetHeadPosition();
            }
            case EffectPosition.AttackerFootPoint:{
                return attacker.GetFootPosition();
            }
            case EffectPosition.BeAttackerPosition:{
                return beAttacker.GetBaseStationPosition();
            }
            case EffectPosition.BeAttackerCampCenter:{
                return campB.position;
            }
            case EffectPosition.SceneCenter:{
                return Vector3.zero;
            }
            case EffectPosition.AttackerHitPoint:{
                return attacker.GetEffectAnimHitPoint();
            }
            case EffectPosition.BeAttackerHitPoint:{
                return beAttacker.GetEffectAnimHitPoint();
            }
            case EffectPosition.BeAttackerHeadPoint:{
                return beAttacker.GetHeadPosition();
            }
            case EffectPosition.BeAttackerFootPoint:{
                return beAttacker.GetFootPosition();
            }
        }
        // Enum values with no case fall back to the origin.
        return Vector3.zero;
    }

    public IEnumerable<IEffectAnimTarget> GetTargets(EffectTarget target, EffectAnimTargetArg arg)
    {
        // As with positions, both fighters are looked up first, so invalid indexes throw for every
        // target kind.
        var attacker = EffectAnimTestScene.instance.GetTarget(arg.attackerCampId, arg.attackerInCampIndex);
        var beAttacker = EffectAnimTestScene.instance.GetTarget(arg.beAttackCampId, arg.beAttackInCampIndex);

        switch(target){
            case EffectTarget.None:
            {
                return new List<IEffectAnimTarget>();
            }
            case EffectTarget.Attacker:
            {
                return new List<IEffectAnimTarget>() { attacker };
            }
            case EffectTarget.AttackerCampFighters:
            {
                // Returns the scene's own list, not a copy, so changes made by a caller alter the
                // scene's camp list.
                return EffectAnimTestScene.instance.GetTargets(arg.attackerCampId);
            }
            case EffectTarget.BeAttacker:
            {
                return new List<IEffectAnimTarget>() { beAttacker };
            }
            case EffectTarget.BeAttackerCampFighters:
            {
                return EffectAnimTestScene.instance.GetTargets(arg.beAttackCampId);
            }
            case EffectTarget.AllFighters:
            {
                // Returns a fresh list built by the scene on each call.
                return EffectAnimTestScene.instance.GetAllFighters();
            }
        }
        
        return new List<IEffectAnimTarget>();
    }

    public void Init()
    {
        new ResourcesManager().InitModule();
    }

    public void PlayAudio(AudioClipType type, string path, float power)
    {
        // The enum member name becomes a folder, e.g. path "x" gives "audio/<member name>/x".
        AudioClip clip = ResourcesManager.Load<AudioClip>("audio/" + type.ToString() + "/" + path);
        
        // A missing clip is skipped without logging.
        if(clip == null)
			return;

        // Uses the scene's shared source; PlayOneShot lets clips overlap, with power as the volume
        // scale.
        EffectAnimTestScene.instance.effectAudioSource.PlayOneShot(clip, power);
    }

    public void PlayAudio(GameObject go, AudioClipType type, string path, float power)
    {
        AudioClip clip = ResourcesManager.Load<AudioClip>("audio/" + type.ToString() + "/" + path);
        
        if(clip == null)
			return;

        // Each call adds another AudioSource to go; nothing here removes them.
        AudioSource audioSource = go.AddComponent<AudioSource>();
        audioSource.playOnAwake = false;
        audioSource.clip = clip;
        audioSource.Play();
    }

    public void SetCameraScale(float res)
    {
        EffectAnimTestScene.instance.fightCamera.SetScale(res, 0);
    }

    public void SetPostProcess(EffectAnimPostProcessArg arg)
    {
        // Relies on the EffectAinmPostProcessTarget that the scene's Init added to this camera.
        var postTarget = EffectAnimTestScene.instance.fightCamera.Cam.GetComponent<EffectAinmPostProcessTarget>();
        postTarget.SetPostProcess(arg);
    }
}
