/*
 * Contracts that connect an effect animation player to the scene. A provider resolves EffectTarget
 * and EffectPosition values into targets and positions, and exposes the camera roots, effects,
 * audio, masks and post-processing. Each target then exposes the transforms and points that the
 * animation moves, shakes, rotates or attaches effects to. Init and Dispose on the provider
 * bracket its use.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public interface IDOAnimAction
{
    void AnimAction();
}

public interface IEffectAnimMask
{
    void Show(bool isShow, int layer);
    Color GetMaskColor();
    void SetMaskColor(Color color);
    Tweener DoColor(Color endColor, float time);
}

public interface IEffectAnimProvider
{
    /// <summary>
    /// Turns an enum choice plus an argument object into concrete targets. The position method does
    /// the same for a world-space point.
    /// </summary>
    IEnumerable<IEffectAnimTarget> GetTargets(EffectAinm.EffectTarget target, EffectAnimTargetArg arg);
    Vector3 GetTargetBaseStationPosition(EffectAinm.EffectPosition target, EffectAnimTargetArg arg);
    Transform GetCameraShakeRoot();
    Transform GetCameraMoveRoot();
    void SetCameraScale(float res);
    float GetCameraDefScale();
    void Init();
    void Dispose();
    GameObject GetEffect(Transform root, string name);
    int EachCampFighterCount();
    void PlayAudio(GameObject go, EffectAinm.AudioClipType type, string path, float power);
    float GetGlobalTimeScale();
    IEffectAnimMask GetEffectAnimMask(string key);
    void SetPostProcess(EffectAnimPostProcessArg arg);
}

public interface IEffectAnimTarget
{
    /// <summary>
    /// Shake, local move, move, self-rotate and pivot-rotate each get their own root, so these
    /// motions can be applied to different transforms of one fighter.
    /// </summary>
    Transform GetEffectAnimShakeRoot();
    void ResetShakePosition();
    Transform GetEffectAnimSelfLocalMoveRoot();
    Transform GetEffectAnimMoveRoot();
    Transform GetEffectAnimSelfRotateRoot();
    Transform GetEffectAnimPovitRotateRoot();
    void SetEffectAnimShow(bool isShow);
    void SetAnimScale(float value);
    /// <summary>
    /// The rotate flag picks which effect root is returned; the default is true.
    /// </summary>
    Transform GetEffectAnimEffectRoot(bool rotate = true);
    Vector3 GetEffectAnimEffectPosition();
    Vector3 GetBaseStationPosition();
    Vector3 GetEffectAnimHitPoint();
    Vector3 GetFighterSize();
    Vector3 GetHeadPosition();
    Vector3 GetFootPosition();
    void SetLayer(int layer);
    Transform GetTransform();
    T GetTargetComponent<T>();
}

public interface IMatProvider
{
    Material GetProviderMat();
}
