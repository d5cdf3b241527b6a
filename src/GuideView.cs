/*
 * Drives the tutorial overlay through static methods that act on the single GuideView kept in a
 * static field. Init must run first, because every static method except ShowMask reads that field
 * without checking it. ShowMask toggles a full-screen blocker. SetButtonClick places a highlight
 * effect and a clickable cut-out over a target. SetAction attaches a one-shot callback to that
 * cut-out, and HideButtonClick removes the highlight again. FightEmptyView is opened or closed
 * alongside these calls.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using game;
using UnityEngine;
using UnityEngine.UI;

public class GuideView : UIViewBase
{
    private static GuideView instance;
    private RectTransform root;
    private GameObject mask; //遮罩
    private Button maskMaskButton;
    private RectTransform buttonClickEffect;
    private RectTransform buttonMask;
    private Button maskButton;
    /// <summary>
    /// Static and measured in real time, so the throttle is shared across instances and ignores
    /// time scale.
    /// </summary>
    private static float lastClickTime;

    public override void Init(object arg)
    {
        base.Init(arg);
        root = base.transform.FindRectTransform("Root");
        mask = root.Find("mask").gameObject;
        maskMaskButton = mask.GetComponent<Button>();
        maskMaskButton.onClick.AddListener(OnClickMaskButton);
        buttonClickEffect = root.FindRectTransform("ButtonClick");
        buttonMask = root.FindRectTransform("ButtonMask");
        maskButton = buttonMask.FindButton("Button");
        instance = this;
    }

    //点击遮罩
    void OnClickMaskButton()
    {
        // Shows the toast at most once every 3 seconds. Starting from 0, a click at 5 s shows it,
        // a click at 7 s is ignored and a click at 8.1 s shows it again.
        if (Time.realtimeSinceStartup > lastClickTime + 3)
        {
            lastClickTime = Time.realtimeSinceStartup;
            UIFrameWindows.SimpleToastWindow.Show("新手引导中...");
        }
    }

    //rotate以度为单位
    public static void SetButtonClick(Vector2 position, Vector2 size, bool showMask = true, bool isUGui = false,
        int rotate = 0)
    {
        instance.buttonClickEffect.gameObject.SetActive(true);
        instance.buttonMask.gameObject.SetActive(showMask);
        // With isUGui the position is treated as a world position and applied directly, then the
        // local z is zeroed. Otherwise it is converted into the UI root's local space.
        if (isUGui)
        {
            Mvc.Open(FightEmptyView.Name, new List<Vector2>() {position, Vector2.zero});
            instance.buttonClickEffect.position = position;
            Vector3 localPos = instance.buttonClickEffect.localPosition;
            instance.buttonClickEffect.localPosition = new Vector3(localPos.x, localPos.y, 0);
        }
        else
        {
            Mvc.Open(FightEmptyView.Name, new List<Vector2>() {position, Vector2.zero});
            // Offsets the anchor by half the size to the right and downward. A size of (200, 100)
            // moves it by (100, -50).
            instance.buttonClickEffect.anchoredPosition = UIManager.instance.Root.WorldToLocal(position) +
                                                          new Vector2(size.x * 0.5f, -size.y * 0.5f);
        }

        // The clickable mask follows the effect's final world position and takes the target size,
        // so it covers the same area in both branches.
        instance.buttonMask.position = instance.buttonClickEffect.position;
        instance.buttonMask.sizeDelta = size;
        // Rotates only the effect's inner "Root" child about the z axis, by rotate degrees.
        instance.buttonClickEffect.transform.Find("Root").localEulerAngles = new Vector3(0f, 0f, rotate);
    }

    public static void ShowMask(bool isShow)
    {
        if (instance == null)
        {
            return;
        }

        instance.mask.gameObject.SetActive(isShow);
        // Opening FightEmptyView with two zero vectors blocks character input while the mask is
        // shown. Hiding the mask closes that view by name.
        if (isShow)
        {
            //阻挡人物输入
            Mvc.Open(typeof(FightEmptyView), new List<Vector2>() {Vector2.zero, Vector2.zero});
        }
        else
        {
            Mvc.Close(FightEmptyView.Name);
        }
    }

    public static void SetAction(Action action)
    {
        instance.maskButton.gameObject.SetActive(action != null);
        // Clearing first keeps at most one callback on the button across repeated calls.
        instance.maskButton.onClick.RemoveAllListeners();
        if (action != null)
        {
            instance.maskButton.onClick.AddListener(() =>
            {
                action();
                // The wrapper removes itself after running, so the action fires once per SetAction
                // call.
                instance.maskButton.onClick.RemoveAllListeners();
            });
        }
    }

    public static void HideButtonClick()
    {
        instance.buttonClickEffect.gameObject.SetActive(false);
        instance.buttonMask.gameObject.SetActive(false);
    }
}
