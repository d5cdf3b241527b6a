/*
 * Declares the game's UI entries as static pairs. Each view context binds a view type to its
 * prefab path. Each window context is made from that view by a UIFrameConst factory, with a name
 * and a number. Static field initializers run in textual order, so each view must stay above the
 * window that reads it; moved below, the window would be built from null.
 */
using UnityEngine;
using UnityEngine.UI;
using game;

public static class UIConst
{
    // 登陆页面
    public static UIViewContext LoginView = new UIViewContext(
        typeof(LoginView),
        "view/LoginView/LoginView.prefab");

    //登陆窗口
    public static UIWindowContext LoginWindow = UIFrameConst.CreateWindow0(LoginView, "Login", 3);

    // 弹窗界面
    public static UIViewContext DialogView = new UIViewContext(
      typeof(DialogView),
      "view/DialogView/DialogView.prefab");
    /// <summary>
    /// Each window takes the view field declared just before it. Login, Dialog, Toast, Guide and
    /// Formation use plain English keys, while the entries further down use Chinese strings.
    /// </summary>
    public static UIWindowContext DialogWindow = UIFrameConst.CreateWindow0(DialogView, "Dialog", 8);

    // 小吐司
    public static UIViewContext SimpleToastView = new UIViewContext(
        typeof(SimpleToastView),
        "uiframe/SimpleToastView.prefab");
    /// <summary>
    /// The toast window is built from SimpleToastView, the same view type and prefab path as
    /// UIFrameWindows.SimpleToastWindow.
    /// </summary>
    public static UIWindowContext SimpleToastWindow = UIFrameConst.CreateWindow0(SimpleToastView, "Toast", 9);

    //Guide界面
    public static UIViewContext GuideView = new UIViewContext(
        typeof(GuideView),
        "view/GuideView/GuideView.prefab");
    public static UIWindowContext GuideWindow = UIFrameConst.CreateWindow0(GuideView, "Guide", 7);

    //阵型界面
    public static UIViewContext FormationView = new UIViewContext(
        typeof(FormationView),
        "view/FormationView/FormationView.prefab");
    /// <summary>
    /// Formation alone goes through CreateWindow2, and the two activity windows below use
    /// CreateWindow3; every other entry uses CreateWindow0.
    /// </summary>
    public static UIWindowContext FormationWindow = UIFrameConst.CreateWindow2(FormationView, "Formation", 3);

    // 活动 - 限时超值礼包
    public static UIViewContext ActivityTimeLimitedPayView = new UIViewContext(
        typeof(ActivityTimeLimitedPayView),
        "view/ActivityTimeLimitedPayView/ActivityTimeLimitedPayView.prefab");
    public static UIWindowContext ActivityTimeLimitedPayWindow = UIFrameConst.CreateWindow3(ActivityTimeLimitedPayView, "限时超值礼包", 3);

    // 活动 - 首充礼包
    public static UIViewContext ActivityFirstPayView = new UIViewContext(
        typeof(ActivityFirstPayView),
        "view/ActivityFirstPayView/ActivityFirstPayView.prefab");
    /// <summary>
    /// Unlike its neighbors, this field name ends in ViewWindow, and callers must use that exact
    /// name.
    /// </summary>
    public static UIWindowContext ActivityFirstPayViewWindow = UIFrameConst.CreateWindow3(ActivityFirstPayView, "首充礼包", 3);
    
    // 战斗结果 - 战斗胜利
    public static UIViewContext FightResultWinView = new UIViewContext(
        typeof(FightResultWinView),
        "view/FightResultWinView/FightResultWinView.prefab");
    public static UIWindowContext FightResultWinWindow = UIFrameConst.CreateWindow0(FightResultWinView, "战斗胜利", 3);

    // 战斗结果 - 战斗失败
    public static UIViewContext FightResultFailView = new UIViewContext(
        typeof(FightResultFailView),
        "view/FightResultFailView/FightResultFailView.prefab");
    public static UIWindowContext FightResultFailWindow = UIFrameConst.CreateWindow0(FightResultFailView, "战斗失败", 3);

    // 获取的新战斗奖励
    public static UIViewContext GetNewRewardView = new UIViewContext(
        typeof(GetNewRewardView),
        "view/GetNewRewardView/GetNewRewardView.prefab");
    public static UIWindowContext GetNewRewardWindow = UIFrameConst.CreateWindow0(GetNewRewardView, "恭喜获得", 3);

    // 道具信息弹窗
    public static UIViewContext ItemInfoView = new UIViewContext(
        typeof(ItemInfoView),
        "view/ItemInfoView/ItemInfoView.prefab");
    /// <summary>
    /// A new entry needs its view context declared first and its window after, the same order every
    /// pair above keeps.
    /// </summary>
    public static UIWindowContext ItemInfoWindow = UIFrameConst.CreateWindow0(ItemInfoView, "道具弹窗", 3);
    
    
}
