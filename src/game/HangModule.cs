/*
 * Keeps the hang-up settings in DB.MainDB.configStruct in step with the server. An S_HangUpSetting
 * response copies the four recovery levels into that struct and sets speedUp to 1. A
 * Save_Hang_Setting notification sends the four levels currently stored there, so what it sends is
 * whatever was last written locally.
 */
using System;
using DG.Tweening;
using FairyGUI;
using UnityEngine;

using com.fentavan.mvc;
using game.proto;
using game.tab;
using game.constant;
using game.protocol;
using Script.core.fairy;

namespace game
{
    public class HangModule : FairyBaseModule<System.Object>
    {
        public override void Init()
        {
            onCmd(CmdConst.S_HangUpSetting, HangUpSetting);
            Mvc.On(NC.Save_Hang_Setting, SaveHangSetting);
        }

        private void SaveHangSetting(System.Object data)
        {
            SocketRequests.HangUpSetting(DB.MainDB.configStruct.recoveryLevel1, DB.MainDB.configStruct.recoveryLevel2, DB.MainDB.configStruct.recoveryLevel3, DB.MainDB.configStruct.recoveryLevel4);
        }

        private void HangUpSetting(System.Object data)
        {
           // The direct cast throws if the command data is not a HangUpSettingResponse.
           var proto = (HangUpSettingResponse)data;
            // speedUp is set to 1 on every response, whatever the payload holds.
            DB.MainDB.configStruct.speedUp = 1;

            DB.MainDB.configStruct.recoveryLevel1 = proto.recoveryLevel1;
            DB.MainDB.configStruct.recoveryLevel2 = proto.recoveryLevel2;
            DB.MainDB.configStruct.recoveryLevel3 = proto.recoveryLevel3;
            DB.MainDB.configStruct.recoveryLevel4 = proto.recoveryLevel4;
        }

    }
}
