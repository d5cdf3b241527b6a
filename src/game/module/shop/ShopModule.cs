/*
 * Tracks shop refresh times from the server and uses them to drive the shop red point. TakeServer
 * requests the times. The S_PlayerRefreshTime reply stores each timestamp by shop type and starts
 * a loop that runs every 1000 ms. Each tick compares the stored times with the current timestamp,
 * sends Shop_RedPoint, and writes an ArenaPoint flag to PlayerPrefs keyed by player id.
 */
using com.fentavan.manager;
using com.fentavan.mvc;
using game.common;
using game.constant;
using game.proto;
using game.protocol;
using Script;
using Script.core.fairy;
using Script.core.u3d.tick;
using UnityEngine;

namespace game.module.shop
{
    public class ShopModule : FairyBaseModule<object>
    {
        private long ordinaryShopRefreshTime = 0;
        private long quotaShopRefreshTime = 0;
        private long debrisShopRefreshTime = 0;
        private long jjcShopRefreshTime = 0;
        public bool isordinaryShop;
        public bool isquotaShop;
        public bool isdebrisShop;
        /// <summary>
        /// Holds the id returned by DoLoop. It is -1 until the first reply and is passed back into
        /// DoLoop on later replies.
        /// </summary>
        private int tickID = -1;
        public override void Init()
        {
            onCmd(CmdConst.S_PlayerRefreshTime, S_PlayerRefreshTime);
        }

        public override void TakeServer()
        {
            SocketRequests.PlayerRefreshTime();
        }

        private void S_PlayerRefreshTime(object data)
        {
            PlayerRefreshTimeResponse response = (PlayerRefreshTimeResponse)data;
            for (int i = 0; i < response.list.Count; i++)
            {
                ShopRefreshTimeStruct shopResTime = response.list[i];
                if (shopResTime.type == 1)
                {
                    ordinaryShopRefreshTime = shopResTime.refreshTime;
                }

                if (shopResTime.type == 3)
                {
                    jjcShopRefreshTime = shopResTime.refreshTime;
                }
                if (shopResTime.type == 4)
                {
                    quotaShopRefreshTime = shopResTime.refreshTime;
                }
                if (shopResTime.type == 5)
                {
                    debrisShopRefreshTime = shopResTime.refreshTime;
                }
            }

            tickID = UnityTick.timer.DoLoop(1000, ShopRefreshTime, tickID);
        }

        private void ShopRefreshTime()
        {

            long timestampMS = TimeUtils.GetCurrentTimestamp();
            // Each difference is in milliseconds and is divided by 1000 to give whole seconds; for
            // example, a refresh at 1,005,500 and a current time of 1,000,000 gives 5.
            long ordinaryShopRemainingTime = (ordinaryShopRefreshTime - timestampMS) / 1000;
            long debrisShopRemainingTime = (debrisShopRefreshTime - timestampMS) / 1000;

            long jjcShopRemainingTime = (jjcShopRefreshTime - timestampMS) / 1000;

            // The red point turns on when any of these three shops has 1 second or less remaining.
            // Times already in the past give negative values, so they also count.
            if (debrisShopRemainingTime <= 1 || ordinaryShopRemainingTime <= 1 || jjcShopRemainingTime <= 1)
            {
                Mvc.Send(NC.Shop_RedPoint, true);
            }
            else
            {
                Mvc.Send(NC.Shop_RedPoint, false);
            }
            // ArenaPoint is set to 0 once the arena shop is within a second of refreshing, and to
            // 1 otherwise.
            if (jjcShopRemainingTime <= 1)
            {
                PlayerPrefs.SetInt("ArenaPoint" + DB.MainDB.playerInfoStruct.id, 0);

            }
            else
            {
                PlayerPrefs.SetInt("ArenaPoint" + DB.MainDB.playerInfoStruct.id, 1);

            }
        }

    }
}
