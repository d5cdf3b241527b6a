/*
 * Stores an int in PlayerPrefs, read once when the object is built and written on every set.
 * UnityEventSInt is declared here, but SInt raises no event.
 */
using UnityEngine;
using UnityEngine.Events;
public class UnityEventSInt : UnityEvent<SInt>
{
}

/// <summary>
/// Int型的PlayerPrefs封装
/// </summary>
public class SInt : SData
{
    /// <param name="key">PlayerPrefs的Key</param>
    /// <param name="defValue">默认值</param>
    public SInt(string key, int defValue = 0)
    {
        this.key = key;
        this.defValue = defValue;
        // defValue is returned only when the key is absent.
        _data = PlayerPrefs.GetInt(key, defValue);
    }

    /// <summary>
    /// 初始化值。
    /// </summary>
    public int defValue { private set; get; }
    /// <summary>
    /// 最后的一次更新的值。
    /// </summary>
    public int lastData { private set; get; }
    int _data;
    /// <summary>
    /// 当前的值。
    /// </summary>
    public int data
    {
        set
        {
            // If data is 3 and is set to 7, lastData becomes 3 and data becomes 7.
            lastData = _data;
            _data = value;
            PlayerPrefs.SetInt(key, _data);
        }
        get
        {
            return _data;
        }
    }

}
