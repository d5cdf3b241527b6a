/*
 * Holds the logged-in player's session state in one model: profile, heroes, journey progress, menu
 * icons, world bosses, login fields and assorted UI flags. Most methods are lookups that join this
 * state with config tables from TableManager, and several read the instance reached through
 * DB.MainDB rather than this. SetCheckPointRewardList_Red is the one method that both updates a
 * field and publishes it through Mvc.Send. Clear resets most fields for a fresh game scene but
 * leaves configStruct and serversInfo null, so both must be assigned again before the lookups that
 * read them run.
 */
using com.fentavan.mvc;
using com.fentavan.mvc.model;
using game;
using game.common;
using game.proto;
using game.tab;
using Newtonsoft.Json;
using Script.game.httpProtocol;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Script.game.db
{
    /// <summary>
    /// 新的主游戏数据库
    /// </summary>
    public class NewMainDB : BaseModel
    {
        /// <summary> 角色的基础信息 </summary>
        public PlayerInfoStruct playerInfoStruct;

        /// <summary> 游戏的设置 </summary>
        public GameSettingStruct gameSettingStruct;

        /// <summary> 角色拥有的英雄列表 </summary>
        public List<HeroBean> heroList = new List<HeroBean>();

        /// <summary> 公告数据 </summary>
        public NoticeData noticeData;

        /// <summary> 征程系统数据 </summary>
        public GetJourneyInfoResponse journeyInfo;

        /// <summary>
        /// 是否未通关前一章节
        /// </summary>
        public bool isNoPassLastCheckpoint = false;


        /// <summary> 主界面的菜单 </summary>
        public List<IconStruct> MainIconList = new List<IconStruct>();

        /// <summary> 1表示商城 2表示黑市 3表示荣耀</summary>
        public int shopType = 1;

        /// <summary> 剩余的灵力珠购买的次数 </summary>
        public int restWarWandBuyCount;

        /// <summary> 消息列表 </summary>
        public List<string> messageList = new List<string>();

        /// <summary> 上次登录的时间 </summary>
        public long loginTime;

        /// <summary> 下次准备增加荣耀值的时间点 </summary>
        public long warNextUpdateTime;

        /// <summary> 灵力珠的上限 </summary>
        public int maxWarWand;

        /// <summary> 上次刷新排名的时间 </summary>
        public long rankRefreshRestTime;


        /// <summary> 主线任务 </summary>
        public MissionStruct mainTask;

        /// <summary> 是否打开称号面板的成就 </summary>
        public bool showHeroRankAchievement = false;

        public bool showHeroRankRacePopup;

        public bool isOpenHeroRankRacePopupView;

        public bool isOpenSevenDaysTargetView;

        /// <summary> 登录获得的游戏区服数据 </summary>
        public List<Servers> serversInfo = new List<Servers>();//登录获取的serverInfo

        public string token;
        public string loginId;
        public int isAuto;
        public int autoType;
        public string[] ids;

        /// <summary> 重生成功后返图 </summary>
        public int returnMap;
        /// <summary>
        /// 服务器Id
        /// </summary>
        public int serverId;
        /// <summary>
        /// 用户名
        /// </summary>
        public string userName;
        /// <summary>
        /// 密码
        /// </summary>
        public string passWord;


        //是否有关卡奖励可以领取
        public bool checkpointRewardRed;
        //离线奖励信息
        public ShowRewardOfflineResponse offlineRewardInfo;
        public bool isOpenOfflineRewardView;//是否打开了离线奖励界面 --用于提示swithCode可以领取离线奖励

        public int minutiaId;//记录退回打开界面传入的Id---可以不使用 暂时没用到
        public List<int> journeyDrawIds;//章节领取Id集合
        public ConfigStruct configStruct;
        public List<WorldBossStruct> worldBossList = new List<WorldBossStruct>();

        /// <summary> 英雄回收时的CODE </summary>
        public string bagResolveId = "";

        /// <summary>
        /// Stays null until assigned from outside; GetGoldJurisdictionHero treats null as having no
        /// entries.
        /// </summary>
        public List<GoldJurisdictionHeroStruct> goldJurisdictionHeros;

        public List<BroadCastStruct> noticeList = new List<BroadCastStruct>();
        public List<BroadCastStruct> popupDayNoticeList = new List<BroadCastStruct>();
        public List<BroadCastStruct> popupNoticeList = new List<BroadCastStruct>();

        /// <summary>
        /// Linear search that returns the first entry whose functionId equals funcTid, or null when
        /// the list is unset or has no match.
        /// </summary>
        public GoldJurisdictionHeroStruct GetGoldJurisdictionHero(int funcTid)
        {
            if (goldJurisdictionHeros == null) return null;
            for (int i = 0; i < goldJurisdictionHeros.Count; i++)
            {
                GoldJurisdictionHeroStruct heroStruct = goldJurisdictionHeros[i];
                if (heroStruct.functionId == funcTid)
                {
                    return heroStruct;
                }
            }
            return null;
        }


        /// <summary>
        /// 获取指定关卡的错误信息
        /// 为null时表示可以挑战
        /// </summary>
        /// <param name="checkpointTid">Tid</param>
        /// <returns></returns>
        public string GetChallengeCheckpointError(int checkpointTid)
        {
            // Two table lookups are chained: the level gives its chapterId, and the chapter gives
            // the level requirement. If either is missing, the result is a short error string
            // carrying the failing id, which callers can tell apart from null, meaning the level
            // may be challenged.
            LevelsFFHBean levelCfg = TableManager.GetLevelsFFHData(checkpointTid);
            if (levelCfg == null)
                return $"错误1: {checkpointTid}";

            ChapterListFFHBean chapterCfg = TableManager.GetChapterListFFHData(levelCfg.chapterId);
            if (chapterCfg == null)
                return $"错误2: {levelCfg.chapterId}";

            GameLog.LiInfo($"chapterCfg.lvlimit: {chapterCfg.lvlimit}");

            // The player's roleLv is compared with the chapter's lvlimit, and below it the
            // chapter's own pass text is the message, e.g. roleLv 20 against lvlimit 30 returns
            // pass; at or above the limit the result is null.
            if (DB.MainDB.playerInfoStruct.roleLv < chapterCfg.lvlimit)
                return chapterCfg.pass;

            return null;
        }

        /// <summary>
        /// 是否可以挑战
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public bool CanChallengeBoss(int mapId)
        {
            // Only the first entry with this mapId is checked, and it is open once its bossTime
            // lies before the TimeUtils timestamp, e.g. bossTime 1000 and now 1200 gives -200 < 0,
            // true; equal times give 0 and false. A map with no entry returns false.
            for (int i = 0; i < worldBossList.Count; i++)
            {
                WorldBossStruct worldBossStruct = worldBossList[i];
                if (worldBossStruct.mapId == mapId)
                {
                    return worldBossStruct.bossTime - TimeUtils.GetCurrentTimestamp() < 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Remaining jumps are num1 of the first maptrans entry in the player's nobility row minus
        /// configStruct.mapJumpTimes, e.g. 5 - 2 = 3. There is no clamp, so the result drops below
        /// zero if mapJumpTimes exceeds num1. A missing row or an empty maptrans gives 0.
        /// </summary>
        public int GetRestTeleportCount()
        {
            //当前瞬移 == 阶位所拥有的瞬移总数 - 花掉的瞬移
            NobilityBean nobility = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            if (nobility == null || nobility.maptrans == null || nobility.maptrans.Count == 0)
            {
                return 0;
            }
            return nobility.maptrans[0].num1 - DB.MainDB.configStruct.mapJumpTimes;
        }

        /// <summary>
        /// 是否是挂机地图
        /// </summary>
        /// <returns></returns>
        public bool IsHanging()
        {
            WorldMapBean worldMapCfg = TableManager.GetWorldMapData(DB.MainDB.playerInfoStruct.map);
            if (worldMapCfg == null)
            {
                return false;
            }
            // A world map of type 2 counts as the hang-up map; an unknown map id counts as not
            // hanging.
            return worldMapCfg.type == 2;
        }

        /// <summary>
        /// 获取最大灵力珠数量
        /// </summary>
        /// <returns></returns>
        public int GetMaxWarWand()
        {
            // Returns the stored field as is; nothing here derives it from tables.
            return maxWarWand;
        }

        /// <summary>
        /// 获取精力货币排行的奖励
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        public JjcrankBean GetRankAward(int rank)
        {
            // Returns the first row, in the table's enumeration order, whose inclusive range
            // rank1..rank2 contains rank; e.g. with rows 1..1 and 2..10, rank 5 falls in the
            // second. No covering row gives null.
            foreach (JjcrankBean item in TableManagerExt.GetJjcrankTable().Values.ToArray())
            {
                if (rank >= item.rank1 && rank <= item.rank2)
                    return item;
            }
            return null;
        }

        /// <summary>
        ///     获取指定积分所在的段位等级
        /// </summary>
        /// <param name="integration"></param>
        /// <returns></returns>
        public JjclevelBean GetStageData(int integration)
        {
            // The integral values are summed in the table's enumeration order as running
            // thresholds, and the row before the first threshold reached is returned. With
            // integral 100, 200, 300, a score of 250 passes 100, then 250 - 300 <= 0 at index 1,
            // so row 0 is returned; 50 or exactly 100 stop at index 0 and also return row 0. A
            // score above the full total (600 here) returns null.
            List<JjclevelBean> levelIndexs = TableManager.GetTable<JjclevelBean>("Jjclevel").Values.ToList();
            int totalLevel = 0;
            for (int i = 0; i < levelIndexs.Count; i++)
            {
                JjclevelBean cfg = levelIndexs[i];
                totalLevel += cfg.integral;
                if (integration - totalLevel <= 0)
                {
                    if (i - 1 < 0)
                        return levelIndexs[0];
                    return levelIndexs[i - 1];
                }
            }
            return null;
        }

        /// <summary>
        /// 获取灵力珠最大可刷新次数
        /// </summary>
        /// <returns></returns>
        public int GetWarWandMaxResetCount()
        {
            // The limit is arwandres of the player's nobility row; an unknown nobilityId gives 0.
            NobilityBean nobilityCfg = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            if (nobilityCfg == null)
            {
                return 0;
            }
            return nobilityCfg.arwandres;
        }

        /// <summary>
        /// 获取破境最大可刷新次数
        /// </summary>
        /// <returns></returns>
        public int GetCheckpointMaxResetCount()
        {
            // Same lookup as the war-wand limit but reads leveres; an unknown nobilityId gives 0.
            NobilityBean nobilityCfg = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            if (nobilityCfg == null)
            {
                return 0;
            }
            return nobilityCfg.leveres;
        }

        /// <summary>
        /// 通过Tid获取关卡刷新次数
        /// </summary>
        /// <param name="checkpointTID"></param>
        /// <returns></returns>
        public int GetCheckpointResetCount(int checkpointTID)
        {
            // A level with challengesCount 0 returns 0 at once. Otherwise the result is resetCount
            // of the journey bossList entry whose minutiaId matches, or 0 when none matches.
            if (TableManager.GetLevelsFFHData(checkpointTID).challengesCount == 0)
                return 0;
            for (int i = 0; i < this.journeyInfo.bossList.Count; i++)
            {
                JourneyStruct journeyStruct = this.journeyInfo.bossList[i];
                if (journeyStruct.minutiaId == checkpointTID)
                {
                    return journeyStruct.resetCount;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取当前章节剩余挑战次数
        /// </summary>
        /// <param name="checkpointTID"></param>
        /// <returns></returns>
        public int GetCheckpointRestChallengeCount(int checkpointTID)
        {
            LevelsFFHBean levelCfg = TableManager.GetLevelsFFHData(checkpointTID);
            // challengesCount 0 marks an unlimited level and returns int.MaxValue, so checks such
            // as count > 0 pass. Otherwise the residueCount of the matching bossList entry is
            // returned, and a level with no entry gets its full configured count, e.g. 3.
            if (levelCfg.challengesCount == 0)
                return int.MaxValue;
            for (int i = 0; i < this.journeyInfo.bossList.Count; i++)
            {
                JourneyStruct journeyStruct = this.journeyInfo.bossList[i];
                if (journeyStruct.minutiaId == checkpointTID)
                {
                    return journeyStruct.residueCount;
                }
            }
            return levelCfg.challengesCount;
        }

        /// <summary>
        /// 关卡奖励小红点的检测
        /// </summary>
        public void SetCheckPointRewardList_Red()
        {
            // The flag is cleared before the null check, so with no journeyInfo it stays false and
            // no message is sent. Otherwise it turns true when any ThroughReward key at or below
            // minutiaId - 1 is missing from journeyDrawIds; e.g. keys 1, 2, 3 with minutiaId 5 and
            // draws {1, 2} flag key 3. The result is then sent under NC.CheckPointReward_Red.
            checkpointRewardRed = false;
            List<int> checkPointTids = TableManager.GetTable<ThroughRewardBean>("ThroughReward").Keys.ToList();
            if (journeyInfo == null) return;
            for (int j = 0; j < checkPointTids.Count; j++)
            {
                if (checkPointTids[j] <= journeyInfo.minutiaId - 1 && !journeyDrawIds.Contains(checkPointTids[j]))
                {
                    this.checkpointRewardRed = true;
                    break;
                }
            }
            Mvc.Send(NC.CheckPointReward_Red, checkpointRewardRed);
        }

        /// <summary>
        /// 是否系统开启
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool isOpenSystem(int tid)
        {
            // A system counts as open only when an entry in DB.MainDB.MainIconList carries this
            // id, so an empty list means nothing is open.
            foreach (IconStruct item in DB.MainDB.MainIconList)
            {
                if (item.id == tid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 清除游戏场景中的数据
        /// </summary>
        public override void Clear()
        {
            // playerInfoStruct, gameSettingStruct, journeyInfo and mainTask get fresh empty
            // instances, so later reads find defaults instead of null. heroList is emptied in
            // place, so anyone holding the old reference sees it empty, while worldBossList is
            // swapped for a new list. noticeData, MainIconList, the notice lists, token and the
            // other login fields keep their values.
            this.playerInfoStruct = new PlayerInfoStruct();
            this.gameSettingStruct = new GameSettingStruct();
            this.heroList.Clear();
            this.journeyInfo = new GetJourneyInfoResponse();
            this.restWarWandBuyCount = 0;
            this.loginTime = 0;
            this.warNextUpdateTime = 0;
            this.mainTask = new MissionStruct();
            this.showHeroRankAchievement = false;
            // serversInfo and configStruct become null rather than empty, so code that reads
            // configStruct, such as GetRestTeleportCount, needs it assigned again after Clear.
            this.serversInfo = null;
            this.serverId = 0;
            this.userName = "";
            this.passWord = "";
            this.configStruct = null;
            this.worldBossList = new List<WorldBossStruct>();
        }
    }
}
