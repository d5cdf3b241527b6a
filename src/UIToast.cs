/*
 * Formats the content with the arguments and shows it in a simple toast window.
 */
using FairyGUI;
using UnityEngine;
using XLua;

[Hotfix]
public class UIToast
{
    public static void ShowToast(string content, params object[] args)
    {
        UIFrameWindows.SimpleToastWindow.Show(string.Format(content, args));
    }
}
