/*
 * Stores a generic value in PlayerPrefs as JSON through XJson. The constructor loads the saved
 * JSON or uses defValue when none exists; setting data moves the old value to lastData and calls
 * Save.
 */
using UnityEngine;


public class SObject<T> : SData
{
	public T defValue
	{
		get;
		private set;
	}


	public T lastData
	{
		get;
		private set;
	}


	private T _data;

	public T data
	{
		get
		{
			return this._data;
		}
		set
		{
			this.lastData = this._data;
			this._data = value;
            this.Save();
        }
	}

	public SObject(string key, T defValue)
	{
		this.key = key;
		this.defValue = defValue;

        var json = PlayerPrefs.GetString(key, null);
        if(XString.IsNotNullOrEmpty(json))
        {
			// When stored JSON exists, the fallback passed is default(T), not defValue.
			_data = XJson.FormJson<T>(json, default(T));
		}
		else
        {
			_data = defValue;
		}
	
	}


	public void Save()
    {
		XJson.ToJson(_data);
		PlayerPrefs.SetString(key, XJson.ToJson(_data));
	}
}
