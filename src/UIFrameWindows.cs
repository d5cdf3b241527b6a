/*
 * Declares the toast view's type and prefab path, and the window context named Toast that hosts
 * it, with 9 passed as the third argument.
 */
using UnityEngine;
using UnityEngine.UI;

public static class UIFrameWindows {

    public static UIViewContext SimpleToastView = new UIViewContext(typeof(SimpleToastView), "uiframe/SimpleToastView.prefab");
    public static UIWindowContext SimpleToastWindow = UIFrameConst.CreateWindow0(SimpleToastView, "Toast", 9);
}
