/*
 * Helper owned by an escort view that draws the dotted route of the player's escort task, runs a
 * looping timer that tracks the current time and the plunder cooldown, and handles rob requests
 * against other players' escorts. InitData must run first: it copies the config, world info and
 * player list from DB.EscortDB, builds the route once, and starts the timer only when tickId is
 * not live. SendRob relies on currentTime and isRobCooling as last written by MoveCars.
 */
using System;
using System.Collections.Generic;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.WorldMap;
using ICSharpCode.SharpZipLib.Zip.Compression;
using Script.game.constant;
using UnityEngine;

namespace game
{
    public class EscortCars
    {
        private EscortView escortView;
        private GComponent escortEnemiesCars;
        private EscortWorldInfoResponse escortInfo;

        /// <summary>
        /// Stays -1 until DoLoop returns an id; the value is passed back to DoLoop and checked with
        /// HasTimer.
        /// </summary>
        public int tickId = -1;
        private List<GObject> maps = new List<GObject>();
        private GButton mainCity;
        private EscortBean escortCfg;
        private long currentTime;
        private List<EscortWorldListStruct> playerList = new List<EscortWorldListStruct>();
        private List<UI_Point> pointList = new List<UI_Point>();
        /// <summary>
        /// Keyed by string; when it is empty, InitData rebuilds the player entries.
        /// </summary>
        public Dictionary<string, Arg> playerItemDic = new Dictionary<string, Arg>();
        /// <summary>
        /// True while the player's own plunder cooldown is running; SendRob reads it to refuse a
        /// rob.
        /// </summary>
        bool isRobCooling;
        public EscortCars(EscortView _view)
        {
            escortView = _view;
        }

        public void InitData()
        {
            escortCfg = DB.EscortDB.escortCfg;
            escortInfo = DB.EscortDB.escortWorldInfo;
            playerList = DB.EscortDB.playerList;
            // Route points are built only on the first call; later calls reuse them.
            if(pointList.Count == 0){
                SetLine(escortInfo.beanId);
            }
            EscortQualityBean escrortQualityCfg = TableManager.GetEscortQualityData(escortInfo.quality);


            if (!Script.core.u3d.tick.UnityTick.timer.HasTimer(tickId))//判断是否存在定时器
            {
                // Loops every 33 ms, about 30 times per second.
                tickId = Script.core.u3d.tick.UnityTick.timer.DoLoop(33, MoveCars, tickId);
            }

            if (playerList.Count > 0 && playerItemDic.Count == 0)
            {
                UpdataPlayerList();
            }

        }


        /// <summary>
        /// 设置两点之间坐标轨迹
        /// </summary>
        private void SetLine(int beanId)
        {
            // The start point defaults to mainCity's position. The loop then replaces start and
            // end with the positions of map nodes whose data id matches the route's start and
            // finish; endPoint stays at (0,0) when no node matches.
            EscortTaskBean cfg = TableManager.GetEscortTaskData(beanId);
            EscortRouteBean routeCfg = TableManager.GetEscortRouteData(cfg.route);

            Vector2 startPoint = new Vector2(mainCity.x, mainCity.y), endPoint = new Vector2();
            for(int i = 0 ;i < maps.Count; i++)
            {
                if(maps[i].data != null)
                {
                    int mapID = Convert.ToInt32(maps[i].data);
                    if (mapID == routeCfg.start)
                    {
                        startPoint.x = maps[i].x;
                        startPoint.y = maps[i].y;
                    }
                    else if (mapID == routeCfg.finish)
                    {
                        endPoint.x = maps[i].x;
                        endPoint.y = maps[i].y;
                    }
                }
               
            }

            float dis = Vector2.Distance(startPoint, endPoint);//总距离
            float VecX = endPoint.x - startPoint.x;
            float VecY = endPoint.y - startPoint.y;

            // Splits the route into steps of about 10 units. For example, a distance of 105 gives
            // Convert.ToInt32(10.5) = 10 (rounding to even), steps of VecX/10, and points at i = 1
            // to 9, leaving out both ends. A distance under 5 gives 0 segments, and the loop adds
            // no points.
            int segment = Convert.ToInt32(dis / 10);//截取总段数
            float fillX = VecX / segment;
            float fillY = VecY / segment;

            for(int i = 1; i < segment; i++)
            {
                UI_Point UIPoint = UI_Point.CreateInstance();
                pointList.Add(UIPoint);
                escortEnemiesCars.AddChild(UIPoint);
                UIPoint.x = startPoint.x + fillX * i;
                UIPoint.y = startPoint.y + fillY * i;
            }
        }

        /// <summary>
        /// Any non-null payload clears the entries and rebuilds them from the latest DB list.
        /// </summary>
        public void Escort_PlayerList_Updata(object data)
        {
            if (data != null)
            {
                playerItemDic.Clear();
                playerList = DB.EscortDB.playerList;
                UpdataPlayerList();
            }
        }

        //每帧运动函数
        private void MoveCars()
        {
            // Only records the time: the cooldown lasts plunder_interval seconds past lastTimeRob,
            // in milliseconds, so 300 means 300000 ms.
            currentTime = game.common.TimeUtils.GetCurrentTimestamp();
            isRobCooling = currentTime < escortInfo.lastTimeRob + escortCfg.plunder_interval * 1000;
        }

        private void UpdataPlayerList()
        {
        }
        /// <summary>
        /// 劫持请求
        /// </summary>
        private void SendRob(EventContext context)
        {
            DotManager.PlayerDot(DotConst.map_playerBtn);
            // Read from the data set on the clicked object.
            var arg = (Arg)(context.sender as GObject).data;
            if (DB.EscortDB.IsEscortClose())
            {
                Mvc.Open(MessagePopupView.Name, "运送物资结算时间，无法挑战。");
                return;
            }
            if (isRobCooling)
            {
                Mvc.Open(EscortGoodsHintView.Name, 1);
                return;
            }
            long target = -1;
            // Finds the target's lastTimeRob by id, with the last match winning; -1 means the
            // target is no longer listed, and the request is dropped without a message.
            for (int i = 0; i < DB.EscortDB.playerList.Count; i++)
            {
                if (DB.EscortDB.playerList[i].id == arg.escortWorldListStruct.id)
                {
                    target = DB.EscortDB.playerList[i].lastTimeRob;
                }
            }
            if (target == -1)
            {
                return;
            }
            // The target is protected for safe_time seconds after its last robbery.
            if (currentTime < target + escortCfg.safe_time * 1000)
            {
                Mvc.Open(MessagePopupView.Name, "该玩家正在保护时间内。");
                return;
            }
            // The target is stored in DB.EscortDB before the position request so later steps can
            // read it; isEventFight false marks this as a player rob rather than an event fight.
            DB.EscortDB.enemyName = arg.escortWorldListStruct.playerName;
            DB.EscortDB.robId = arg.escortWorldListStruct.id;
            DB.EscortDB.isEventFight = false;
            SocketRequests.EscortGetPosition(DB.EscortDB.robId);
        }

        /// <summary>
        /// 计算 pos1 指向 pos2 的方向在 XZ 平面上相对 Z 轴的角度（度）
        /// </summary>
        float GetAngle(Vector3 pos1, Vector3 pos2)
        {
            // Atan(x/z) lies in -90..90, and deltaAngle adds ±180 when z < 0 to reach the back
            // half. For example, (1,0,-1) gives -45+180 = 135 and (-1,0,-1) gives 45-180 = -135.
            // Cases on the axes return fixed values, avoiding division by zero; x = 0 with z > 0
            // falls through to 0.
            Vector3 pos = pos2 - pos1;
            float deltaAngle = 0;
            if (pos.x == 0 && pos.z == 0)
            {
                return 0;
            }
            if (pos.x > 0 && pos.z > 0)
            {
                deltaAngle = 0;
            }
            else if (pos.x > 0 && pos.z == 0)
            {
                return 90f;
            }
            else if (pos.x > 0 && pos.z < 0)
            {
                deltaAngle = 180;
            }
            else if (pos.x == 0 && pos.z < 0)
            {
                return 180;
            }
            else if (pos.x < 0 && pos.z < 0)
            {
                deltaAngle = -180;
            }
            else if (pos.x < 0 && pos.z == 0)
            {
                return -90f;
            }
            else if (pos.x < 0 && pos.z > 0)
            {
                deltaAngle = 0;
            }
            return Mathf.Atan(pos.x / pos.z) * 180 / Mathf.PI + deltaAngle;
        }

        /// <summary>
        /// Attached to a player entry's data and read back by SendRob.
        /// </summary>
        public class Arg
        {
            public EscortWorldListStruct escortWorldListStruct;
        }
    }
}
