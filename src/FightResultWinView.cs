using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.mvc.bean;
using game;
using game.proto;
using game.tab;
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
    /// popup reads the server reply itself and the resource room popup a room config id (Open).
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
            rewardList = new List<ItemStruct>(response.list);
            rewardList.AddRange(response.rewards);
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
        else if (name == EctypeWinPopupView.Name)
        {
            // The resource room popup lists the first-clear awards of a room config id: the room
            // whose awards are the rewards the reply gave. A room cleared before pays its sweep
            // award, which no room's first-clear awards match: the win popup lists those rewards
            // as they came.
            ResourceRoomBean won = TableManager.GetTable<ResourceRoomBean>("ResourceRoom").Values.FirstOrDefault(room => room.firstaward.Count == arg.rewards.Count
                && room.firstaward.TrueForAll(award => arg.rewards.Exists(item => item.itemId == award.itemid && item.itemAmount == award.num)));
            if (won != null)
            {
                param = won.id;
            }
            else
            {
                name = WinPopupView.Name;
            }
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
