/*
 * Holds the logged-in player's state as public fields that other code fills in. It derives unlock
 * checks, remaining counts, reset costs and red-dot flags from those fields together with config
 * rows looked up through TableManager and TableManagerExt. Several methods read player data
 * through DB.MainDB and other DB models rather than through this instance's own fields. The
 * red-dot methods compute a flag, store it where a matching field exists, and pass it to Mvc.Send
 * under an NC key. Checkpoint and map methods dereference journeyInfo and table rows without null
 * checks, so those must be loaded before they are called.
 */
using com.fentavan.mvc.model;
using com.fentavan.mvc;
using game.common;
using game.model;
using game.proto;
using game.tab;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
    public class MainDB : BaseModel
    {
        /// <summary>
        /// 玩家基本数据
        /// </summary>
        public PlayerInfoStruct playerInfoStruct;
        /// <summary>
        /// 玩家游戏设置数据
        /// </summary>
        public GameSettingStruct gameSettingStruct;
        /// <summary>
        /// 当前祈愿积分
        /// </summary>
        public int prayIntegral;
        /// <summary>
        /// 祈愿积分奖励数据
        /// </summary>
        public List<PrayIntegralStruct> prayIntegralStruct = new List<PrayIntegralStruct>();
        /// <summary>
        /// 祈愿一次
        /// </summary>
        public int prayOneCount;
        /// <summary>
        /// 祈愿十次
        /// </summary>
        public int prayTenCount;
        /// <summary>
        /// 已有技能id列表
        /// </summary>
        public List<int> techIdList = new List<int>();

        /// <summary>
        /// 系统揭示
        /// </summary>
        public Dictionary<int, string> systemHitDic = new Dictionary<int, string>();
        /// <summary>
        /// 是否天赋已解锁
        /// </summary>
        public bool haveTech;
        /// <summary>
        /// 公告
        /// </summary>
        public Script.game.httpProtocol.NoticeData noticeData;
        /// <summary>
        /// 玩家闯关信息
        /// </summary>
        public GetJourneyInfoResponse journeyInfo;
        ///<summary>
        /// 玩家小游戏开启信息
        ///</summary>
        public PushMiniGameEventResponse miniGameInfo;


        /// <summary>
        /// 弹窗公告
        /// </summary>
        public List<BroadCastStruct> noticeList = new List<BroadCastStruct>();
        /// <summary>
        /// 每日弹窗
        /// </summary>
        public List<BroadCastStruct> popupDayNoticeList = new List<BroadCastStruct>();
        /// <summary>
        /// 一次性公告
        /// </summary>
        public List<BroadCastStruct> popupNoticeList = new List<BroadCastStruct>();
        /// <summary>
        /// 是否未通过最后检查点
        /// </summary>
        public bool isNoPassLastCheckpoint;
        /// <summary>
        /// 主页面功能按钮
        /// </summary>
        public List<IconStruct> MainIconList = new List<IconStruct>();

        public int shopType = 1;
        /// <summary>
        /// 全局获取在线奖励数据
        /// </summary>
        public OnlineRewardModel  onLineRewardsInfo = new OnlineRewardModel();

        /// <summary>
        /// Compared against GetWarWandMaxResetCount and also used as the price-tier index in
        /// GetResetWarWandCountCostItem, so it starts at 0 for the first purchase.
        /// </summary>
        public int restWarWandBuyCount ; // 已有重置战神挑战次数

        public List<string> messageList = new List<string>();//跑马灯消息

        public long loginTime;//登陆时间

        public long warNextUpdateTime;//战神，下次更新时间戳
        public int onTouchTick;//长按心跳计时器
        public int maxWarWand;//最大战神挑战次数

        public long rankRefreshRestTime;//天梯竞技场刷新对手剩余时间

        public MissionStruct mainTask;
        public bool showHeroRankAchievement;//是否需要播放英雄排位成就解锁动画
        public bool showHeroRankRacePopup;//查看英雄排位赛开启跳转界面
        public bool isOpenHeroRankRacePopupView = false;//是否已经开启英雄排位赛视图弹窗
        public bool isOpenSevenDaysTargetView = false;//是否已经开启七日目标视图弹窗
        public List<Script.game.httpProtocol.Servers> serversInfo = new List<Script.game.httpProtocol.Servers>();
        public string token;//用于验证后面通信流程的主要Token数据
        public string loginId;//如果是测试服，则登录时会有一个loginid
        public int isAuto;
        public int autoType;
        public string[] ids;
        public int returnMap;

        public int serverId;
        public string userName;
        public string passWord;
        public int age;
        public bool checkpointRewardRed;//检查点奖励是否红点
        public ShowRewardOfflineResponse offlineRewardInfo;//玩家离线奖励信息
        public bool isOpenOfflineRewardView;//是否开启离线奖励弹窗

        /// <summary>
        /// 主页分享当前关卡Id 默认为最新一关
        /// </summary>
        public int minutiaId;
        /// <summary>
        /// SetCheckPointRewardList_Red tests this list with Contains, and it has no initializer, so
        /// it must be assigned before that method finds a reward tid in range.
        /// </summary>
        public List<int> journeyDrawIds;//已抽取的章节宝箱列表编号
        public List<int> journeyVipDrawIds;//已抽取的章节VIP宝箱列表编号
        /// <summary>
        /// Clear sets this to null. GetRestTeleportCount dereferences it directly, while
        /// SetNobilityRedPoint checks it for null first.
        /// </summary>
        public ConfigStruct configStruct;//全局配置属性
        public bool nobilityRedPoint;//贵族红点
        /// <summary>
        /// 世界boss列表数据
        /// </summary>
        public List<WorldBossStruct> worldBossList = new List<WorldBossStruct>();
        /// <summary>
        /// 贵族领奖Dic, int: 贵族等级TID, bool: 是否已经领取
        /// </summary>
        public Dictionary<int, bool> nobilityDrawDic = new Dictionary<int, bool>();
        public string bagResolveId = "";//英雄分解道具ID的字符串集合，以逗号隔开
        public List<XqHeroRoleBean> heroList = new List<XqHeroRoleBean>();
        /// <summary>
        /// This field has no initializer, and GetGoldJurisdictionHero returns null for every
        /// funcTid while it is still null.
        /// </summary>
        public List<GoldJurisdictionHeroStruct> goldJurisdictionHeros;
        public int isVip;//判断是否激活vip 0/1

        public int selectMapId = 101;
        public int occupyMapNum;


        #region 通用判定方法
        /// <summary>
        /// 玩家等级是否达到满级
        /// <para>玩家等级大于等于60:true</para>
        /// </summary>
        public bool IsMaxLv()
        {
            // Reads roleLv through DB.MainDB; a level of 60 or above gives true, so 59 gives false
            // and 60 gives true.
            if (DB.MainDB.playerInfoStruct.roleLv >= 60)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Linear search for the first entry whose functionId equals funcTid. It returns null both
        /// when the list is unset and when nothing matches, so callers must null-check the result.
        /// </summary>
        public GoldJurisdictionHeroStruct GetGoldJurisdictionHero(int funcTid)
        {
            if (goldJurisdictionHeros == null)
            {
                return null;
            }
            for (int i = 0; i < goldJurisdictionHeros.Count; i++)
            {
                GoldJurisdictionHeroStruct goldJurisdictionHeroStruct = goldJurisdictionHeros[i];
                if (goldJurisdictionHeroStruct.functionId == funcTid)
                {
                    return goldJurisdictionHeroStruct;
                }
            }
            return null;
        }

        /// <summary>
        /// 是否是挑战关卡boss条件满足
        /// </summary>
        /// <param name="checkpointTid"></param>
        /// <returns></returns>
        public string GetChallengeCheckpointError(int checkpointTid)
        {
            // Only checks that the checkpoint row and its chapter's WorldMap row exist, not the
            // player's progress. It returns null on success, or a message tagged 错误1 carrying the
            // missing checkpoint tid, or 错误2 carrying the missing chapter id.
            LevelsFFHBean levelBean = TableManager.GetLevelsFFHData(checkpointTid);
            if (levelBean == null)
            {
                return $"错误1: {checkpointTid}";
            }
            WorldMapBean mapBean = TableManager.GetWorldMapData(levelBean.chapterId);
            if (mapBean == null)
            {
                return $"错误2: {levelBean.chapterId}";
            }

            return null;
        }
        /// <summary>
        /// 根据MapID判断是否可以挑战该boss
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public bool CanChallengeBoss(int mapId)
        {
            // The first boss entry with this mapId decides once the map is open. It returns true
            // only when bossTime is already in the past; for example, bossTime 1000 with a current
            // timestamp of 1005 gives -5 < 0. An equal timestamp, a closed map or no matching boss
            // all give false.
            for (int i = 0; i < worldBossList.Count; i++)
            {
                WorldBossStruct boss = worldBossList[i];
                if (boss.mapId == mapId && IsOpenMap(mapId))
                {
                    return boss.bossTime - TimeUtils.GetCurrentTimestamp() < 0;
                }
            }
            return false;
        }

        /// <summary>
        /// 还剩下的传送次数
        /// </summary>
        public int GetRestTeleportCount()
        {
            // The allowance is num1 of the first maptrans entry in the player's nobility row,
            // minus the jumps already used in configStruct.mapJumpTimes. For example, num1 5 with
            // 2 jumps used gives 3. A missing row or an empty maptrans gives 0. The result is not
            // clamped, so it goes negative whenever mapJumpTimes exceeds num1.
            NobilityBean nobilityBean = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            if (nobilityBean == null || nobilityBean.maptrans == null || nobilityBean.maptrans.Count == 0)
            {
                return 0;
            }
            return nobilityBean.maptrans[0].num1 - DB.MainDB.configStruct.mapJumpTimes;
        }

        /// <summary>
        /// 是否是挂机地图
        /// </summary>
        public bool IsHanging()
        {
            // Map type 2 counts as a hanging map; a current map id missing from the WorldMap table
            // yields false.
            WorldMapBean worldMapBean = TableManager.GetWorldMapData(DB.MainDB.playerInfoStruct.map);
            if (worldMapBean == null)
            {
                return false;
            }
            return worldMapBean.type == 2;
        }

        /// <summary>
        /// 能否挑战该地图
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public string GetGoMapError(int mapId)
        {
            // `&&` binds tighter than `||`, so there are two blocking cases. The first is openType
            // 1 while the journey's minutiaId has not yet passed openValue; for example, openValue
            // 1010 blocks minutiaId 1010 and allows 1011. The second is openType 2 while the hang
            // team's fight power is below openValue. In either case the row's openTip is returned,
            // otherwise null. Other openType values never block. The mapId must exist in the
            // table.
            WorldMapBean mapData = TableManager.GetWorldMapData(mapId);
            if (mapData.openType == 1 && DB.MainDB.journeyInfo.minutiaId <= mapData.openValue ||
                mapData.openType == 2 && DB.BattleArrayDB.GetHangHeroFightPower() < mapData.openValue)
            {
                return mapData.openTip;
            }
            
            return null;
        }
        /// <summary>
        /// 此地图是否开启
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public bool IsOpenMap(int mapId)
        {
            // Applies the same two conditions as GetGoMapError but returns a bool instead of the
            // tip, so any change to the unlock rules has to be made in both places.
            WorldMapBean mapData = TableManager.GetWorldMapData(mapId);
            if (mapData.openType == 1 && DB.MainDB.journeyInfo.minutiaId <= mapData.openValue ||
                mapData.openType == 2 && DB.BattleArrayDB.GetHangHeroFightPower() < mapData.openValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否开启占领系统
        /// </summary>
        /// <returns></returns>
        public bool IsOpenOccupy()
        {
            // The system counts as open when the main icon list contains id 107; isOpenSystem(107)
            // gives the same answer by reading through DB.MainDB.
            if (MainIconList.Exists(x => x.id == 107))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 占领此地图是否已经开启
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public bool IsOpenMapOccupy(int mapId)
        {
            if (!IsOpenOccupy())
            {
                return false;
            }
            // Progress gate: the map needs a minutiaId of at least mapId * 10, so map 101 needs
            // 1010 and 1009 fails. A minutiaId below 1001 skips the gate and returns true whenever
            // occupation is open.
            if (journeyInfo.minutiaId >= 1001 && journeyInfo.minutiaId < mapId * 10)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否进入贵族视图
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool IsGetInNobility(int tid)
        {
            // True for any tid that has an entry, whether or not it has been claimed;
            // IsDrawNobility additionally requires the stored value to be true.
            if (nobilityDrawDic.ContainsKey(tid))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置贵族红点
        /// </summary>
        public void SetNobilityRedPoint()
        {
            // Red when any entry in nobilityDrawDic is still false. Failing that, it is red once
            // the current timestamp reaches configStruct.getRewardTime02; with a null configStruct
            // only the dictionary decides. The result is stored in nobilityRedPoint and then sent.
            bool isRedPoint = false;

            long timeNum = TimeUtils.GetCurrentTimestamp();

             
            var keys = nobilityDrawDic.Keys.ToList();
            for (int i = 0; i < keys.Count; i++)
            {
                if (!nobilityDrawDic[keys[i]])
                {
                    isRedPoint = true;
                    break;
                }
            }
            if (!isRedPoint)
            {
                if (DB.MainDB.configStruct != null && timeNum >= DB.MainDB.configStruct.getRewardTime02)
                {
                    isRedPoint = true;
                }
            }

            nobilityRedPoint = isRedPoint;

            Mvc.Send(NC.Nobility_Red_Change, isRedPoint);
        }
        /// <summary>
        /// 添加贵族领奖数据
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="isDraw"></param>
        public void AddNovilityDraw(int tid, bool isDraw)
        {
            // Dictionary.Add throws ArgumentException when tid is already present; SetDrawNobility
            // overwrites instead.
            nobilityDrawDic.Add(tid, isDraw);
        }
        /// <summary>
        /// 是否领取过贵族礼包
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool IsDrawNobility(int tid)
        {
            if (nobilityDrawDic.ContainsKey(tid) && nobilityDrawDic[tid])
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置是否领取
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="isDraw"></param>
        public void SetDrawNobility(int tid, bool isDraw)
        {
            // Indexer assignment inserts or overwrites, so this works whether or not the tid was
            // added before.
            nobilityDrawDic[tid] = isDraw;
        }
        #endregion

        #region 战神

        public int GetMaxWarWand()
        {
            return maxWarWand;
        }
         




        #endregion 

        /// <summary>
        /// 获取我当前的排名奖励id
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        public JjcrankBean GetRankAward(int rank)
        {
            // Returns the first enumerated row whose inclusive range rank1..rank2 contains rank.
            // For example, ranges 1-1 and 2-10 give the second row for rank 5. A rank that no row
            // covers gives null.
            JjcrankBean[] table = TableManagerExt.GetJjcrankTable().Values.ToArray();
            foreach (var item in table)
            {
                if (rank >= item.rank1 && rank <= item.rank2)
                {
                    return item;
                }
            }
            return null;
        }


        /// <summary>
        /// 获取段位数据
        /// </summary>
        /// <param name="integration"></param>
        /// <returns></returns>
        public JjclevelBean GetStageData(int integration)
        {
            var table = TableManager.GetTable<JjclevelBean>("Jjclevel");
            var values = table.Values.ToList();
            // Walks the rows adding each integral to a running total and returns the row before
            // the first one whose total reaches the given integration; an index of -1 is clamped
            // to 0. With integrals 0, 100 and 200 (totals 0, 100, 300), inputs of 50 and 100 give
            // row 0, 150 gives row 1, and anything above 300 gives null.
            int starIntegral = 0;
            for (int i = 0; i < values.Count; i++)
            {
                JjclevelBean item = values[i];
                starIntegral += item.integral;
                if (integration - starIntegral <= 0)
                {
                    return values[i - 1 < 0 ? 0 : i - 1];
                }
            }
            return null;
        }

        #region 战神重置次数商品配置相关
        /// <summary>
        /// 战神次数重置次数上限
        /// </summary>
        public int GetWarWandMaxResetCount()
        {
            // The reset cap equals the number of price tiers in warWand_price of ASundry row 1; a
            // missing row or list gives 0.
            var data = TableManager.GetASundryData(1);
            if (data != null)
            {
                if (data.warWand_price != null)
                {
                    return data.warWand_price.Count;
                }
            }
            return 0;
        }

        public ASundryWarWand_priceBean GetResetWarWandCountCostItem()
        {
            // Returns null once the purchases already made reach the cap, so a cap of 0 means no
            // reset is ever offered.
            if (restWarWandBuyCount >= DB.MainDB.GetWarWandMaxResetCount())
            {
                return null;
            }
            List<ASundryWarWand_priceBean> list = TableManagerExt.GetASundryBean().warWand_price;
            // The tier is chosen by purchases already made and clamped to the last tier. The
            // returned bean is new, with id fixed at 2 and the tier's count, so the table row
            // itself is not changed here.
            ASundryWarWand_priceBean itemBean = list[Mathf.Min(restWarWandBuyCount, list.Count - 1)];
            itemBean = new ASundryWarWand_priceBean() { id = 2, count = itemBean.count };
            return itemBean;
        }

        #region 关卡

        /// <summary>
        /// 关卡挑战次数最大重置次数
        /// </summary>
        public int GetCheckpointMaxResetCount()
        {
            // The checkpoint reset cap comes from leveres in the player's nobility row; if there
            // is no row, the cap is 0.
            NobilityBean nobilityBean = TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId);
            if (nobilityBean == null)
            {
                return 0;
            }
            return nobilityBean.leveres;
        }
        /// <summary>
        /// 关卡重置次数
        /// </summary>
        /// <param name="checkpointTID"></param>
        /// <returns></returns>
        public int GetCheckpointResetCount(int checkpointTID)
        {
            // The tid must exist in LevelsFFH, because the row is dereferenced without a null
            // check.
            LevelsFFHBean levelsFFHBean = TableManager.GetLevelsFFHData(checkpointTID);
            if (levelsFFHBean.challengesCount == 0) // 0为不限次数
            {
                return 0;
            }
            // Resets used come from the first bossList entry with this checkpoint tid; with no
            // entry the count is 0.
            for (int i = 0; i < journeyInfo.bossList.Count; i++)
            {
                JourneyStruct journeyStruct = journeyInfo.bossList[i];
                if (journeyStruct.minutiaId == checkpointTID)
                {
                    return journeyStruct.resetCount;
                }
            }
            return 0;
        }



        /// <summary>
        /// 挑战某关卡剩余次数
        /// </summary>
        /// <param name="checkpointTID"></param>
        /// <returns></returns>
        public int GetCheckpointRestChallengeCount(int checkpointTID)
        {
            // Unlimited checkpoints report int.MaxValue, so any comparison against a required
            // count succeeds. The tid must exist in LevelsFFH.
            LevelsFFHBean levelsFFHBean = TableManager.GetLevelsFFHData(checkpointTID);
            if (levelsFFHBean.challengesCount == 0) // 0为不限次数
            {
                return int.MaxValue;
            }
            for (int i = 0; i < journeyInfo.bossList.Count; i++)
            {
                JourneyStruct journeyStruct = journeyInfo.bossList[i];
                if (journeyStruct.minutiaId == checkpointTID)
                {
                    return journeyStruct.residueCount;
                }
            }
            // With no bossList entry, the table's full allowance is returned; for example,
            // challengesCount 3 gives 3.
            return levelsFFHBean.challengesCount;
        }


        /// <summary>
        /// 设置检查点奖励已经领取列表红点
        /// </summary>
        public void SetCheckPointRewardList_Red()
        {
            // The flag is reset before the null check, so with no journeyInfo the field ends false
            // and nothing is sent.
            checkpointRewardRed = false;
            List<int> tids = TableManager.GetTable<ThroughRewardBean>("ThroughReward").Keys.ToList();
            if (journeyInfo == null)
            {
                return;
            }
            // For example, minutiaId 1005 makes ThroughReward tids up to 1004 eligible, and the
            // first eligible tid missing from journeyDrawIds turns the flag on.
            for (int i = 0; i < tids.Count; i++)
            {
                // 在领取范围 且 没有领取
                if (tids[i] <= journeyInfo.minutiaId - 1 && !journeyDrawIds.Contains(tids[i]))
                {
                    checkpointRewardRed = true;
                    break;
                }
            }
            // checkpointRewardRed 检查点奖励  指示是否还存在可以领取的奖励
            Mvc.Send(NC.CheckPointReward_Red, checkpointRewardRed);
        }
        /// <summary>
        /// 获得某检查点下次重置需要的消耗
        /// </summary>
        /// <param name="checkpointTID"></param>
        /// <returns></returns>
        public ASundryBoss_priceBean GetResetCheckpointCountCostItem(int checkpointTID)
        {
            int resetCount = GetCheckpointResetCount(checkpointTID);
            // Once resets used reach the nobility cap the result is null, so a player with no
            // nobility row (cap 0) is never offered a reset.
            if (resetCount >= GetCheckpointMaxResetCount())
            {
                return null;
            }
            List<ASundryBoss_priceBean> list = TableManagerExt.GetASundryBean().boss_price;
            // The tier is chosen by resets used and clamped to the last tier. The code then
            // prefers item 2 if the bag holds at least count of it, else item 1 if that suffices,
            // returning a new bean in either case. Otherwise the table tier itself is returned
            // unchanged. For example, count 50 with 30 of item 2 and 80 of item 1 yields id 1.
            ASundryBoss_priceBean itemBean = list[Mathf.Min(resetCount, list.Count - 1)];
            //根据数量自动切换钻石转金币
            if (DB.BagDB.GetAmountByTID(2) >= itemBean.count)
            {
                itemBean = new ASundryBoss_priceBean() { id = 2, count = itemBean.count };
            }
            else if (DB.BagDB.GetAmountByTID(1) >= itemBean.count)
            {
                itemBean = new ASundryBoss_priceBean() { id = 1, count = itemBean.count };
            }

            return itemBean;
        }
        #endregion 关卡

        #endregion 战神

        #region 祈愿
        /// <summary>
        /// 设置祈愿红点通知
        /// </summary>
        public void SetPrayRedPoint()
        {
            bool isRedPoint = false;
            // Red when some reward has status 0 and a threshold at or below prayIntegral (for
            // example, threshold 100 with 120 points); otherwise DB.HeroDB.HaveManualReward
            // decides. Unlike the nobility and checkpoint flags, the result is only sent and never
            // stored in a field.
            for (int i = 0; i < prayIntegralStruct.Count; i++)
            {
                if (prayIntegralStruct[i].status == 0 && prayIntegralStruct[i].integral <= prayIntegral)
                {
                    isRedPoint = true;
                    break;
                }
            }
            if (!isRedPoint)
            {
                isRedPoint = DB.HeroDB.HaveManualReward();
            }
            Mvc.Send(NC.Pray_RedPoint, isRedPoint);
        }
        #endregion
        /// <summary>
        /// 功能系统是否开启
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public bool isOpenSystem(int tid)
        {
            // Reads the icon list through DB.MainDB; a system counts as open when any icon id
            // equals tid.
            foreach (IconStruct icon in DB.MainDB.MainIconList)
            {
                if (icon.id == tid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets player, journey, pray, nobility and login data. serversInfo and configStruct
        /// become null, so GetRestTeleportCount needs configStruct reassigned first. heroList is
        /// emptied in place, so other references to it see the empty list. Fields not listed here,
        /// such as MainIconList, token, noticeData and journeyDrawIds, keep their values.
        /// </summary>
        public override void Clear()
        {
            playerInfoStruct = new PlayerInfoStruct();
            gameSettingStruct = new GameSettingStruct();
            prayIntegralStruct = new List<PrayIntegralStruct>();
            prayOneCount = 0;
            prayTenCount = 0;
            heroList.Clear();
            techIdList = new List<int>();
            haveTech = false;
            journeyInfo = new GetJourneyInfoResponse();
            restWarWandBuyCount = 0;
            loginTime = 0;
            warNextUpdateTime = 0;
            mainTask = new MissionStruct();
            showHeroRankAchievement = false;
            serversInfo = null;
            serverId = 0;
            userName = "";
            passWord = "";
            configStruct = null;
            worldBossList = new List<WorldBossStruct>();
            nobilityDrawDic = new Dictionary<int, bool>();
        }
    }
}
