using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// A UGUI Text whose links report their href through onHrefClick. Only the xLua call list uses
/// it (to reach onHrefClick); no C# code sets its text or raises the event.
/// </summary>
public class HyperlinkText : Text
{
    public class HrefClickEvent : UnityEvent<string>
    {
    }

    private HrefClickEvent m_OnHrefClick = new HrefClickEvent();

    public HrefClickEvent onHrefClick
    {
        get { return m_OnHrefClick; }
    }
}
