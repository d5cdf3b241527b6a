/*
 * FairyGUI contracts for render targets, color gears, filters, hit testing, mesh building, tween
 * listeners and UI sources. The display and tween types that these members receive are defined
 * elsewhere in the library.
 */
using UnityEngine;

namespace FairyGUI
{
    public interface EMRenderTarget
    {
        int EM_sortingOrder { get; }
        void EM_BeforeUpdate();
        void EM_Update(UpdateContext context);
        void EM_Reload();
    }

    public interface IColorGear
    {
        Color color { get; set; }
    }

    public interface IFilter
    {
        DisplayObject target { get; set; }
        void Update();
        void Dispose();
    }

    public interface IHitTest
    {
        bool HitTest(Rect contentRect, Vector2 localPoint);
    }

    public interface IMeshFactory
    {
        void OnPopulateMesh(VertexBuffer vb);
    }

    /// <summary>
    /// Extends the color gear with a stroke color, so text gears control both fill and outline
    /// color.
    /// </summary>
    public interface ITextColorGear : IColorGear
    {
        Color strokeColor { get; set; }
    }

    /// <summary>
    /// Called at tween start, on each update and at completion, each time with the tweener that is
    /// running.
    /// </summary>
    public interface ITweenListener
    {
        void OnTweenStart(GTweener tweener);
        void OnTweenUpdate(GTweener tweener);
        void OnTweenComplete(GTweener tweener);
    }

    public interface IUISource
    {
        string fileName { get; set; }
        bool loaded { get; }
        void Load(UILoadCallback callback);
    }
}
