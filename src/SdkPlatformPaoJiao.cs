/*
 * Implements the platform by forwarding operations to static methods of one Android Java class.
 * Init must run first: it creates the GameObject holding the callback handler, binds the Java
 * class and calls the native Init. Pay and PostUserInfo flatten SdkParam fields into a positional
 * string array. Most other operations pass an empty array, and ExitGame passes no argument.
 */
using System.Collections.Generic;
using UnityEngine;

public class SdkPlatformPaoJiao : SdkPlatformBase
{
    protected SdkPlatformPaoJiaoHandler handler;
    public override int PlatformId
    {
        get { return 1; }
    }

    public override string PlatformName
    {
        get { return "PaoJiao"; }
    }

    public override SdkParam GetDefParam()
    {
        return new SdkPlatformPaoJiaoParam();
    }

    public override void Init()
    {
        handler = new GameObject("PaoJiaoSdk").AddComponent<SdkPlatformPaoJiaoHandler>();
        // Kept across scene loads so that callbacks still find their receiver after the scene
        // changes.
        Object.DontDestroyOnLoad(handler.gameObject);
        androidStaticClass = new AndroidJavaClass("com.pellevia.paojiaosdkplugin.UnitySdkPlugin");
        InitSdk(null);
    }


    public override void InitSdk(SdkParam args)
    {
        base.InitSdk(args);
        CallAndroidStatic("Init", null);
    }

    public override void Login(SdkParam args)
    {
        // Sets the flag directly instead of calling base.Login, with the same effect.
        isLogining = true;
        CallAndroidStatic("Login", null);
    }

    public override void SwitchCount(SdkParam args)
    {
        CallAndroidStatic("SwitchLogin", null);
    }

    public override void Logout(SdkParam args)
    {
        CallAndroidStatic("Logout", null);
    }

    public override void Pay(SdkParam args)
    {
        // The receiver reads these eleven values by position, so inserting or reordering a field
        // shifts every value after it.
        var param = new List<string>();
        param.Add(args.ProductId);
        param.Add(args.ProductName);
        param.Add(args.ProductDesc);
        param.Add(args.ProductPrice);
        param.Add(args.ServerId);
        param.Add(args.ServerName);
        param.Add(args.RoleId);
        param.Add(args.RoleName);
        param.Add(args.RoleLevel);
        param.Add(args.Vip);
        param.Add(args.CpOrder);
        CallAndroidStatic("Pay", param.ToArray());
    }

    public override void CheckRealName(SdkParam arg)
    {
        CallAndroidStatic("RealName", null);
    }

    public override void PostUserInfo(SdkParam args)
    {
        // Twelve values in fixed order: ExtraDataType comes first and the two timestamps come
        // last.
        var param = new List<string>();
        param.Add(args.ExtraDataType);
        param.Add(args.RoleId);
        param.Add(args.RoleName);
        param.Add(args.RoleLevel);
        param.Add(args.RoleJob);
        param.Add(args.Vip);
        param.Add(args.ServerId);
        param.Add(args.ServerName);
        param.Add(args.MoneyCount);
        param.Add(args.GameName);
        param.Add(args.RoleCreateTime);
        param.Add(args.RoleLevelUpTime);
        CallAndroidStatic("PostUserInfo", param.ToArray());
    }


    public override void ExitGame(SdkParam args)
    {
        // Uses the overload without arguments, so the Java ExitGame receives no String[].
        CallAndroidStatic("ExitGame");
    }
}
