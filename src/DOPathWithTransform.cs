/*
 * Moves this transform along a world-space path built from the positions of the transforms in
 * trans, sampled once when DODetail runs.
 */
using DG.Tweening;
using UnityEngine;

public class DOPathWithTransform : DOAnmBase
{
    public Transform[] trans;
    public PathType pathType = PathType.CatmullRom;
    public PathMode pathMode = PathMode.TopDown2D;
    public bool pos0AsStartPos = true;

    public override Tweener DODetail()
    {
        // An empty array logs an error and returns null.
        if (trans.Length < 1)
        {
            XDebugger.LogError(LogLevel.Debug_Level20, "请至少添加一个节点");
            return null;
        }

        Vector3[] poses = new Vector3[trans.Length];

        // A null entry is logged and replaced by the world origin, so the path keeps one point per
        // entry.
        for (int i = 0; i < poses.Length; i++)
        {
            if (trans[i] != null)
            {
                poses[i] = trans[i].position;
            }
            else
            {
                XDebugger.LogError(LogLevel.Debug_Level20, "有空transform:" + i);
                poses[i] = Vector3.zero;
            }
        }

        // Enabled by default, this places the object on the first point before the tween starts.
        if (pos0AsStartPos)
        {
            transform.position = poses[0];
        }

        return transform.DOPath(poses, duration, pathType, pathMode);
    }
}
