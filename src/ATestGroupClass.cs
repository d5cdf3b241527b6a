/*
 * Builds one T only to read its titleName as the group key and send its test list to the console.
 * Each test name is remembered, so it is registered only once and can later be removed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///     测试功能类
/// </summary>
public class ATestGroupClass<T> where T : TestClassBase, new()
{
    public string key { get; private set; }

    public void Init()
    {
        var c = new T();
        key = c.titleName;
        foreach (var item in c.GetTests())
        {
            AddTest(item.name, item.action, item.color, item.tip);
        }
    }

    //之前创建过的测试用例，如果再存在就不创建了
    private HashSet<string> testKeys = new HashSet<string>();

    /// <summary> 测试方法 </summary>
    public void AddTest(string key, Action<string> operate, Color color, string tip)
    {
        if (testKeys.Contains(key))
        {
            return;
        }

        testKeys.Add(key);
        GameConsole.AddTest(this.key,key, operate, color, tip);
    }

    public void Dispose()
    {
        // testKeys is not cleared here, so a later AddTest with a disposed name is still skipped.
        foreach (var key in testKeys)
        {
            GameConsole.RemoveTest(this.key,key);
        }
    }
}
