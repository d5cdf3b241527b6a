using UnityEngine;

/// <summary>
/// float型的PlayerPrefs封装
/// </summary>
public class SFloat : SData
{
    /// <param name="key">PlayerPrefs的Key</param>
    /// <param name="defValue">默认值</param>
    public SFloat(string key, float defValue = 0)
    {
        this.key = key;
        this.defValue = defValue;
        // defValue is returned when the key has never been written.
        _data = PlayerPrefs.GetFloat(key, defValue);
    }

    /// <summary>
    /// 初始化值。
    /// </summary>
    public float defValue { private set; get; }
    /// <summary>
    /// 最后的一次更新的值。
    /// </summary>
    public float lastData { private set; get; }
    float _data;
    /// <summary>
    /// 当前的值。
    /// </summary>
    public float data
    {
        set
        {
            // Unlike SBool and SDouble, no change event is raised here.
            lastData = _data;
            _data = value;
            PlayerPrefs.SetFloat(key, _data);
        }
        get
        {
            return _data;
        }
    }

}
