/*
 * Holds the client-side state of the escort feature, which callers read and fill directly through
 * its public fields: the latest world and reward responses, the arena player list, the enemy,
 * rob-award and history lists, event data and view flags. The constructor creates the four lists
 * up front, so they start empty rather than null. RemovePlayer edits the player list by id.
 * IsEscortClose decides whether the escort view should close by combining a server close flag, the
 * activity end time and a main-icon timer.
 */
using game.common;
using game.proto;
using game.tab;
using System.Collections.Generic;
using XLua;

namespace game
{
    [Hotfix]
    public class EscortDB : com.fentavan.mvc.model.BaseModel
    {
        #region
        /// <summary>
        /// 护送主界面信息数据
        /// </summary>
        public EscortWorldInfoResponse escortWorldInfo;

        /// <summary>
        /// 护送竞技场玩家列表
        /// </summary>
        public List<EscortWorldListStruct> playerList;

        /// <summary>
        /// 护送config
        /// </summary>
        public EscortBean escortCfg;

        /// <summary>
        /// 是否打开过列表页面
        /// </summary>
        public bool isOpenEscortListView;

        /// <summary>
        /// 仇敌列表
        /// </summary>
        public List<EscortHaterStruct> enemyList;

        /// <summary>
        /// 领奖内容
        /// </summary>
        public EscortGetRewardResponse escortGetRewardInfo;

        /// <summary>
        /// 护送事件 Id
        /// </summary>
        public int escortEventId;

        /// <summary>
        /// 护送事件消耗时间
        /// </summary>
        public int escortEventTime;

        /// <summary>
        /// 是否可以打开事件界面
        /// </summary>
        public bool canOpenEventView;

        /// <summary>
        /// 恭喜结构体
        /// </summary>
        public List<CongratulationStruct> robAwardList;

        /// <summary>
        /// 抢夺 id
        /// </summary>
        public string robId;

        /// <summary>
        /// 仇敌姓名
        /// </summary>
        public string enemyName;

        /// <summary>
        /// 是否事件打架
        /// </summary>
        public bool isEventFight;

        /// <summary>
        /// 以前的护送信息历史记录
        /// </summary>
        public List<EscortOldInfoStruct> oldEscortInfoList;

        /// <summary>
        /// 是否打开活动
        /// </summary>
        public bool isOpenEscortActivity;

        /// <summary>
        /// 护送活动是否关闭
        /// </summary>
        public bool isCloseEscort;

        /// <summary>
        /// 是否已领奖
        /// </summary>
        public bool isGetReward;
        #endregion

        /// <summary>
        /// 删除护送列表玩家 id
        /// </summary>
        /// <param name="id">护送 id</param>
        public void RemovePlayer(string id)
        {
            // An empty list returns at once, before any scan.
            if (playerList.Count == 0)
            {
                return;
            }

            // Scans forward and removes each entry it meets whose id equals the given id,
            // shortening the list in place while the loop runs.
            for (int i = 0; i < playerList.Count; i++)
            {
                if (playerList[i].id == id)
                {
                    playerList.Remove(playerList[i]);
                }
            }
        }

        public EscortDB()
        {
            // Only the four lists are created here; escortWorldInfo, escortCfg,
            // escortGetRewardInfo and the strings stay null until they are assigned.
            playerList = new List<EscortWorldListStruct>();
            enemyList = new List<EscortHaterStruct>();
            robAwardList = new List<CongratulationStruct>();
            oldEscortInfoList = new List<EscortOldInfoStruct>();
            // The event view starts allowed, while the other flags keep their default of false.
            canOpenEventView = true;
        }

        /// <summary>
        /// 界面关闭判定
        /// </summary>
        /// <returns></returns>
        public bool IsEscortClose()
        {
            //接受协议通知关闭
            if (isCloseEscort)
                return true;

            // The checks run in order: the server close flag wins first, then the activity end
            // time, which is skipped while escortWorldInfo is still null.
            long currentTimeStamp = TimeUtils.GetCurrentTimestamp();
            //活动时间结束
            if (escortWorldInfo != null && currentTimeStamp >= escortWorldInfo.activityEndTime)
                return true;

            // The icon timer only counts once the activity has been opened; otherwise the view
            // stays open.
            if (isOpenEscortActivity)
            {
                long timeCurrent = 0;
                //抢夺活动时间
                for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
                {
                    // There is no break, so if several icons have id 2, the last one's time is
                    // used.
                    if (DB.MainDB.MainIconList[i].id == 2)
                    {
                        timeCurrent = DB.MainDB.MainIconList[i].time;
                    }
                }
                // A time of 0 means no matching icon was found, so it never closes the view; for
                // example, a time of 1000 closes the view at timestamp 1000 or later.
                if (currentTimeStamp >= timeCurrent && timeCurrent != 0)
                    return true;
                return false;
            }

            return false;
        }
    }
}
