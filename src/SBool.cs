/*
 * Wraps a bool stored in PlayerPrefs as the int 1 or 0. The value is read once when the object is
 * built, written through on every set, and onValueChanged is then raised with this object.
 */
using UnityEngine;
using UnityEngine.Events;

public class UnityEventSBool : UnityEvent<SBool>
{
}
/// <summary>
/// bool型的PlayerPrefs封装
/// </summary>
public class SBool : SData
{
    public UnityEventSBool onValueChanged { private set; get; }
    public bool defValue { private set; get; }
    public bool lastData { private set; get; }
    private bool _data;
    public bool data
    {
        set
        {
            // Keeps the previous value so listeners can compare old and new.
            lastData = _data;
            _data = value;
            PlayerPrefs.SetInt(key, _data ? 1 : 0);
            onValueChanged.Invoke(this);
        }
        get
        {
            return _data;
        }
    }

    /// <param name="key">PlayerPrefs的Key</param>
    /// <param name="defValue">默认值</param>
    public SBool(string key, bool defValue = false)
    {
        onValueChanged = new UnityEventSBool();
        this.key = key;
        this.defValue = defValue;
        // Any stored int other than 1 reads as false, for example 2 gives false.
        _data = PlayerPrefs.GetInt(key, defValue ? 1 : 0) == 1;
    }


}
