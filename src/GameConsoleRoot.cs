/*
 * Shows Time.timeScale in the Speed label every frame with two decimals, so a scale of 1 reads
 * 1.00.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
///     测试游戏速度
/// </summary>
public class GameConsoleRoot : MonoBehaviour
{
    private Text speedText;

    private void Start()
    {
        speedText = transform.Find("Speed").GetComponent<Text>();
    }

    private void Update()
    {
        speedText.text = "游戏速度:" + Time.timeScale.ToString("n2");
    }
}
