/*
 * Serializable holder for a native result's identifier, code and data.
 */
using System;

[Serializable]
public class UniWebViewNativeResultPayload
{
	public string identifier;

	public string resultCode;

	public string data;
}
