/*
 * Destroys its own GameObject one frame after the base delay ends.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 销毁物体
/// </summary>
public class DoDestroy : DoBase
{

    protected override IEnumerator DoNow()
    {
        yield return null;
        Destroy(gameObject);
    }

}
