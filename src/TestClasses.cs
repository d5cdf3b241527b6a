/*
 * Test pages, each a TestClassBase subclass with a title and a SetTest that registers labelled
 * actions through Add, where every action takes a string argument. The common page changes
 * Time.timeScale, toggles the FPS display and skips the guide. The fight page starts a fake fight.
 * The SDK page sends the current platform's default parameters to its login, logout, real-name,
 * pay, user-info and exit calls. The UI page opens two activity windows.
 */
using System;
using DG.Tweening;
using FairyGUI;
using game.model;
using game.tab;
using game.module;
using game.common;
using game.proto;
using game.ui;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using XLua;

public class TestClassCommon : TestClassBase
{
    public override string titleName { get { return "通用"; } }

    public override void SetTest()
    {
        Add("游戏加速", AddSpeed);
        Add("游戏减速", SubSpeed);
        Add("正常速度", NormalSpeed);
        Add("游戏暂停", PasueSpeed);
        Add("设置速度", SetSpeed);
        Add("显示fps", ShowFps);
        Add("隐藏fps", HideFps);
        Add("跳过指引", SkipGuide);
    }

    private void SkipGuide(string obj)
    {
        GuideManager.instance.SkipGuide();
    }

    public void AddSpeed(string arg)
    {
        // Each press adds 1, so a scale of 1 becomes 2, then 3.
        Time.timeScale++;
    }

    public void SubSpeed(string arg)
    {
        // Each press subtracts 1, so from 1 it reaches 0, the same value the pause action sets.
        Time.timeScale--;
    }

    public void NormalSpeed(string arg)
    {
        Time.timeScale = 1.0f;
    }

    public void PasueSpeed(string arg)
    {
        // Zero stops scaled time until NormalSpeed restores 1.
        Time.timeScale = 0.0f;
    }

    public void SetSpeed(string arg)
    {
        float s = 1;
        // Only a parseable argument changes the speed. For example, "0.5" sets half speed, while
        // empty or non-numeric text leaves timeScale as it was.
        if(float.TryParse(arg, out s))
            Time.timeScale = s;
    }

    public void ShowFps(string key)
    {
        FPS.Show(true);
    }

    public void HideFps(string key)
    {
        FPS.Show(false);
    }
}

public class TestClassFight : TestClassBase
{
    public override string titleName { get { return "战斗测试"; } }

    public override void SetTest()
    {
        Add("打开新战斗场景", OpenFightScene);
        Add("关闭新战斗场景", CloseFightScene);
        Add("打开假战斗", OpenFakeFight);
    }

    private void OpenFakeFight(string obj)
    {
        FakeFight.Play(null);
    }

    private void OpenFormation(string obj)
    {
    }

    private void OpenFightScene(string obj)
    {
        
    }

    private void CloseFightScene(string obj)
    {
    }
}

public class TestClassGuide : TestClassBase
{
    public override string titleName { get { return "引导测试"; } }

    public override void SetTest()
    {
        Add("提升按钮", ClickButton);
    }

    private void ClickButton(string arg)
    {
        
    }
}

public class TestClassSdk : TestClassBase
{
    public override string titleName { get { return "SDK测试"; } }

    public override void SetTest()
    {
        Add("登录", Login);
        Add("登出", Logout);
        // The account-switch entry is bound to Logout, so it runs the same logout call.
        Add("切换账号", Logout);
        Add("实名", RealName);
        Add("支付", Pay);
        Add("上传信息", PostUserInfo);
        Add("退出游戏", ExitGame);
    }

    private void ExitGame(string obj)
    {
        // Every SDK action starts from the platform's default parameters before calling the
        // platform.
        SdkParam param = SdkManager.CurPlatform.GetDefParam();
        SdkManager.CurPlatform.ExitGame(param);
    }

    private void PostUserInfo(string obj)
    {
        SdkParam param = SdkManager.CurPlatform.GetDefParam();
        SdkManager.CurPlatform.PostUserInfo(param);
    }

    private void Pay(string obj)
    {
        SdkParam param = SdkManager.CurPlatform.GetDefParam();
        // ToFileTime gives the current time as a count of 100-nanosecond ticks, so each press
        // builds a different order id.
        param.CpOrder = "order" + DateTime.Now.ToFileTime();
        SdkManager.CurPlatform.Pay(param);
    }

    private void RealName(string obj)
    {
        SdkParam param = SdkManager.CurPlatform.GetDefParam();
        SdkManager.CurPlatform.CheckRealName(param);
    }


    private void Logout(string obj)
    {
        SdkParam param = SdkManager.CurPlatform.GetDefParam();
        SdkManager.CurPlatform.Logout(param);
    }

    private void Login(string obj)
    {
        SdkParam param = SdkManager.CurPlatform.GetDefParam();
        SdkManager.CurPlatform.Login(param);
    }
}

public class TestClassUI : TestClassBase
{
    public override string titleName { get { return "UI页面"; } }

    public override void SetTest()
    {
        Add("打开首充", OpenFirstPay);
        Add("打开限时特惠", OpenTimeLimited);
        Add("FGUI开关", SwitchFGUI);
    }

    private void SwitchFGUI(string obj)
    {
    }

    private void OpenTimeLimited(string obj)
    {
        UIConst.ActivityTimeLimitedPayWindow.Show(401);
    }

    private void OpenFirstPay(string obj)
    {
        UIConst.ActivityFirstPayViewWindow.Show();
    }

    private void OpenBag(string obj)
    {
    }

    private void ShowToast(string obj)
    {
        UIToast.ShowToast(obj);
    }
}
