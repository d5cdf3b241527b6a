/*
 * Pray module: TakeServer requests pray info, and the reply handler copies draws, the pray value
 * and the one- and ten-draw counts into DB.MainDB.
 */
using com.fentavan.net.socket;
using game;
using game.proto;
using Script.core.fairy;
using UnityEngine;
using game.protocol;
using game.constant;
using com.fentavan.mvc;

namespace Script.game.module.pray
{
    public class PrayModile : FairyBaseModule<object>
    {
        public override void Init()
        {
            onCmd(CmdConst.S_GetPrayInfo, S_GetPrayInfo);
        }

        private void S_GetPrayInfo(object data)
        {
            GetPrayInfoResponse netData = (GetPrayInfoResponse)data;
            DB.MainDB.prayIntegralStruct = netData.draws;
            DB.MainDB.prayIntegral = netData.prayValue;
            DB.MainDB.prayOneCount = netData.oneCount;
            DB.MainDB.prayTenCount = netData.tenCount;
            // The red point is recomputed after the new values are stored, and Update_Pray is sent
            // last so that listeners read fresh data.
            DB.MainDB.SetPrayRedPoint();
            Mvc.Send(NC.Update_Pray, null);
        }

        public override void TakeServer()
        {
            SocketRequests.GetPrayInfo();
        }
    }
}
