/*
 * Holds auto-move settings and, on each Update call, adds the frame time to an elapsed counter and
 * divides it by autoMoveTime to get a progress fraction.
 */
using UnityEngine;
using UnityEngine.UI;
using ILRuntime.CLR.Method;
using XLua;
using UnityEngine.Profiling;
public class ListViewCtrlAutoMove : ListViewCtrlCompBase
{
    public override void Reset()
    {
    }

    public bool needAutoMove = false;

    public float autoMoveTime;

    float curTime = 0;

    public virtual void SetAutoMoveTime(float time)
    {
        autoMoveTime = time;
    }

    public virtual void SetAutoMove(bool autoMove)
    {
        needAutoMove = autoMove;
    }

    void Update()
    {
        curTime += Time.deltaTime;
        var progress = curTime / autoMoveTime;
    }

    void MoveNext()
    {
    }
}
