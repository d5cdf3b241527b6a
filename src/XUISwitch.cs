/*
 * A toggle button that sets its handle's width to the control's width when on and to its height
 * when off, then raises onStateChanged with the new state. Clicks go through Switch, which is
 * ignored while inactive and animates the width; SetState applies the width at once and raises the
 * event even when the state is unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class XUISwitch : MonoBehaviour
{
    public bool isOn;

    public readonly XEvent<bool> onStateChanged = new XEvent<bool>();

    public bool isActive { private set; get; }

    RectTransform rect;
    Button btn;
    public RectTransform hander;

    void Awake()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(Switch);
        isActive = true;

        rect = GetComponent<RectTransform>();
        // Applies the inspector value of isOn, raising onStateChanged during Awake.
        SetState(isOn);
    }

    public void SetState(bool isOn)
    {
        this.isOn = isOn;
        var x = isOn ? rect.rect.width : rect.rect.height;
        hander.sizeDelta = new Vector2(x, hander.sizeDelta.y);
        OnStateChanged();
    }

    public void SetIsActive(bool active)
    {
        isActive = active;
    }

    public void Switch()
    {
        if (!isActive)
        {
            return;
        }
        isOn = !isOn;
        DoSwitchAnm();
        OnStateChanged();
    }

    void DoSwitchAnm()
    {
        var size = isOn ? rect.rect.width : rect.rect.height;
        // Tweens from the handle's current width over 0.3 seconds, keeping its height.
        DoTweenExtends.DOFloat(hander.sizeDelta.x, x => { hander.sizeDelta = new Vector2(x, hander.sizeDelta.y); }, size, 0.3f);
    }

    void OnStateChanged()
    {
        onStateChanged.Invoke(isOn);
    }
}
