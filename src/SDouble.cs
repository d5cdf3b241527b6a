/*
 * Stores a double in PlayerPrefs as its string form and parses it back when the object is built.
 * Each set records lastData, writes the new string and then raises onValueChanged with this
 * object.
 */
using UnityEngine;

/// <summary>
/// double型的PlayerPrefs封装
/// </summary>
public class SDouble : SData
{
    /// <param name="key">PlayerPrefs的Key</param>
    /// <param name="defValue">默认值</param>
    public SDouble(string key, double defValue = 0)
    {
        onValueChanged = new XEvent<SDouble>();
        this.key = key;
        this.defValue = defValue;
        // The default is turned into a string, so a missing key parses back to defValue.
        _data = double.Parse(PlayerPrefs.GetString(key, defValue + ""));
    }

    public XEvent<SDouble> onValueChanged { private set; get; }
    /// <summary>
    /// 初始化值。
    /// </summary>
    public double defValue { private set; get; }
    /// <summary>
    /// 最后的一次更新的值。
    /// </summary>
    public double lastData { private set; get; }
    double _data;
    /// <summary>
    /// 当前的值。
    /// </summary>
    public double data
    {
        set
        {
            lastData = _data;
            _data = value;
            PlayerPrefs.SetString(key, _data + "");
            // Raised after the write, so listeners see the value that was stored.
            onValueChanged.Invoke(this);
        }
        get
        {
            return _data;
        }
    }

}
