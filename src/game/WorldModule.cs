/*
 * Handles server pushes and replies for the main screen: world map changes, the world boss list,
 * main-page and pushed icons, popup notices and online-reward timing. Init binds each command id
 * to a handler. Each handler casts the payload to its response type, writes the result into the DB
 * stores, and usually sends an Mvc notification so views can refresh. TakeServer starts the
 * exchange by requesting the main-page icons. Online rewards share one loop timer, held in tick:
 * PushOnlineRewards starts it, and OnlineTime advances the elapsed time once a second until no
 * reward is left to reach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using DG.Tweening;
using DG.Tweening.Core;
using game;
using game.constant;
using game.proto;
using game.tab;
using game.protocol;
using Script.core.fairy;
using Script.core.u3d.tick;
using UnityEngine;
using UnityEngine.UI;

namespace game
{
public class WorldModule : Script.core.fairy.FairyBaseModule<object>
{
	private bool isBusy;
	private bool isOpenTipsView;
    private int tickid = -1;
    /// <summary>
    /// Handle returned by UnityTick.timer.DoLoop for the online-reward loop; OnlineTime passes it
    /// to ClearTimer to stop that loop.
    /// </summary>
    private int tick;
    private List<string> messageQueue = new List<string>();
    public WorldModule() 
    {
		isReconnectTaskServer=true;
    }

    public override void Init() 
    {
		// Every handler casts its object argument to one response type, so a command bound to the
		// wrong handler throws InvalidCastException.
		onCmd(CmdConst.S_WorldMapUpdate, WorldMapUpdate);
		onCmd(CmdConst.S_WorldBossList, WorldBossList);
		onCmd(CmdConst.S_ChallengeJourney, ChallengeJourney);

        onCmd(CmdConst.S_PushIcon, S_PushIcon);

        onCmd(CmdConst.S_PushOnlineRewards, PushOnlineRewards);

        Mvc.On(NC.FinishLocalFight, OpenCollocation);

        Mvc.On(NC.StrengthenGuide_Finish, StrengthenGuide_Finish);

        onCmd(CmdConst.S_MainPageIcon, S_MainPageIcon);
        onCmd(CmdConst.S_PopoutBroadCastList, S_PopoutBroadCastList);
        onCmd(CmdConst.S_PullOnlineRewardsTime, S_PullOnlineRewardsTime);
    }

    /// <summary>
    /// 发送与服务器握手指令
    /// </summary>
    public override void TakeServer()
    {
		// The reply is handled by S_MainPageIcon, which reports the "MainPageIcon" loading step as
		// finished.
		SocketRequests.MainPageIcon();

	}
    /// <summary>
    /// 服务器返回拉去在线奖励时间
    /// </summary>
    /// <param name="data"></param>
    void S_PullOnlineRewardsTime(object data)
    {
        var resData = (PullOnlineRewardsTimeResponse)data;
        // Both copies are overwritten so OnlineTime resumes counting from the server value;
        // netData must already be set by PushOnlineRewards, or this line throws.
        DB.MainDB.onLineRewardsInfo.netData.duration = resData.duration;
        DB.MainDB.onLineRewardsInfo.duration = resData.duration;

    }
    /// <summary>
    /// 在线奖励返回
    /// </summary>
    /// <param name="data"></param>
    void PushOnlineRewards(object data)
    {
        var resData = (PushOnlineRewardsResponse)data;
        GameLog.EltaviaInfo1("服务器返回:   "+ resData.duration);
        
        DB.MainDB.onLineRewardsInfo.netData = resData;
        // The reward config is rebuilt from the OnlineRe table on every push.
        DB.MainDB.onLineRewardsInfo.cfgData = TableManager.GetTable<OnlineReBean>("OnlineRe").Values.ToList();
        DB.MainDB.onLineRewardsInfo.duration = resData.duration;
        // maxTime is the largest configured reward time, stored ×1000 to match duration;
        // configured times 60, 300 and 600 give 600000.
        int maxTime = 0;
        for (int i = 0; i < DB.MainDB.onLineRewardsInfo.cfgData.Count; i++)
        {
            OnlineReBean onlineReBean = DB.MainDB.onLineRewardsInfo.cfgData[i];
            if (onlineReBean.time > maxTime)
            {
                maxTime = onlineReBean.time;
            }
        }

        DB.MainDB.onLineRewardsInfo.maxTime = maxTime * 1000;

        // A duration of -1 means no counting. The first OnlineTime call sets isHaveReward at once,
        // but it also adds 1000, so a server value of 59000 becomes 60000 before the first tick.
        if (resData.duration != -1)
        {
            //开始计时
            OnlineTime();
            // The loop fires every 1000 ms, so each call adds 1000 to duration, which therefore
            // counts milliseconds.
            tick = Script.core.u3d.tick.UnityTick.timer.DoLoop(1000, OnlineTime, tick);
        }
        //修改外面按钮
        Mvc.Send(NC.OnlineRewardInfo_Refresh, null);
    }

    /// <summary>
    /// 在线奖励，时间计时
    /// </summary>
    void OnlineTime()
    {
        // Either copy being -1 stops the loop, including when S_PullOnlineRewardsTime reports -1
        // later.
        if (DB.MainDB.onLineRewardsInfo.duration == -1 ||DB.MainDB.onLineRewardsInfo.netData.duration == -1)
        {
            UnityTick.timer.ClearTimer(tick);
            return;
        }
        DB.MainDB.onLineRewardsInfo.duration += 1000;
        var cfgData = DB.MainDB.onLineRewardsInfo.cfgData;
        var netData = DB.MainDB.onLineRewardsInfo.netData;

        var isHaveReward = false;
        for (int i = 0; i < cfgData.Count; i++)
        {
            // A reward is claimable when its id is not in drawIds and its threshold is reached; at
            // time 300 with duration 299000, the next tick gives 300000 >= 300000.
            if (!netData.drawIds.Contains(cfgData[i].id) && DB.MainDB.onLineRewardsInfo.duration >= cfgData[i].time*1000)
            {
                //说明有奖励可领取
                isHaveReward = true;
                break;
            }
        }

        DB.MainDB.onLineRewardsInfo.isHaveReward = isHaveReward;

        // The loop stops once the claimed count reaches the configured count; the ids themselves
        // are not compared.
        if (DB.MainDB.onLineRewardsInfo.netData.drawIds.Count >= DB.MainDB.onLineRewardsInfo.cfgData.Count)
        {
            UnityTick.timer.ClearTimer(tick);
            return;
        }

        /*******    停止计时器优化 开始  ********/
        if (DB.MainDB.onLineRewardsInfo.maxTime > 0)
        {
            // Past the largest threshold, further counting cannot change any threshold test, so
            // the loop stops and isHaveReward keeps its last value.
            if (DB.MainDB.onLineRewardsInfo.duration > DB.MainDB.onLineRewardsInfo.maxTime)
            {
                  UnityTick.timer.ClearTimer(tick);
            }
        }
        /*******   停止计时器优化  结束  ********/
    }

    void S_PopoutBroadCastList(object data)
    {
        // Index 6 of paramsStr picks the popup list: "1" to popupDayNoticeList, "2" to
        // popupNoticeList, anything else only to noticeList. Every entry needs at least seven
        // params, and the two popup lists are appended to without being cleared.
        var resData = (PopoutBroadCastListResponse)data;
        DB.MainDB.noticeList = resData.list;
        if (resData.list.Count>0)
        {
            for (int i = 0; i < resData.list.Count; i++)
            {
                if (resData.list[i].paramsStr[6] == "1")
                {
                    DB.MainDB.popupDayNoticeList.Add(resData.list[i]);
                }
                else if (resData.list[i].paramsStr[6] == "2")
                {
                    DB.MainDB.popupNoticeList.Add(resData.list[i]);
                }
            }   
        }
    }
    /// <summary>
    /// 服务器返回主界面底部按钮列表
    /// </summary>
    /// <param name="data"></param>
    void S_MainPageIcon(object data)
    {
        var resData = (MainPageIconResponse)data;
        DB.MainDB.MainIconList = resData.list;
        var isOpenEscort = false;
        var isOpenMonster = false;
        // Icon id 2 marks the escort activity open and id 4 the monster city attack.
        for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
        {
            if (DB.MainDB.MainIconList[i].id == 2)
            {
                isOpenEscort = true;
            }

            if (DB.MainDB.MainIconList[i].id == 4)
            {
                isOpenMonster = true;
            }
        }

        //护送
        DB.EscortDB.isOpenEscortActivity = isOpenEscort;
        // When an activity is not open, its close flag is reset so a later reopen starts unclosed.
        if (!DB.EscortDB.isOpenEscortActivity)
        {
            DB.EscortDB.isCloseEscort = false;
        }
        //妖兽攻城
        DB.MonsterAttackCityDB.isOpenMonster = isOpenMonster;
        if (!DB.MonsterAttackCityDB.isOpenMonster)
        {
            DB.MonsterAttackCityDB.isCloseMonster = false;
        }
        // Notifies loading, the function-guide check and icon refresh, in that order.
        Mvc.Send(NC.Loading_Init_Finish,"MainPageIcon");
        Mvc.Send(NC.FunctionGuide_FunCheck, null);
        Mvc.Send(NC.MainIcon_Change, null);


    }

    /// <summary>
    /// 服务器返回推送按钮列表结果
    /// </summary>
    /// <param name="data"></param>
    void S_PushIcon(object data)
    {
        var resData = (PushIconResponse)data;
        GameLog.EltaviaInfo1("推送id："+resData.id);
        GameLog.EltaviaInfo1("推送状态："+resData.status);
        // Status 0 removes the first icon with this id and clears the open and close flags for ids
        // 2 and 4.
        if (resData.status == 0)
        {
            //把已有的东西给去掉
            for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
            {
                if (DB.MainDB.MainIconList[i].id == resData.id)
                {
                    DB.MainDB.MainIconList.Remove(DB.MainDB.MainIconList[i]);
                    break;
                }
            }

            if (resData.id==2)
            {
               DB.EscortDB.isCloseEscort = false;
               DB.EscortDB.isOpenEscortActivity = false;
            }else if (resData.id ==4)
            {
                DB.MonsterAttackCityDB.isCloseMonster = false;
                DB.MonsterAttackCityDB.isOpenMonster = false;
            }
            
        }
        else
        {
            // Any nonzero status is an add or update. Status -1 for id 2 sets the close flag and
            // still falls through to the icon add below, while status -1 for id 4 skips it.
            if (resData.status == -1 && resData.id == 2)
            {
                DB.EscortDB.isCloseEscort = true;
            }

            // Id 103 sets isOpenMonthCardView for any nonzero status.
            if (resData.id == 103)
            {
                //检查月卡本来有没有
                DB.PayDB.isOpenMonthCardView = true;
            }

            if (resData.status == -1 && resData.id == 4)
            {
                DB.MonsterAttackCityDB.isCloseMonster = true;
            }
            else
            {
                //加入icon或者替换icon
                var iconStruct = new IconStruct();
                iconStruct.id = resData.id;
                iconStruct.icon = resData.icon;
                iconStruct.name = resData.name;
                iconStruct.type = resData.type;
                iconStruct.time = resData.endTime;
                var isHave = false;

                // These views open before the icon list is updated; ids 401–405 receive the new
                // IconStruct.
                if (resData.id == 101)
                {
                    Mvc.Open(NewFirstPayView.Name,null);
                }
                if (resData.id >= 401 && resData.id <= 405)
                {
                    Mvc.Open(LimitTimeGiftView.Name, iconStruct);
                }
                // An existing entry with the same id is replaced in place, otherwise the icon is
                // appended, so an id appears at most once if it did before.
                for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
                {
                    if (DB.MainDB.MainIconList[i].id == resData.id)
                    {
                        isHave = true;
                        DB.MainDB.MainIconList[i] = iconStruct;
                        break;
                    }
                }

                if (!isHave)
                {
                    DB.MainDB.MainIconList.Add(iconStruct);
                }
            }
        }

        // Unlike S_MainPageIcon, this sends true as the argument.
        Mvc.Send(NC.MainIcon_Change, true);
    }
    
    
    void OpenCollocationIfPossible()
    {
        // Acts only when the current map has a config entry whose type is 2.
        var mapConfig = TableManager.GetWorldMapData(DB.MainDB.playerInfoStruct.map);
        if (mapConfig != null && mapConfig.type == 2)
        {
            OpenCollocation("切换到了挂机地图");
        }
    }
    
    
    //服务器返回通关挑战赛
    void ChallengeJourney(object data)
    {
        OpenCollocationIfPossible();
        DB.MainDB.SetCheckPointRewardList_Red();
    }
    //服务器返回世界地图刷新
    void WorldMapUpdate(object data)
    {
        OpenCollocationIfPossible();
    }
    
    //新手指引打boss，打完之后调用
    void StrengthenGuide_Finish(object data)
    {
    }

    void OpenCollocation(object type)
    {
    }


	void OpenCollocationView()
	{
        isBusy = false;
        // Copies the boss list so the scan below works on a snapshot.
        var list = new List<WorldBossStruct>();  //存新的boss列表
       
        for (int i = 0; i < DB.MainDB.worldBossList.Count; i++)
        {
	        list.Add(DB.MainDB.worldBossList[i]);
        }
        //判断是否有boss能进
        var now = DateTime.Now;
        now = now.ToUniversalTime();
        // 621355968000000000 is the .NET tick count at the Unix epoch, and a tick is 100 ns, so
        // dividing by 10000 gives UTC milliseconds since 1970.
        var timestamp = (now.Ticks - 621355968000000000L) / 10000;
        var bossMapId = -1;   //boss的地图ID
        int mapId = -1; //上一次的地图ID
        if (list.Count == 0)
        {
            return;
        }

        // Scans from the end, so the last auto boss whose bossTime has passed wins.
        for (int i = list.Count-1; i >=0; i--)
        {
            if (list[i].isAuto == 1 && list[i].bossTime <= timestamp)
            {
                bossMapId = list[i].mapId;
                break;
            }
        }

        var view = (BattleArrayView)Context.viewHanlder.GetView(BattleArrayView.Name);
        var firstPayView = (FirstPayView)Context.viewHanlder.GetView(FirstPayView.Name);
        var sevenView = (SevenDaysPayView)Context.viewHanlder.GetView(SevenDaysPayView.Name);
        // Reads the auto-manage config named by the first trusteeship entry of the player's
        // nobility. try_type 1 always allows it; otherwise it is allowed only before
        // configStruct.time002.
        var item = TableManager.GetAutoManageData(TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId).trusteeship[0].num2);
        var isBossSuitLv = false;
        
        if (item.try_type == 1)
        {
            isBossSuitLv = true;
        }
        else
        {
            isBossSuitLv = ((timestamp) < DB.MainDB.configStruct.time002);
        }

        // With no ready boss, a configured return map different from the current map becomes the
        // target.
        if (bossMapId == -1 && DB.MainDB.configStruct.returnMap!=0)
        {
            if (DB.MainDB.playerInfoStruct.map!=DB.MainDB.configStruct.returnMap)
            {
                mapId = DB.MainDB.configStruct.returnMap;
            }
            
        }
        if (view != null)
        {
	        
            if (JourneyBattleView.IsReady() || ((bossMapId == -1 && mapId == -1)) ||
                (DB.MainDB.IsHanging() || DB.MainDB.configStruct.trusteeship==0 || view.isOpen||!isBossSuitLv))  //没有Boss 开启托管 和已经托管状态不可访问boss
            {
	            return;
            }
        }
		// Continues only when no journey battle is ready, a target map exists, the player is
		// hanging, trusteeship is enabled and the level check passed.
		if (JourneyBattleView.IsReady() || ((bossMapId == -1 && mapId == -1)) ||
			(!DB.MainDB.IsHanging() || DB.MainDB.configStruct.trusteeship==0 || !isBossSuitLv))  //没有Boss 开启托管 和已经托管状态不可访问boss
		{
			return;
		}


		// An open first-pay or seven-day view blocks the popup.
		if (firstPayView != null)
		{
			if (firstPayView.isOpen)
			{
				return;
			}
		}

        if (sevenView !=null)    //当7天活动打开的时候不弹出
        {
            if (sevenView.isOpen)
            {
                return;
            }
           
        }
        var arg = new TrusteeshipHelperBossView.Arg();

        // A ready boss map takes priority over the return map.
        if (bossMapId!=-1)
        {
	        arg.isBoss = true;
	        arg.mapId = bossMapId;
        }
        else
        {
	        arg.isBoss = false;
	        arg.mapId = mapId;
        }
		var view2 = (JourneyView)Context.viewHanlder.GetView(JourneyView.Name);
		if (view2==null)
		{
			return;
		}
		if (!view2.isOpen)
		{
			return;
		}
        // Any open view at level 2 also blocks the popup, as does a missing or closed JourneyView.
        if (Context.viewHanlder.HasViewByLv(2))
        {
        	return;
        }
        
        //关掉其他两个界面
        FightResultWinView.Close(WinPopupView.Name);
        FightResultFailView.Close(LosePopupView.Name);
        
        Mvc.Open(TrusteeshipHelperBossView.Name, arg);
        isOpenTipsView = true;
    }




    //获取服务器boss列表
    void WorldBossList(object data)
    {
        var resData = (WorldBossListResponse)data;
        // Replaces the stored list with the server's list, which OpenCollocationView later copies
        // and scans.
        DB.MainDB.worldBossList = resData.list;
    }
}
}
