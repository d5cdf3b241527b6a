/*
 * GM command named autoHeroPromote. Execute acts only on the parameter "LvUp", for which it calls
 * DB.HeroDB.GetUpList with three null arguments; any other parameter does nothing. The constructor
 * loads pray table row 1 into prayCfg. ListenerCmd registers S_HeroUpLv with the socket in GM
 * mode. Close shows a tip, removes the S_HeroRebirth handler and clears isGMCmd.
 */
using game.constant;
using game.model;
using game.proto;
using game.tab;
using com.fentavan.net.socket;
using com.fentavan.mvc;

namespace game
{
    /// <summary>
    /// 一键升级
    /// </summary>
    public class AutoHeroPromoteGM : BaseCMCmd, IGMCmd
    {
        public static string Name = "autoHeroPromote";
        private PrayBean prayCfg;
        private int goldNum;
        private int coinNum;
        private int itemNum;
        private int count;

        public AutoHeroPromoteGM()
        {
            prayCfg = TableManager.GetPrayData(1);
            name = Name;
        }

        public void Execute(string[] cmdParams)
        {
            // An empty cmdParams array throws IndexOutOfRangeException here.
            string temp = cmdParams[0];
            if (temp == "LvUp")
            {
                DB.HeroDB.GetUpList(null, null, null);
            }
        }

        private void ListenerCmd()
        {
            Session.GetInstance().netWebScoket.isGMCmd = true;
            Session.GetInstance().netWebScoket.AddCmdListener(CmdConst.S_HeroUpLv, S_HeroUpLv);
            Session.GetInstance().netWebScoket.setFastCmd(CmdConst.S_HeroUpLv);
        }

        private void S_HeroUpLv(object data)
        {

        }

        private void Close(string tip)
        {
            Mvc.Open(MessagePopupView.Name, tip);
            Session.GetInstance().netWebScoket.RemoveCmdListener(CmdConst.S_HeroRebirth, S_HeroRebirth);
            Session.GetInstance().netWebScoket.isGMCmd = false;
        }

        private void S_HeroRebirth(object data)
        {

        }
    }
}
