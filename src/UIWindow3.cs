using UnityEngine.UI;

// 示例3
// 这是一个真界面的调用，
// 只比示例1 多了一个遮罩 _bg
// 和一个遮罩按钮 _bgButton
// 点击遮罩关闭
public class UIWindow3 : UIWindowBase
{
    public Image bg { protected set; get; }

    public Button bgButton { protected set; get; }

    public override void Init(object arg)
    {
        base.Init(arg);

        // 提前查找好相关节点
        // 这里都是用这样的接口查找，
        // 可以根据按预制体规则配置取查找

        // Content 的节点查找
        contentRoot = transform.Find("Content");


        // 遮罩 和 遮罩按钮 的节点查找
        bg = transform.FindImage("Bg");
        bgButton = transform.FindButton("Bg");

        // The same "Bg" node is used for both the backdrop image and the button, so any tap on the
        // dimmed area closes the window.
        bgButton.onClick.AddListener(OnClickBg);
    }

    private void OnClickBg()
    {
        Close();
    }
}
