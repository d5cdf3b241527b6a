using System.Collections;
using UnityEngine;
using DG.Tweening;
[AddComponentMenu("DoAnim/DoAnimPath-路径移动")]
public class DoAnimPath : DoAnimBase
{
    /// <summary>
    /// Moves this object along points; gMove picks world space over local space.
    /// </summary>
    public bool gMove = false;
    public Vector3[] points;

    protected override IEnumerator DoNow()
    {
        this.tweener = this.gMove ? this.transform.DOPath(this.points, this.duration) : this.transform.DOLocalPath(this.points, this.duration);
        this.SetAnimArgs();
        yield return null;
    }
}
