/*
 * Tweens an item's sizeDelta to a target size with OutBack easing and forces the owning view to
 * rebuild its layout on every tween frame and again at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using ILRuntime.CLR.Method;
using XLua;
using UnityEngine.Profiling;
using DG.Tweening;

public class ListViewCtrlItemRebuildComp : ListViewCtrlCompBase, IComp
{
    /// <summary>
    /// The class lists IComp again, so IComp.compId maps to this property and gives 1, while a
    /// ListViewCtrlCompBase reference still reads 0.
    /// </summary>
    public int compId
    {
        get
        {
            return 1;
        }
    }

    public override void Reset()
    {

    }

    public void ChangeSize(RectTransform item, Vector2 size, float time, DG.Tweening.TweenCallback onComp = null)
    {
        item.DOSizeDelta(size, time).SetEase(Ease.OutBack).OnComplete(() =>
        {
            if (onComp != null)
            {
                onComp();
            }

            // Runs after the optional callback. Both tween callbacks read ctrl, so the comp must
            // be attached before the tween starts.
            ctrl.collectionView.ForceRebuild();

        }).OnUpdate(() =>
        {
            ctrl.collectionView.ForceRebuild();
        }
        );
    }
}
