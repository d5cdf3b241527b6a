/*
 * Shows a prefab from Resources whose button opens an update URL that was passed in beforehand
 * through a static field.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary> 强制更新页面 </summary>
public class ForceUpdateView : MonoBehaviour
{
    public Text txt;
    private static string updateUrl;

    public Button ok;

    public static void Show(string url)
    {
        updateUrl = url;
        GameObject.Instantiate(Resources.Load<GameObject>("StartView/UpdateView"));
    }

    void Start()
    {
        ok.onClick.AddListener(OnClickOk);

        // A null URL makes the view show the server version-check error, and the button then does
        // nothing.
        if (updateUrl == null)
        {
            txt.text = "服务器检查版本信息错误!";
            ok.transform.FindText("Text").text = "确定";
        }
    }

    private void OnClickOk()
    {
        if (updateUrl == null)
            return;
        Application.OpenURL(updateUrl);
    }
}
