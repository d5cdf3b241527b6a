/*
 * Sets the contract every SDK platform fills in: an id, a name, default parameters and Init. Every
 * other operation only logs unless a subclass overrides it. A subclass assigns androidStaticClass,
 * and the CallAndroidStatic helpers then forward calls to static methods of that Java class. Login
 * state is kept here: Login raises isLogining, and a callback handler later stores the outcome
 * through SetLoginResult.
 */
using System;
using UnityEngine;

public abstract class SdkPlatformBase
{
    /// <summary>
    /// Stays null until a subclass assigns it. While it is null, both CallAndroidStatic overloads
    /// log an error and make no call.
    /// </summary>
    protected AndroidJavaClass androidStaticClass;

    public abstract int PlatformId { get; }

    public abstract string PlatformName { get; }

    // SDK登录后,是否返回了账号信息
    // 用于账号信息是否存在判断
    private SdkLoginResult mloginResult;

    public SdkLoginResult loginResult
    {
        protected set { mloginResult = value; }
        get { return mloginResult; }
    }

    //是否登录中
    protected bool isLogining;

    public abstract SdkParam GetDefParam();
    //SDK初始化
    public abstract void Init();

    public virtual void InitSdk(SdkParam param)
    {
        Debug.Log("初始化sdk");
    }
    //登录SDK
    public virtual void Login(SdkParam param)
    {
        isLogining = true;
    }

    public virtual bool IsLogining()
    {
        // True only between Login and the arrival of a result. Once any result object is stored,
        // even a failed one, this returns false.
        return isLogining && null == loginResult;
    }

    public virtual void SetLoginResult(SdkLoginResult result)
    {
        loginResult = result;
    }

    //登出
    public virtual void Logout(SdkParam param)
    {
        Debug.Log("sdk登出");
    }
    //切换账号
    public virtual void SwitchCount(SdkParam param)
    {
        Debug.Log("sdk切换账号");
    }
    //支付
    public virtual void Pay(SdkParam param)
    {
        Debug.Log("sdk支付");
    }
    /// <summary>
    /// 查询某个产品是否已经购买， 只针对非消耗品
    /// </summary>
    public virtual void HasProduct(string productId)
    {
    }
    /// <summary>
    /// 顶部悬浮广告（如果有）
    /// </summary>
    public virtual void ShowBanner(SdkParam param)
    {
        Debug.Log("sdk ShowBanner");
    }
    /// <summary>
    /// 关闭悬浮banner（如果有）
    /// </summary>
    public virtual void CloseBanner(SdkParam param)
    {
        Debug.Log("sdk CloseBanner");
    }
    /// <summary>
    /// 展示视频广告（如果有 && 符合展示条件）
    /// </summary>
    public virtual void ShowVideoAds(SdkParam param, Action<int> callback)
    {
        Debug.Log("sdk ShowVideoAds");
    }
    /// <summary>
    /// 展示激励广告（如果有）
    /// </summary>
    public virtual void ShowRewardedAds(SdkParam param, Action<int> callback)
    {
        Debug.Log("sdk ShowRewardedAds");
    }
    /// <summary>
    /// 获取用户账户信息（OPPO）
    /// </summary>
    public virtual void GetUserAccountInfo(Action<string> onGeted)
    {
        Debug.Log("sdk GetUserAccountInfo");
    }
    //实名认证
    public virtual void CheckRealName(SdkParam param)
    {
        Debug.Log("sdk CheckRealName");
    }
    //上报角色信息
    public virtual void PostUserInfo(SdkParam param)
    {
        Debug.Log("sdk PostUserInfo");
    }
    //退出游戏
    public virtual void ExitGame(SdkParam param)
    {
        Debug.Log("sdk ExitGame");
    }


    protected virtual void CallAndroidStatic(string name, string[] args)
    {
        if (androidStaticClass == null)
        {
            SdkManager.Tip("Sdk 错误");
            return;
        }

        if (args != null)
        {
            // The array is cast to object so it goes as a single String[] argument instead of
            // being spread over the params array. The returned string is discarded.
            androidStaticClass.CallStatic<string>(name, (object)args);
        }
        else
        {
            // A null args becomes an empty array, so the Java method still receives exactly one
            // String[].
            androidStaticClass.CallStatic<string>(name, (object)new string[0]);
        }
    }
    protected virtual void CallAndroidStatic(string name)
    {
        if (androidStaticClass == null)
        {
            SdkManager.Tip("Sdk 错误");
            return;
        }

        androidStaticClass.CallStatic(name);
    }
}
