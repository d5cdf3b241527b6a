/*
 * Holds one scrollable page of test buttons for the console. Each button is cloned from the
 * console's shared prefab and keyed by its label. On click it runs its callback with the argument
 * box text, logs the elapsed ticks, and may close the panel. Init must run first, because it finds
 * the Viewport/Content parent that every new button goes under. The dictionary lets each key be
 * added once and lets buttons be destroyed one at a time or all together.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using Debug = UnityEngine.Debug;

/// <summary>
///     操作环境(里面装操作按钮，通过测试按钮来创建的)
/// </summary>
public class AGameConsoleOperateGroup : MonoBehaviour
{
    // 内容的父亲transform
    private Transform contentRoot;

    //所有按钮
    private readonly Dictionary<string, Button> buttons = new Dictionary<string, Button>();

    public virtual void Init()
    {
        contentRoot = transform.Find("Viewport/Content");
    }

    public void AddOperate(string key, Action<string> callback, Color color, string tip)
    {
        // A repeated key is ignored, so the first callback, color and tip registered under it stay
        // in place.
        if (buttons.ContainsKey(key))
        {
            return;
        }

        var button = Instantiate(GameConsole.instance.oprerateButtonPrefab, contentRoot, false);
        button.GetComponentInChildren<Text>().text = key;
        button.image.color = color;
        button.gameObject.SetActive(true);

        button.onClick.AddListener(() =>
        {
            Stopwatch st = new Stopwatch();
            st.Start();
            // 通过输入框传参数
            callback(GameConsole.instance.GetArgs());
            st.Stop();

            // The elapsed time is in raw Stopwatch ticks, not milliseconds, so its real length
            // depends on Stopwatch.Frequency.
            GameConsole.AddLog(key + "  参数:" + GameConsole.instance.GetArgs() + "   耗时:" + st.ElapsedTicks + " Ticks",
                "#00FF00");
            
            if (GameConsole.instance.closeAfterRunToggle.isOn)
            {
                GameConsole.instance.Close();
            }
        });

        var hoverComp = button.gameObject.AddComponent<TestHoverComp>();
        hoverComp.tip = tip;
        hoverComp.delayTime = 0.2f;
        hoverComp.OnHover.AddListener((x) => { GameConsole.instance.funcTip.Tip(x.tip); });


        buttons.Add(key, button);
    }

    public void RemoveOperate(string key)
    {
        if (!buttons.ContainsKey(key))
        {
            return;
        }

        Destroy(buttons[key].gameObject);
        // Removing the entry frees the key, so a later AddOperate with the same key builds a fresh
        // button.
        buttons.Remove(key);
    }

    public void Clear()
    {
        foreach (var button in buttons.Values)
        {
            Destroy(button.gameObject);
        }

        buttons.Clear();
    }
}
