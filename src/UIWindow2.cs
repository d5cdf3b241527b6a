/*
 * Dialog window whose panel lives under a "Root" child holding the content and title bar. A click
 * on the background or the close button goes through OnClickClose. SetSize resizes only that
 * panel, and SetContentSize adds a fixed margin for the surrounding chrome.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIWindow2 : UIWindowBase
{
    protected RectTransform root;
    
    private Image m_bg;
    public Image bg
    {
        protected set => m_bg = value;
        get => m_bg;
    }

    private RectTransform m_titleRoot;
    public RectTransform titleRoot
    {
        protected set => m_titleRoot = value;
        get => m_titleRoot;
    }

    private Text m_titleText;
    public Text titleText
    {
        protected set => m_titleText = value;
        get => m_titleText;
    }

    private Button m_closeButton;
    public Button closeButton
    {
        protected set => m_closeButton = value;
        get => m_closeButton;
    }

    public override void Init(object arg)
    {
        base.Init(arg);
        root = transform.FindRectTransform("Root");
        bg = transform.FindImage("Bg");
        // The background must carry a Button, so clicking outside the panel also closes the
        // window.
        bg.GetComponent<Button>().onClick.AddListener(OnClickClose);
        contentRoot = root.Find("Content");
        titleRoot = root.FindRectTransform("Title");
        titleText = titleRoot.FindText("TitleName");
        closeButton = titleRoot.FindButton("Close");
        closeButton.onClick.AddListener(OnClickClose);
        // Runs last because it needs titleText, which is found under titleRoot.
        SetTitle(context.WindowTitle);
    }

    protected virtual void OnClickClose()
    {
        Close();
    }

    public override void SetTitle(string title)
    {
        titleText.text = title;
    }

    public override void SetSize(Vector2 size)
    {
        root.sizeDelta = size;
    }

    /// <summary>
    /// Adds 50 width and 120 height, so content of 400x300 gives a panel of 450x420.
    /// </summary>
    public override void SetContentSize(Vector2 size)
    {
        //底部额外有多少高度小图标
        SetSize(size + new Vector2(50, 120));
    }
}
