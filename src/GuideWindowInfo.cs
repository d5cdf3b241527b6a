using System;
using System.Collections.Generic;

/// <summary>
/// One window of the guide config: the key guide states use, the window's real name (an Mvc view
/// name, or "f-name" for a UIManager window) and its buttons by key.
/// </summary>
[Serializable]
public class GuideWindowInfo
{
    public string windowKey;
    public string windowName;
    public List<string> buttonKeys;
    public List<string> buttonNames;

    private Dictionary<string, string> buttons;

    public void Init()
    {
        buttons = new Dictionary<string, string>();
        if (buttonKeys == null || buttonNames == null)
            return;
        for (int i = 0; i < buttonKeys.Count && i < buttonNames.Count; i++)
        {
            buttons[buttonKeys[i]] = buttonNames[i];
        }
    }

    /// <summary>
    /// The button's real name (a field of the window, or "f-func-arg"); the key itself when not
    /// configured.
    /// </summary>
    public string GetButtonName(string buttonKey)
    {
        string name;
        if (buttons != null && buttons.TryGetValue(buttonKey, out name))
            return name;
        return buttonKey;
    }
}
