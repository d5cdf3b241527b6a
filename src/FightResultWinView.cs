using System.Collections.Generic;
using com.fentavan.mvc;
using com.fentavan.mvc.bean;
using game;
using game.proto;
using XLua;

/// <summary>
/// Entry for showing a won fight. UIConst names it as the content of FightResultWinWindow; the
/// result itself is shown by the FairyGUI win popup whose name the caller passes (WinPopupView,
/// JourneyWinPopupView, EctypeWinPopupView, WorldBossWinPopupView).
/// </summary>
[Hotfix]
public class FightResultWinView : UIViewBase
{
    /// <summary>
    /// The popup's argument. It is a WinPopupView.Arg, which the win popups read; the world boss
    /// popup reads the server reply itself.
    /// </summary>
    public class Arg : WinPopupView.Arg
    {
        public object response;

        public List<ItemStruct> rewards
        {
            get { return rewardList; }
            set { rewardList = value; }
        }

        public Arg()
        {
        }

        public Arg(ChallengeJourneyResponse response)
        {
            this.response = response;
            rewardList = response.rewards;
        }

        public Arg(WorldBossRewardResponse response)
        {
            this.response = response;
        }

        public Arg(PushFightResultAwardResponse response)
        {
            this.response = response;
            rewardList = response.itemList;
        }
    }

    public static ViewBean Open(string name, Arg arg)
    {
        object param = arg;
        if (name == WorldBossWinPopupView.Name)
        {
            param = arg.response;
        }
        Mvc.Open(name, param);
        return Mvc.Get(name);
    }

    public static void Close(string name)
    {
        if (Mvc.IsOpen(name))
        {
            Mvc.Close(name, false);
        }
    }
}
