/*
 * Shows hover tips in the console: Awake finds the Tip text child, and Tip replaces its text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     本地工具悬浮弹窗
/// </summary>
public class GameConsoleFuncTip : MonoBehaviour
{
    private Text tipText;

    private void Awake()
    {
        tipText = transform.FindText("Tip");
    }

    public void Tip(string tip)
    {
        tipText.text = tip;
    }
}
