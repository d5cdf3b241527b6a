/*
 * Stores a long in PlayerPrefs as a decimal string under key. The constructor loads it or falls
 * back to defValue; each assignment to data moves the old value to lastData and saves at once.
 */
using UnityEngine;


public class SLong : SData
{

    private long _defValue;

	public long defValue
	{
		private set
		{
			_defValue = value;
		}
		get
		{
			return _defValue;
		}
	}


	private long _lastData;

	public long lastData
	{
		private set
		{
			_lastData = value;
		}
		get
		{
			return _lastData;
		}
	}


	private long _data;

	public long data
	{
		set
		{
			this.lastData = this._data;
			this._data = value;
			PlayerPrefs.SetString(this.key, this._data.ToString());
		}
		get
		{
			return this._data;
		}
	}

	public SLong(string key, long defValue = 0)
	{
		this.key = key;
		this.defValue = defValue;

		// long.Parse throws if the stored string is not a valid number.
		this._data = long.Parse(PlayerPrefs.GetString(key, defValue.ToString()));
	}
}
