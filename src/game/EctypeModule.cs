/*
 * Keeps ectype data in EctypeDB current. It stores the server's resource ectype list, rebuilds the
 * derived data and announces EctypeDB_Refresh. On a checkpoint pass or a role-level change it
 * recomputes which entries are unlocked and can be challenged.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using Script.core.fairy;

namespace game
{
    /// <summary>
    /// 副本业务
    /// </summary>
    public class EctypeModule : FairyBaseModule<EctypeDB>
    {
        public override void Init()
        {
            onCmd(CmdConst.S_GetResourceEctypeInfo, S_GetResourceEctypeInfo);

            Mvc.On(NC.CheckPoint_Pass, CheckPoint_Pass);
            Mvc.On(NC.RoleLv_Change, RoleLv_Change);
        }

        private void RoleLv_Change(object data)
        {
            selfDB.UpdataIsUnlockAndIsCanChallenge();
        }

        private void CheckPoint_Pass(object data)
        {
            selfDB.UpdataIsUnlockAndIsCanChallenge();
        }

        //服务器下发副本信息
        private void S_GetResourceEctypeInfo(object data)
        {
            GetResourceEctypeInfoResponse resonse = (GetResourceEctypeInfoResponse)data;
            selfDB.ectypeNetData = resonse.infoList;
            // SetEcTypeData runs only after ectypeNetData is replaced. The refresh notice goes out
            // last so listeners read the rebuilt data.
            selfDB.SetEcTypeData();

            Mvc.Send(NC.EctypeDB_Refresh, null);
        }

    }
}
