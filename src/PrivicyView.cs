/*
 * Privacy consent dialog loaded from Resources, with pathType appended to the prefab path to pick
 * a variant. Agreeing stores the consent flag and restarts the startup update check. Cancelling
 * quits the application, closing only destroys the dialog, and the two link buttons open URLs from
 * the project config.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 隐私政策页面
/// </summary>
public class PrivicyView : MonoBehaviour {
    public Button privicyButton;
    public Button protocolButton;
    public Button cancleButton;
    public Button agreeButton;
    public Button closeButton;

    static public void Show(string pathType = "")
    {
        var prefab = Resources.Load<GameObject>("PrivicyView/PrivicyView" + pathType);
        GameObject.Instantiate(prefab);
    }

    // Use this for initialization
    void Start () {
        // The button fields are set on the prefab, and listeners are attached here, so an unset
        // button makes Start throw.
        privicyButton.onClick.AddListener(OnClickPrivicy);
        protocolButton.onClick.AddListener(OnClickProtocol);
        cancleButton.onClick.AddListener(OnClickCancle);
        agreeButton.onClick.AddListener(OnClickAgree);
        closeButton.onClick.AddListener(OnClickClose);
    }

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    void OnClickClose()
    {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 点击同意按钮
    /// </summary>
    void OnClickAgree()
    {
        // Destroy takes effect at the end of the frame, so the lines after it still run.
        Destroy(this.gameObject);
        Main.instance.AgreeUserProtocol.data = true;
        // 继续启动游戏
        Main.instance.RestartAndCheckUpdateGame();
    }

    /// <summary>
    /// 点击退出游戏按钮
    /// </summary>
    void OnClickCancle()
    {
        Application.Quit();
    }

    /// <summary>
    /// 点击用户协议按钮
    /// </summary>
    void OnClickProtocol()
    {
        Application.OpenURL(Main.ProjectConfig.UserProtocolUrl);
    }

    /// <summary>
    /// 点击用户隐私按钮
    /// </summary>
    void OnClickPrivicy()
    {
        Application.OpenURL(Main.ProjectConfig.PrivicyUrl);
    }
}
