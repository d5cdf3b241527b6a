/*
 * Keeps the battle-array database in step with the server: Init registers handlers for four server
 * commands, and TakeServer asks for the position and formation lists. The list handlers fill
 * selfDB wholesale, positions through SetArrays and formations as one FormationModel per entry
 * keyed by beanId. The two update handlers look up an entry by id and patch it rather than create
 * one.
 */
using FairyGUI;
using game.constant;
using game.model;
using game.tab;
using game.proto;
using game.protocol;
using Script.core.fairy;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class BattleArrayModule : FairyBaseModule<BattleArrayDB>
    {
        public override void Init()
        {
            onCmd(CmdConst.S_GetPositionInfo, GetPositionInfo);
            onCmd(CmdConst.S_UpdatePosition, UpdatePosition);
            onCmd(CmdConst.S_FormationList, FormationList);
            onCmd(CmdConst.S_FormationUpdate, FormationUpdate);
        }

        private void FormationUpdate(object data)
        {
            var response = (FormationUpdateResponse) data;
            // Only netData is replaced, so the FormationModel object already stored under this id
            // stays the same instance.
            selfDB.formations[response.formationId].netData = response.formationStruct;
        }

        private void FormationList(object data)
        {
            var response = (FormationListResponse) data;
            for (int i = 0; i < response.list.Count; i++)
            {
                var formationData = response.list[i];
                // Assigning by key replaces any model already stored for the same beanId.
                selfDB.formations[formationData.beanId] = new FormationModel(formationData);
            } 
            GameLog.LiInfo($"阵型初始化, 数量为: {response.list.Count}");
        }
        
        private void UpdatePosition(object data)
        {
            var message = (UpdatePositionResponse) data;
            // The stored netData is changed in place, so fields other than the two copied below
            // keep their earlier values.
            var netData = selfDB.arrays[message.uid].netData;
            netData.positionId = message.positionId;
            netData.heroUpUidList = message.heroUpUidList;
            // A hangUpStartTime of 0 leaves the start time in MainDB untouched.
            if (message.hangUpStartTime != 0)
            {
                DB.MainDB.configStruct.hangUpStartTime = message.hangUpStartTime;
            }
        }

        private void GetPositionInfo(object data)
        {
            var message = (GetPositionInfoResponse) data;
            selfDB.SetArrays(message);
            GameLog.LiInfo($"布阵初始化, 数量为: {message.list.Count}");
        }

        public override void TakeServer()
        {
            SocketRequests.GetPositionInfo();
            SocketRequests.FormationList();
        }
    }
}
