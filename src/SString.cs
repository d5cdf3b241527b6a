/*
 * Stores a string in PlayerPrefs and reports changes. The constructor creates the event and loads
 * the stored string or defValue; setting data moves the old value to lastData, saves, and then
 * raises onValueChanged with this instance.
 */
using UnityEngine;
using UnityEngine.Events;


public class UnityEventSString : UnityEvent<SString>
{
}



public class SString : SData
{

    private UnityEventSString _onValueChanged;

	public UnityEventSString onValueChanged
	{
		private set
		{
			_onValueChanged = value;
		}
		get
		{
			return _onValueChanged;
		}
	}


	private string _defValue;

	public string defValue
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


	private string _lastData;

	public string lastData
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


	private string _data;

	public string data
	{
		set
		{
			this.lastData = this._data;
			this._data = value;
			PlayerPrefs.SetString(this.key, this._data);
            // The event is raised after saving, so listeners can read both the new data and
            // lastData.
            this.onValueChanged.Invoke(this);
        }
		get
		{
			return this._data;
		}
	}

	public SString(string key, string defValue = null)
	{
        this.onValueChanged = (new UnityEventSString());
        this.key = key;
		this.defValue = defValue;
		this._data = PlayerPrefs.GetString(key, defValue);
	}
}
