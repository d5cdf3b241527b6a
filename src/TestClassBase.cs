/*
 * Base class for console test sets: a subclass names its group and fills the list in SetTest
 * through the Add helpers. GetTests starts a new list before calling SetTest, so each call returns
 * only freshly built entries and never duplicates from earlier calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class TestClassBase
{
    protected TestClassBase()
    {
        tests = new List<ATestActionInfo>();
    }

    public abstract string titleName { get; }
    protected List<ATestActionInfo> tests;

    public abstract void SetTest();

    public virtual List<ATestActionInfo> GetTests()
    {
        Clear();
        SetTest();
        return tests;
    }


    public void Clear()
    {
        tests = new List<ATestActionInfo>();
    }

    public ATestActionInfo Add(string key, Action<string> action, string tip = "")
    {
        var info = new ATestActionInfo();
        info.tip = tip;
        info.name = key;
        info.action = action;
        tests.Add(info);
        return info;
    }

    public void Add(string key, Action<string> action, Color color, string tip = "")
    {
        // The color overload adds with an empty tip, then sets the color and the given tip on that
        // same entry.
        var c = Add(key, action, "");
        c.color = color;
        c.tip = tip;
    }


    //快速转int
    public static int GetInt(string key, int def)
    {
        // Returns def when key is null, empty or not an integer: GetInt("abc", 5) gives 5, and
        // GetInt("12", 5) gives 12.
        var _def = 0;
        if (int.TryParse(key, out _def))
        {
            return _def;
        }
        else
        {
            return def;
        }
    }
}

public class ATestActionInfo
{
    public string name;
    public Action<string> action;
    /// <summary>
    /// Entries added without a color keep the console green.
    /// </summary>
    public Color color = GameConsole.ColorGreen;
    public string tip = "";

    public ATestActionInfo SetTip(string tip)
    {
        this.tip = tip;
        return this;
    }
}
