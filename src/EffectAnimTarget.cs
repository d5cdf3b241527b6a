/*
 * Exposes a fighter's nested display nodes as the separate transforms that effect animations move,
 * rotate or shake. Camp 1 mirrors the object vertically, and the hit, head and foot points flip
 * direction for any camp other than 0. Root is hidden in Awake and shown one frame after Start.
 * Buff positions are spread by counting recent requests through a SimplePending component.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EffectAnimTarget : MonoBehaviour, IEffectAnimTarget
{
    RectTransform localMoveRoot;
    RectTransform povitRotate;
    RectTransform shakeRoot;
    RectTransform rotateEffectRoot;
    Transform root;
    Canvas canvas;
    Shadow shadow;

    int camp;
    Vector2 size = new Vector2(1.53f, 2.16f);

    void Awake()
    {
        localMoveRoot = transform.FindRectTransform("MoveRoot");
        povitRotate = localMoveRoot.FindRectTransform("PovitRotate");
        shakeRoot = povitRotate.FindRectTransform("ShakeRoot");
        root = shakeRoot.Find("Root");
        rotateEffectRoot = shakeRoot.FindRectTransform("RotateEffectRoot");
        canvas = GetComponent<Canvas>();
        shadow = GetComponentInChildren<Shadow>();
        // Replaces the default size with MoveRoot's rect; its y sets every hit, head and foot
        // offset.
        size = localMoveRoot.rect.size;

        buffPending = gameObject.AddComponent<SimplePending>();
        root.gameObject.SetActive(false);
    }

    System.Collections.IEnumerator Show()//简单的展示动画
    {
        yield return null;
        root.gameObject.SetActive(true);
    }

    private void Start()
    {
        StartCoroutine(Show());
    }
    public virtual void SetCamp(int camp)
    {
        this.camp = camp;
        // Camp 1 flips the whole object on y. Root gets a 0.01 scale with its y negated, and
        // RotateEffectRoot is flipped, each negating the outer flip again.
        if (camp == 1)
        {
            transform.localScale = new Vector3(1, -1, 1);
            transform.Find("MoveRoot/PovitRotate/ShakeRoot/Root").localScale = new Vector3(0.01f, -0.01f, 0.01f);
            if (rotateEffectRoot != null)
            {
                rotateEffectRoot.localScale = new Vector3(1, -1, 1);
            }
        }
    }

    public Vector3 GetBaseStationPosition()
    {
        return transform.parent.position;
    }
    public Vector3 GetEffectAnimEffectPosition()
    {
        return shakeRoot.position;
    }
    /// <summary>
    /// Non-rotating effects use RotateEffectRoot when present; otherwise ShakeRoot is returned.
    /// </summary>
    public Transform GetEffectAnimEffectRoot(bool rotate = true)
    {
        if (rotate)
        {
            return shakeRoot;
        }
        if (rotateEffectRoot != null)
        {
            return rotateEffectRoot;
        }
        return shakeRoot;
    }
    public Vector3 GetEffectAnimHitPoint()
    {
        if (camp == 0)
        {
            // One full height from MoveRoot toward the facing side: with y 2.16, camp 0 gets +2.16
            // and other camps get -2.16.
            return localMoveRoot.position + new Vector3(0, GetFighterSize().y, 0);
        }
        return localMoveRoot.position - new Vector3(0, GetFighterSize().y, 0);
    }
    public Transform GetEffectAnimMoveRoot()
    {
        return transform;
    }
    public Transform GetEffectAnimSelfLocalMoveRoot()
    {
        return localMoveRoot;
    }
    public Transform GetEffectAnimShakeRoot()
    {
        return shakeRoot;
    }
    public Vector3 GetFighterSize()
    {
        return size;
    }
    public void SetAnimScale(float value)
    {
        // Keeps the camp-1 flip: value 2 gives (2, -2, 2). This replaces the scale SetCamp set.
        transform.localScale = new Vector3(value, camp == 1 ? -value : value, value);
    }


    public void SetEffectAnimShow(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Reachable only through IEffectAnimTarget; it clears shake offset and scaling.
    /// </summary>
    void IEffectAnimTarget.ResetShakePosition()
    {
        shakeRoot.anchoredPosition = Vector3.zero;
        shakeRoot.localScale = Vector3.one;
    }

    public Transform GetEffectAnimSelfRotateRoot()
    {
        return shakeRoot;
    }
    public Transform GetEffectAnimPovitRotateRoot()
    {
        return povitRotate;
    }
    public void SetLayer(int layer)
    {
        if (canvas != null)
        {
            canvas.sortingOrder = layer;
        }
    }

    public Vector3 GetHeadPosition()
    {
        // Head sits half a height toward the facing side and foot half a height away, so with y
        // 2.16 the offset is 1.08.
        if (camp == 0)
        {
            return localMoveRoot.position + new Vector3(0, GetFighterSize().y * 0.5f, 0);
        }
        return localMoveRoot.position - new Vector3(0, GetFighterSize().y * 0.5f, 0);
    }

    public Vector3 GetFootPosition()
    {
        if (camp == 0)
        {
            return localMoveRoot.position - new Vector3(0, GetFighterSize().y * 0.5f, 0);
        }
        return localMoveRoot.position + new Vector3(0, GetFighterSize().y * 0.5f, 0);
    }

    public Transform GetTransform()
    {
        return transform;
    }

    public T GetTargetComponent<T>()
    {
        return GetComponentInChildren<T>();
    }

    SimplePending buffPending;
    public virtual Vector3 GetBuffPosition(int addCount)
    {
        // The count is read before this request is added, so the first call gets 0. Even counts
        // step down and odd ones step up: 0 gives 0, 1 gives +0.32, 2 gives -0.32 and 3 gives
        // +0.64.
        var pendingCount = buffPending.GetPendingCount("BuffPos");
        buffPending.Add("BuffPos", 0.3f, 1);
        if (pendingCount % 2 == 0)//offset
        {
            return transform.parent.position + new Vector3(0, -pendingCount * 0.16f, 0);
        }
        return transform.parent.position + new Vector3(0, pendingCount * 0.16f + 0.16f, 0);
    }
}
