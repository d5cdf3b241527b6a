/*
 * Moves this transform along the points in poses over duration. isLocalMove chooses between
 * DOLocalPath and DOPath, and pos0AsStartPos can first snap the object onto the first point.
 */
using DG.Tweening;
using UnityEngine;

public class DOPath : DOAnmBase
{
    public Vector3[] poses;

    public PathType pathType = PathType.CatmullRom;
    public PathMode pathMode = PathMode.TopDown2D;
    public bool pos0AsStartPos;
    public bool isLocalMove = true;

    public override Tweener DODetail()
    {
        // With no points there is no path to build, so an error is logged and null is returned.
        if (poses.Length < 1)
        {
            XDebugger.LogError(LogLevel.Debug_Level20, "至少添加一个节点");
            return null;
        }

        // The snap uses the same space as the tween below, local or world, so the jump lands on
        // the path's first point.
        if (pos0AsStartPos)
        {
            if (isLocalMove)
            {
                this.transform.localPosition = poses[0];
            }
            else
            {
                transform.position = poses[0];
            }
        }

        if (isLocalMove)
        {
            return transform.DOLocalPath(poses, duration, pathType, pathMode);
        }
        else
        {
            return transform.DOPath(poses, duration, pathType, pathMode);
        }
    }
}
