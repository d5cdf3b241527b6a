/*
 * Keeps the client's pay and player-config state in step with the server. Init registers handlers
 * for server commands and for the SDK pay-result notice, and most of them just request the player
 * config again. S_PlayerConfig handles the reply, rebuilds the shared DB state and notifies views.
 * Recharge pushes instead update DB fields directly or pop up the gained items, then send
 * PayStatus_refresh so pay views redraw.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using Script.core.fairy;
using game.common;
using game.constant;
using game.proto;
using game.protocol;

namespace game.module.pay
{
    public class PayModule : FairyBaseModule<object>
    {
        /// <summary>
        /// 下次推送时间
        /// </summary>
        public long nextTime = 0;

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // Handles the config reply that the other handlers trigger by calling
            // SocketRequests.PlayerConfig.
            onCmd(CmdConst.S_PlayerConfig, S_PlayerConfig);
            //推送充值结果
            onCmd(CmdConst.S_PushRechargeResult, S_PushRechargeResult);
            onCmd(CmdConst.S_Recharge, S_Recharge);
            onCmd(CmdConst.S_GetFreeReward, S_GetFreeReward);
            onCmd(CmdConst.S_GetActiveReward, S_GetActiveReward);
            Mvc.On(NC.OnPayResult, OnPayResult);
        }

        /// <summary>
        /// 拉取奖励后刷新数据
        /// </summary>
        /// <param name="data"></param>
        void S_GetActiveReward(object data)
        {
            SocketRequests.PlayerConfig();
        }

        /// <summary>
        /// sdk支付成功 结果刷新数据
        /// </summary>
        /// <param name="data"></param>
        void OnPayResult(object data)
        {
            SocketRequests.PlayerConfig();
        }


        /// <summary>
        /// 领取免费抽结果
        /// </summary>
        /// <param name="data"></param>
        void S_GetFreeReward(object data)
        {
            SocketRequests.PlayerConfig();
        }

        /// <summary>
        /// 推送充值结果 充值道具奖励
        /// </summary>
        void S_Recharge(object data)
        {
            // Builds one reward entry per positive amount and leaves out zero or negative amounts.
            // For example goldNum 100, coinNum 0 and prestige 20 give two entries, item 1 × 100
            // and item 5 × 20, and the popup opens; if all three are zero no popup opens.
            RechargeResponse response = (RechargeResponse) data;

            List<CongratulationStruct> itemsList = new List<CongratulationStruct>();
            if (response.goldNum > 0)
            {
                CongratulationStruct itemData1 = new CongratulationStruct
                {
                    itemId = 1,
                    itemAmount = response.goldNum,
                };
                itemsList.Add(itemData1);
            }

            if (response.coinNum > 0)
            {
                CongratulationStruct itemData1 = new CongratulationStruct
                {
                    itemId = 2,
                    itemAmount = response.coinNum,
                };
                itemsList.Add(itemData1);
            }

            if (response.prestige > 0)
            {
                CongratulationStruct itemData1 = new CongratulationStruct
                {
                    itemId = 5,
                    itemAmount = response.prestige,
                };
                itemsList.Add(itemData1);
            }


            if (itemsList.Count>0)
            {
                Mvc.Open(CongratulationGetIconDoubleView.Name,itemsList);
            }


            // Sent with 1 whether or not any item was shown.
            Mvc.Send(NC.PayStatus_refresh, 1);
        }

        /// <summary>
        /// 推送充值结果 充值月卡 周卡 免费劵 活动奖励
        /// </summary>
        void S_PushRechargeResult(object data)
        {
            PushRechargeResultResponse response = (PushRechargeResultResponse) data;
            // Type 2 picks the card by id; any other id under type 2 changes nothing but still
            // triggers the refresh below.
            if (response.type == 2) //月卡 周卡
            {
                if (response.id == 10001) //周卡
                {
                    DB.MainDB.playerInfoStruct.weekCard = response.time;
                }
                else if (response.id == 10002)
                {
                    DB.MainDB.playerInfoStruct.monthCard = response.time;
                }
            }
            else if (response.type == 1)
            {
            }
            else if (response.type == 3) //成长礼包
            {
                // Stores the new pack id and resets its status to 0 in the shared config.
                DB.MainDB.configStruct.active002 = response.id;
                DB.MainDB.configStruct.status002 = 0;
            }
            else if (response.type == 4) //免费抽奖劵
            {
                DB.MainDB.playerInfoStruct.advFree = response.time;
            }

            // Listeners receive the push type, so they can tell which kind of purchase changed;
            // type 1 and unknown types only produce this notice.
            Mvc.Send(NC.PayStatus_refresh, response.type);
        }

        /// <summary>
        /// 拉取数据
        /// </summary>
        public override void TakeServer()
        {
            SocketRequests.PlayerConfig();
        }

        /// <summary>
        /// 拉取玩家数据
        /// </summary>
        void S_PlayerConfig(object data)
        {
            PlayerConfigResponse response = (PlayerConfigResponse) data;

            // The config is replaced first, so the helper calls below run after
            // DB.MainDB.configStruct holds the new reply.
            DB.MainDB.configStruct = response.config;
            //每日等级
            DB.TaskDB.toDayPlayerLv = response.config.todayRoleLv;

            //充值状态数据
            DB.PayDB.SetRechargeResult(response.config.rechargeRecords);
            DB.PayDB.SetFreeResult(response.config.freeDrawIds);
            DB.PayDB.SetFirstPayRedPoint();
            DB.PayDB.SetDiscountsGift();
            // Task box data is taken only when todayRoleLv is nonzero; otherwise the previous
            // taskBoxList stays.
            if (DB.TaskDB.toDayPlayerLv != 0)
            {
                DB.TaskDB.taskBoxList = response.config.status003;
                DB.TaskDB.SetActiverewardByLv();
            }

            //任务红点 成就红点 每日任务/成就红点
            DB.TaskDB.SetTaskRedPoint();
            TimeUtils.GetCurrentTimestamp();
            Mvc.Send(NC.MainIcon_Change, true);
            DB.MainDB.SetNobilityRedPoint();
             
            // Sent last, after every DB field above is set, so listeners read the updated state.
            Mvc.Send(NC.PlayerConfig_Refresh, null);
        }
    }
}
