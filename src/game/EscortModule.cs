/*
 * Keeps the escort state in EscortDB in step with server responses, and runs a once-a-second check
 * that asks for the escort reward once the escort's end time has passed. Init binds one handler
 * per server command. Each handler casts its payload to the matching response type and writes into
 * selfDB (the same store as DB.EscortDB), then broadcasts Mvc notifications or opens views. Both
 * world info and the Escort_Updata notification can start the loop timer whose id is kept in
 * tickId. Several handlers chain further requests, for example world info asks for old info and a
 * reward asks for world info and the list.
 */
using game.common;
using game.constant;
using game.protocol;
using game.proto;
using game.tab;
using System.Collections.Generic;
using com.fentavan.mvc;
using Script.core.fairy;
using Script.core.u3d.tick;

namespace game
{
    public class EscortModule : FairyBaseModule<EscortDB>
    {
        /// <summary>
        /// Starts at -1 before any loop exists. It is handed back to DoLoop on each restart and
        /// passed to ClearTimer when the check ends.
        /// </summary>
        private int tickId = -1;
        public override void Init()
        {
            onCmd(CmdConst.S_EscortWorldInfo, S_EscortWorldInfo);
            onCmd(CmdConst.S_EscortWorldList, S_EscortWorldList);
            onCmd(CmdConst.S_EscortHaterList, S_EscortHaterList);
            onCmd(CmdConst.S_EscortGetReward, S_EscortGetReward);
            onCmd(CmdConst.S_EscortRandomEvents, S_EscortRandomEvents);
            onCmd(CmdConst.S_PushPlayerEscortMission, S_PushPlayerEscortMission);
            onCmd(CmdConst.S_EscortOldInfo, S_EscortOldInfo);
            onCmd(CmdConst.S_EscortRemove, S_EscortRemove);
            onCmd(CmdConst.S_EscortRefresh, S_EscortRefresh);
            // The module listens to its own Escort_Updata, which the world info, push and random
            // event handlers send, so each of those may restart the loop.
            Mvc.On(NC.Escort_Updata, this.Escort_Updata);
        }

        private void Escort_Updata(object data)
        {
            // A startTime above zero marks an escort in progress; with zero no timer is started.
            if (selfDB.escortWorldInfo.startTime > 0)
            {
                tickId = UnityTick.timer.DoLoop(1000, IsEscortOver, tickId);
            }
        }

        //刷新对手
        private void S_EscortRefresh(object data)
        {
            // A msg of 1 resets lastTimeRob to 0, but the notification below is sent whatever msg
            // is.
            if (((EscortRefreshResponse)data).msg == 1)
            {
                DB.EscortDB.escortWorldInfo.lastTimeRob = 0;
            }

            Mvc.Send(NC.Escort_Refresh_LastTimeRob, true);
        }

        //玩家掠夺列表
        private void S_EscortRemove(object data)
        {
            var resp = (EscortRemoveResponse)data;

            for (int i = 0; i < resp.ids.Count; i++)
            {
                selfDB.RemovePlayer(resp.ids[i]);
            }

            // When 10 or fewer players remain after the removals, a fresh list is requested with
            // argument 2.
            if (selfDB.playerList.Count <= 10)
            {
                SocketRequests.EscortWorldList(2);
            }
        }

        //幸存者小屋
        private void S_EscortOldInfo(object data)
        {
            var resp = (EscortOldInfoResponse)data;
            // An empty list leaves the earlier oldEscortInfoList in place rather than clearing it.
            if (resp.list.Count > 0)
            {
                selfDB.oldEscortInfoList = resp.list;
            }
        }

        private void S_PushPlayerEscortMission(object data)
        {
            var resp = (PushPlayerEscortMissionResponse)data;

            // The pushed mission is appended to the own record list, and Escort_Updata then lets
            // the timer check run.
            selfDB.escortWorldInfo.list.Add(resp.info);
            //刷新
            Mvc.Send(NC.Escort_Updata, true);
            Mvc.Send(NC.Escort_WasRobbed_RecordUpdata, resp);
        }

        private void S_EscortRandomEvents(object data)
        {
            var resp = (EscortRandomEventsResponse)data;
            selfDB.canOpenEventView = true;

            //保存自己的事件
            for (int i = 0; i < DB.EscortDB.escortWorldInfo.list.Count; i++)
            {
                // An entry matches only on both id and time, and only the first match is updated.
                if (DB.EscortDB.escortWorldInfo.list[i].id == resp.id && DB.EscortDB.escortWorldInfo.list[i].time == resp.time)
                {
                    DB.EscortDB.escortWorldInfo.list[i].status = resp.status;
                    DB.EscortDB.escortWorldInfo.list[i].isSuccess = resp.isSuccess;
                    break;
                }
            }

            //随机事件有提示时按判定结果弹窗
            var table = TableManager.GetEscortRandeventData(resp.id);
            if (table != null && table.type != 0)
            {
                // An isSuccess of 0 shows notips and 1 shows yestips; any other value, or a table
                // type of 0, shows no popup.
                if (resp.isSuccess == 0)
                {
                    Mvc.Open(MessagePopupView.Name, table.notips);
                }
                else if (resp.isSuccess == 1)
                {
                    Mvc.Open(MessagePopupView.Name, table.yestips);
                }
            }

            var view = (EscortEventTipsView)Context.viewHanlder.GetView(EscortEventTipsView.Name);
            if (view != null)
            {
                if (view.isOpen)
                    view.Close();
            }

            Mvc.Send(NC.Escort_Updata, true);
            Mvc.Send(NC.Escort_Event_RecordUpdata, resp);
        }

        private void S_EscortGetReward(object data)
        {
            // Fresh world info is requested before the reward is handled, and the pending flag
            // isGetReward is reset.
            SocketRequests.EscortWorldInfo();
            DB.EscortDB.isGetReward = false;
            var resp = (EscortGetRewardResponse)data;
            GameLog.CaoInfo1("返回了");
            selfDB.escortGetRewardInfo = resp;
            // During a journey battle the response is stored, but the popups and the list refresh
            // below are skipped.
            if (JourneyBattleView.IsFighting()) return;
            if (resp.type == 0)
            {
                // fullper is a fraction shown as a whole percent, so 0.2 prints as 20%.
                Mvc.Open(MessagePopupView.Name, string.Format("你成功护送物资到达终点，额外获得{0:f0}%物资！", DB.EscortDB.escortCfg.fullper * 100));
                Mvc.Open(EscortGoodsHintView.Name, 0);
            }
            SocketRequests.EscortWorldList(2);
        }

        private void S_EscortHaterList(object data)
        {
            var resp = (EscortHaterListResponse)data;
            selfDB.enemyList = resp.list;
            Mvc.Send(NC.Escort_PlayerList_Updata, true);
        }

        //玩家掠夺列表
        private void S_EscortWorldList(object data)
        {
            var resp = (EscortWorldListResponse)data;
            // The list is rebuilt each time. Entries whose endTime has already passed are dropped
            // and their ids are sent to the server for removal.
            selfDB.playerList.Clear();
            List<string> removeIds = new List<string>();
            for (int i = 0; i < resp.list.Count; i++)
            {
                if (TimeUtils.GetCurrentTimestamp() < resp.list[i].endTime)
                {
                    selfDB.playerList.Add(resp.list[i]);
                }
                else
                {
                    removeIds.Add(resp.list[i].id);
                }
            }
            if (removeIds.Count > 0)
            {
                SocketRequests.EscortRemove(removeIds);
            }
            if (selfDB.isOpenEscortListView)
            {
                Mvc.Open(EscortListView.Name, null);
            }
            // When there is a current record with beanId 0, no list notification is sent.
            if (selfDB.escortWorldInfo != null && selfDB.escortWorldInfo.beanId == 0) return;
            Mvc.Send(NC.Escort_PlayerList_Updata, true);
        }
        private void S_EscortWorldInfo(object data)
        {
            selfDB.escortCfg = TableManager.GetEscortData(1);
            var resp = (EscortWorldInfoResponse)data;
            selfDB.escortWorldInfo = resp;
            GameLog.CaoInfo1("玩家已押镖次数：" + resp.escortTimes);
            if (selfDB.escortWorldInfo != null)
            {
                Mvc.Send(NC.Escort_Updata, true);
            }
            if (selfDB.escortWorldInfo.startTime > 0)
            {
                tickId = UnityTick.timer.DoLoop(1000, IsEscortOver, tickId);
            }
            SocketRequests.EscortOldInfo();
        }

        private void IsEscortOver()
        {
            // An endTime of zero means no escort to watch, so the loop stops.
            if (selfDB.escortWorldInfo.endTime == 0)
            {
                UnityTick.timer.ClearTimer(tickId);
                return;
            }
            if (TimeUtils.GetCurrentTimestamp() > selfDB.escortWorldInfo.endTime)
            {
                var ev = Context.viewHanlder.GetView(EscortView.Name);
                // The reward is requested only while EscortView is closed or absent; otherwise the
                // loop keeps running and checks again next second.
                if (ev == null || ev.isOpen == false)
                {
                    GameLog.CaoInfo1("后台请求押镖奖励");
                    SocketRequests.EscortGetReward(1);
                    UnityTick.timer.ClearTimer(tickId);
                }
            }
        }
    }
}
