/*
 * Takes the server's login award status push, stores it in the module's ActivityDB, and tells the
 * main icon to refresh.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using Script.core.fairy;
using Script.game.db;

namespace game
{
    public class ThreeDayBoonModule : FairyBaseModule<ActivityDB>
    {
        public override void Init()
        {
            this.onCmd(CmdConst.S_PushLoginAwardStatus, this.S_PushLoginAwardStatus);
        }

        private void S_PushLoginAwardStatus(object data)
        {
            PushLoginAwardStatusResponse response = (PushLoginAwardStatusResponse)data;
            GameLog.EltaviaInfo1("服务器来数据");
            this.selfDB.loginAwardNetData = response;
            // If the award at the current index is still undrawn, the three-day view is flagged to
            // open.
            if (selfDB.loginAwardNetData.drawStatus[selfDB.loginAwardNetData.index] == 0)
            {
                this.selfDB.isOpenThreeDayView = true;
            }
            Mvc.Send(NC.MainIcon_Change, null);
        }
    }
}
