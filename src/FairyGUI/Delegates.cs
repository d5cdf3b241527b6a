/*
 * Callback signatures that FairyGUI uses for events, tweens, list item rendering, timers,
 * transitions and UI loading.
 */
namespace FairyGUI
{
    public delegate void EventCallback0();
    public delegate void EventCallback1(EventContext context);
    public delegate void GTweenCallback();
    public delegate void GTweenCallback1(GTweener tweener);
    /// <summary>
    /// Maps a list index to a string rather than rendering an item.
    /// </summary>
    public delegate string ListItemProvider(int index);
    public delegate void ListItemRenderer(int index, GObject item);
    public delegate void PlayCompleteCallback();
    public delegate void TimerCallback(object param);
    public delegate void TransitionHook();
    public delegate void UILoadCallback();
}
