/*
 * Platform with id 0 and name FAKE. Its Init does nothing, and its Login marks a new, empty login
 * result successful without contacting any service.
 */
using game;
using game.protocol;
using LitJson;
using UnityEngine;

public class SdkPlatformFake : SdkPlatformBase
{
    public override int PlatformId
    {
        get { return 0; }
    }

    public override string PlatformName
    {
        get { return "FAKE"; }
    }

	public override SdkParam GetDefParam()
	{
		return new SdkParam();
	}

	public override void Init()
    {

    }

    public override void Login(SdkParam param)
    {
		loginResult = new SdkLoginResult();
		loginResult.isLoginSuccess = true;
	}
}
