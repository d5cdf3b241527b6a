/*
 * Keeps battle-order data in step with the server. TakeServer requests the mission war list, and
 * the reply handler stores it in the battle-order DB and then checks for claimable awards. A
 * main-icon change notice is sent only when an award can be claimed; when none remains, nothing is
 * sent.
 */
using Newtonsoft.Json.Linq;
using Script.core.fairy;

using UnityEngine.Events;
using game.proto;
using Script.game.db;
using game.protocol;
using game.constant;
using com.fentavan.mvc;

namespace game.module.BattleOrder
{
    public class BattleOrderModule : FairyBaseModule<object>
    {
        public BattleOrderModule()
        {
            isReconnectTaskServer = true;
        }
        
        public override void Init()
        {
           onCmd(CmdConst.S_MissionWarMakesList, S_MissionWarMakesList);
        }

        void S_MissionWarMakesList(object data)
        {
            var response = (MissionWarMakesListResponse) data;
            // The response is stored before RefreshRedPoint, because HasRedPoint reads the DB.
            DB.BattleOrderDB.SetResponseData(response);
            RefreshRedPoint();
        }

        public void RefreshRedPoint()
        {
            if (HasRedPoint())
            {
                Mvc.Send(NC.MainIcon_Change);
            }
        }
        
        public bool HasRedPoint()
        {
            return DB.BattleOrderDB.HasCanGetAward();
        }

        public override void TakeServer()
        {
            SocketRequests.MissionWarMakesList();
        }
    }
}
