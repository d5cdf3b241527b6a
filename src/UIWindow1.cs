/*
 * Window with background, top bar, title and close button, all found by child name during Init.
 * The title comes from context.WindowName, and the close button calls Close through the
 * overridable OnClickClose.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIWindow1 : UIWindowBase
{
    private Image m_bg;
    public Image bg
    {
        protected set => m_bg = value;
        get => m_bg;
    }

    private RectTransform m_topRoot;
    public RectTransform topRoot
    {
        protected set => m_topRoot = value;
        get => m_topRoot;
    }

    private Button m_closeButton;
    public Button closeButton
    {
        protected set => m_closeButton = value;
        get => m_closeButton;
    }

    protected Text titleText;

    public override void Init(object arg)
    {
        base.Init(arg);
        bg = transform.FindImage("Bg");
        contentRoot = transform.Find("Content");
        topRoot = transform.FindRectTransform("Top");
        // The close button and title are looked up under the top bar, so topRoot must be resolved
        // first.
        closeButton = topRoot.FindButton("Close");
        titleText = topRoot.FindText("Title");
        // titleText must already be found here, because SetTitle writes to it directly.
        SetTitle(context.WindowName);
        closeButton.onClick.AddListener(OnClickClose);
    }

    public override void SetTitle(string title)
    {
        titleText.text = title;
    }

    protected virtual void OnClickClose()
    {
        this.Close();
    }
}
