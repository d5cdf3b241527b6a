/*
 * Drives the arena screen: it fetches the player's arena info, opponent list and battle records
 * from the server, renders them, and runs the challenge flow. Server replies arrive through
 * handlers registered in OnOpen, so most fields are filled asynchronously and read by later
 * handlers. A challenge runs as a chain: ChallengeOnclick stores the opponent in battleInfo and
 * asks for its defence, OpenBattaleArrayView opens the formation screen, StartFight requests the
 * fight, StartFightView plays it, and ShowMsg re-requests my info so RefreshMyInfo can animate the
 * score change. A once-per-second timer updates the settlement countdown and sets isSettlement,
 * which blocks refresh, buying and challenging in the last 30 minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Arena;
using Script.core.u3d.tick;
using Script.game.constant;
using Script.game.module.arena;
using UnityEngine;
using Math = System.Math;
using JetBrains.Annotations;
namespace game
{ 
    public class ArenaView : FairyBaseView<UI_ArenaView,object,object>
    {
        public static readonly string Name = typeof(ArenaView).FullName;
 
        /// <summary>
        /// Static, so it is shared by every instance of this view; set to the chosen opponent's war
        /// power when its defence arrives.
        /// </summary>
        private static int fighterPower = 0;

        /// <summary>
        /// Stage rows in table order; GetStageData and GetMaxStageData assume they are sorted by
        /// ascending integral.
        /// </summary>
        private List<JjclevelBean> stageDataList;
        private List<JjcrankBean> rankDataList;
        
        /// <summary>
        /// Latest arena info from the server; replaced wholesale in RefreshMyInfo and patched field
        /// by field after a successful purchase of challenge times.
        /// </summary>
        private MyArenaInfoStruct _myArenaInfoStruct;

        private int tick = -1;
        private int rankTick = -1;
        
        /// <summary>
        /// Score just received from the server; -1 (unranked) is stored as 0.
        /// </summary>
        private int newIntegration;
        private JjclevelBean newStage;

        /// <summary>
        /// Score remembered in the main DB from the previous refresh, compared with newIntegration
        /// to pick the promotion, demotion or same-stage animation.
        /// </summary>
        private int dBIntegration;
        private JjclevelBean DBStage;

        private JjcsundryBean arenaSundryCfg;

        /// <summary>
        /// Settlement moment in Unix milliseconds, compared with the clock in SetTime; 0 or less
        /// hides the countdown.
        /// </summary>
        private long rankTime;
        
        private string newUrl = "";
        private string lastUrl = "";

        private int myFightPower = 0;
        
        private List<ArenaListStruct> battleList;
        
        /// <summary>
        /// Challenges left, recomputed in SetChallengeTime; ChallengeOnclick refuses when it is 0
        /// or less.
        /// </summary>
        private int myLastChallengeTime = 0;
        /// <summary>
        /// Free refreshes left; once 0 or less, refreshing needs the item cost from the sundry
        /// config.
        /// </summary>
        private int myLastRefreshBattleTime = 0;
        /// <summary>
        /// Opponent picked in ChallengeOnclick and read by the defence, fight and result handlers
        /// that follow, so it must be set before GetDefendPositionInfo is sent.
        /// </summary>
        private ArenaListStruct battleInfo;

        /// <summary>
        /// Coins reported by the last winning CheckArenaResult reply; shown by ShowMsg for both
        /// outcomes.
        /// </summary>
        private int arenaCoin = 0;
        
        /// <summary>
        /// True while the countdown is within 30 minutes of settlement; set only by SetTime.
        /// </summary>
        private bool isSettlement = false;
        private int fightResult;

        public ArenaView()
        {
            resPath = "ui/Arena";
            lv = MvcConst.View_Lv_1;
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        public override void Init()
        {
            // Binding must run before CreateInstance so the package's components are created with
            // their generated types.
            ArenaBinder.BindAll();
            InitContainer(UI_ArenaView.CreateInstance());
            container.m_arenaIcon.url = UICommonUtils.GetProperty32X32Url(11);
            // Keeps the item counter in sync whenever the item DB changes while the view exists.
            OnMvc(NC.ItemDB_Refresh, ItemDB_Refresh);
            // Tables are loaded here, before any server reply can arrive and call GetStageData.
            InitData();
            InitBtns();
        }

        private void ItemDB_Refresh(object data)
        {
            container.m_arenaNumText.text = DB.ItemDB.GetCountByTid(11).ToString();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            stageDataList = TableManager.GetTable<JjclevelBean>("Jjclevel").Values.ToList();
            rankDataList = TableManager.GetTable<JjcrankBean>("Jjcrank").Values.ToList();
            arenaSundryCfg = TableManager.GetJjcsundryData(1);
        }

        /// <summary>
        /// 界面打开
        /// </summary>
        public  override void OnOpen(object param) 
        {
            // Refreshed again on every open because the count may have changed while the view was
            // closed.
            container.m_arenaNumText.text = DB.ItemDB.GetCountByTid(11).ToString();
            // The three requests are sent before the handlers below are registered; the replies
            // come back asynchronously.
            SocketRequests.MyArenaInfo();
            SocketRequests.ArenaList(0,0);
            SocketRequests.BattleRecordList();
            onCmd(CmdConst.S_MyArenaInfo, RefreshMyInfo);
            onCmd(CmdConst.S_ArenaList, RefreshArenaView);
            onCmd(CmdConst.S_BuyArenaBattleTimes, RefreshChallengeText);
            onCmd(CmdConst.S_UpdatePosition, SetFightPower);
            onCmd(CmdConst.S_CheckArenaResult, RefreshBattleInfo);
            onCmd(CmdConst.S_BattleRecordList, InitRecordRedPoint);
            onCmd(CmdConst.S_GetDefendPositionInfo, OpenBattaleArrayView);
            onCmd(CmdConst.S_FightResult, StartFightView);
            OnMvc(NC.Arean_RedPoint, InitArenaShopRedPoint);
            InitArenaShopRedPoint();
            FuncPlayerName(null);
            onCmd(CmdConst.S_FuncPlayerName, FuncPlayerName);
            // Lets other modules fetch a challenge button by list index through the message
            // manager; removed again in OnClose.
            MessageManager.AddListenFunc(
                "ArenaViewChallengeBtn", GetArenaViewChallengeBtn);
        }
        
        // 获取挑战按钮
        private object GetArenaViewChallengeBtn(object arg)
        {
            // A text that fails to parse gives -1, which the range check turns into a null result.
            var index = arg.ToString().ToInt(-1);
            if (index >= 0 && index < container.m_battleList.numChildren)
            {
                return container.m_battleList.GetChildAt(index).Cast<UI_ArenaItem>().m_challengeBtn;
            }
            
            return null;
        }

        private void FuncPlayerName(object data)
        {
            // No hero info for slot 1 hides the privileged player widget; otherwise it is filled
            // with that hero and name.
            var info = DB.MainDB.GetGoldJurisdictionHero(1);
            if (info == null)
            {
                container.m_privilegedPlayer.visible = false;
                return;
            }
            UICommonUtils.SetPrivilegedPlayer(container.m_privilegedPlayer, info.heroId, info.playerName);
        }

        /// <summary>
        /// 刷新战斗信息
        /// </summary>
        private void RefreshBattleInfo(object data)
        {
            CheckArenaResultResponse checkArenaResultResponse = (CheckArenaResultResponse) data;
            // Only a win updates arenaCoin, so a loss leaves the previous value for ShowMsg to
            // display.
            if (checkArenaResultResponse.msg == FightConst.Win)
            {
                arenaCoin = checkArenaResultResponse.arenaCoin;
                GameLog.WenDebug("战斗结果出现");
            }
            // Asking for records again lets InitRecordRedPoint re-evaluate the record red point
            // after the fight.
            SocketRequests.BattleRecordList();
        }

        private void RefreshChallengeText(object data)
        {
            BuyArenaBattleTimesResponse response = (BuyArenaBattleTimesResponse) data;
            // A reply code of 1 counts as success; any other code leaves the stored counts
            // untouched.
            if (response.msg == 1)
            {
                _myArenaInfoStruct.buyCount = response.buyCount;
                _myArenaInfoStruct.battleCountToday = response.battleCountToday;
                _myArenaInfoStruct.battleCountBuy = response.battleCountBuy;
                SetChallengeTime(response.battleCountToday,response.battleCountBuy);
            }
        }

        private void InitArenaShopRedPoint(object data = null)
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so the shop dot shows until that
            // per-player key is set to non-zero.
            container.m_shopRedPoint.visible = PlayerPrefs.GetInt("ArenaPoint"+DB.MainDB.playerInfoStruct.id)==0;
        }

        private void InitRecordRedPoint(object data)
        {
            GameLog.WenDebug("战报数据");
            BattleRecordListResponse battleRecordListResponse = (BattleRecordListResponse) data;
            // An empty list returns early, leaving the red point as it was.
            if (battleRecordListResponse.list.Count == 0)
            {
                return;
            }
            List<bool> isTipsList = new List<bool>();
            for (int i = 0; i < battleRecordListResponse.list.Count; i++)
            {
                RecordListStruct recordList = battleRecordListResponse.list[i];
                // The same comparison is made 20 times per record, so each record adds 20
                // identical entries to isTipsList.
                for (int j = 0; j < 20; j++)
                {
                    // Key is player id + "ArenaRecordPoint" + record position; a stored id equal
                    // to the current one means that slot was already seen.
                    if (PlayerPrefs.GetString(DB.MainDB.playerInfoStruct.id+"ArenaRecordPoint" + i)== recordList.id)
                    {
                        isTipsList.Add(true);
                    }
                    else
                    {
                        isTipsList.Add(false);
                    }
                }
                // Storing the current id means the next call treats this record as seen.
                PlayerPrefs.SetString(DB.MainDB.playerInfoStruct.id + "ArenaRecordPoint" + i, recordList.id);
            }
            // The dot stays hidden only if every entry matched; the first mismatch shows it and
            // stops the scan.
            for (int j = 0; j < isTipsList.Count; j++)
            {
                if (isTipsList[j])
                {
                    container.m_recordRedPoint.visible = false;
                }
                else
                {
                    container.m_recordRedPoint.visible = true;
                    break;
                }
            }
        }

        /// <summary>
        /// 按钮初始化相关操作
        /// </summary>
        private void InitBtns()
        {
            //布阵
            OnClick(container.m_battleArrayBtn.onClick, OpenBattleArrayView);
            //增加挑战次数
            OnClick(container.m_addNumBtn.onClick, AddChallengeTime);
            //战报记录按钮
            OnClick(container.m_recordBtn.onClick, OpenBattleRecordView);
            //领取奖励按钮
            OnClick(container.m_awardBtn.onClick, OpenAwardView);
            //竞技币商店
            OnClick(container.m_arenaShopBtn.onClick, OpenArenaShopView);
            //刷新挑战对手
            OnClick(container.m_refreshBattleBtn.onClick, RefreshBattle);
            //关闭界面
            OnClick(container.m_closeBtn.onClick, CloseView);
        }

        private void CloseView(EventContext context)
        {

            // Closes first, then opens whichever view ReturnView gives for this one and asks the
            // function guide to re-check.
            Close();
            Mvc.Open(ViewControlUtils.ReturnView(Name), null);
            Mvc.Send(NC.FunctionGuide_CheckView,null);

        }

        private void RefreshBattle(EventContext context)
        {
            DotManager.PlayerDot(DotConst.arena_refreshBtn);
            // Refreshing is blocked in the last 30 minutes before settlement.
            if (isSettlement)
            {
                Mvc.Open(MessagePopupView.Name, "正在结算中,禁止刷新。");
                return;
            }
            // Only the first cost entry of the refresh cost list is checked.
            var cost = arenaSundryCfg.rushs_cost[0];
            XQItemBean XQItemBeanCfg = TableManager.GetXQItemData(cost.itemId);
            long numHave = DB.ItemDB.GetCountByTid(XQItemBeanCfg.id);
            int numNeed = cost.itemNum;
            // Free refreshes skip the item check; with none left, the player must hold at least
            // itemNum of the item, e.g. 0 free and 5 needed with 3 held shows the shortage popup.
            if (myLastRefreshBattleTime <= 0 && numHave < numNeed)
            {
                Mvc.Open(MessagePopupView.Name, XQItemBeanCfg.name+ "不足。");
                return;
            }
            // Passes 1 as the first argument, where the plain fetches on open and after a win pass
            // 0; the reply is handled by RefreshArenaView.
            SocketRequests.ArenaList(1, 0);
        }

        private void OpenArenaShopView(EventContext context)
        {
            DotManager.PlayerDot(DotConst.arena_SportsshopBtn);
            Mvc.Open(ShopView.Name,3);
        }

        private void OpenAwardView(EventContext context)
        {
            DotManager.PlayerDot(DotConst.arena_rewardsBtn);
            Mvc.Open(ArenaAwardView.Name,new ArenaAwardView.Arg()
            {
                myInfo = _myArenaInfoStruct,
                myStage = GetStageData(_myArenaInfoStruct.point)
            });
        }

        private void OpenBattleRecordView(EventContext context)
        {
            DotManager.PlayerDot(DotConst.arena_recordBtn);
            Mvc.Open(ArenaRecordView.Name, null);
        }

        private void AddChallengeTime(EventContext context)
        {
            DotManager.PlayerDot(DotConst.challenge_buyBtn);
            if (isSettlement)
            {
                Mvc.Open(MessagePopupView.Name, "正在结算中,禁止刷新。");
                return;
            }
            // Purchases left = daily buy limit minus purchases already made, passed to the
            // purchase popup.
            int remainTimes = arenaSundryCfg.Challenge_oppo_buy - _myArenaInfoStruct.buyCount;
            Mvc.Open(ArenaChallengeAddTimeView.Name,remainTimes);
        }
        
        private void OpenBattleArrayView(EventContext context)
        {
            DotManager.PlayerDot(DotConst.arena_defense_formationBtn);
            FormationView.Open(BattleArrayView.Name,new FormationArg()
            {
                enemyArray = new EnemyData[0],
                goFightEvent = null,
                type = BattleArrayType.DefendGuard,
                mode = 0,
                battleBtnText = "保存",
                title="防守阵容"
            });
        }

        private void SetFightPower(object data)
        {
            // Redisplays the power of formation 3 whenever the server reports a position update.
            FormationInfo formationInfo = FormationManager.instance.GetFormationInfo(3);
            container.m_fightPowerText.text = formationInfo.GetFightPower().ToString();
        }

        private void RefreshArenaView(object data)
        {
            ArenaListResponse arenaListResponse = (ArenaListResponse) data;
            battleList = arenaListResponse.list;
            // The reply carries the refresh count, so the refresh label is updated together with
            // the list.
            _myArenaInfoStruct.refreshTime = arenaListResponse.refreshTime;
            GameLog.WenDebug("刷新次数："+arenaListResponse.refreshTime);
            SetRefreshTime(_myArenaInfoStruct.refreshTime);
            InitArenaList();
        }

        /// <summary>
        /// 战斗信息列表初始化
        /// </summary>
        private void InitArenaList()
        {
            // Setting numItems makes the list call BattleRender for each visible row.
            container.m_battleList.itemRenderer = BattleRender;
            container.m_battleList.numItems = battleList.Count;
        }

        private void BattleRender(int index, GObject item)
        {
            ArenaListStruct arenaListStruct = battleList[index];
            UI_ArenaItem ui_arenaItem = item.Cast<UI_ArenaItem>();
            UICommonUtils.SetNewHeroHeadImg(ui_arenaItem.m_playerIcon,Convert.ToInt32(arenaListStruct.avatar));
            ui_arenaItem.m_playerName.text = arenaListStruct.name;
            ui_arenaItem.m_sortText.SetVar("value", arenaListStruct.point.ToString()).FlushVars();
            ui_arenaItem.m_fightPowerText.text = arenaListStruct.warPower.ToString();
            //挑战按钮
            ui_arenaItem.m_challengeBtn.data = arenaListStruct;
            // Rows are re-rendered on each list update, so this registration runs again for
            // recycled buttons.
            OnClick(ui_arenaItem.m_challengeBtn.onClick, ChallengeOnclick);
        }

        private void ChallengeOnclick(EventContext context)
        {
            DotManager.PlayerDot(DotConst.arena_challengeBtn);
            if (isSettlement)
            {
                Mvc.Open(MessagePopupView.Name, "正在结算中,禁止挑战。");
                return;
            }
            // Also covers a negative count that SetChallengeTime can produce.
            if (myLastChallengeTime <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "挑战次数不足。");
                return;
            }
            // The sender is the challenge button whose data was set in BattleRender.
            ArenaListStruct arenaListStruct = (ArenaListStruct)((GObject)context.sender).data;
            battleInfo = arenaListStruct;
            // The reply triggers OpenBattaleArrayView through S_GetDefendPositionInfo.
            SocketRequests.GetDefendPositionInfo(arenaListStruct.id);
        }

        private void OpenBattaleArrayView(object data)
        {
            GetDefendPositionInfoResponse getDefendPositionInfoResponse = (GetDefendPositionInfoResponse) data;
            // Reads exactly nine defender entries, so the reply must hold at least nine; their
            // hero levels are passed on to build the enemy array.
            int[] lvList = new int[9];
            for (int i = 0; i < 9; i++)
            {
                DefendHeroInfoStruct defendHeroInfoStruct = getDefendPositionInfoResponse.defendHeroInfoList[i];
                lvList[i] = defendHeroInfoStruct.heroLv;
            }
            fighterPower = battleInfo.warPower;
            FormationView.Open(BattleArrayView.Name, new FormationArg()
            {
                enemyArray = DB.BattleArrayDB.GetEnemyArrayData(getDefendPositionInfoResponse.defendPosition,getDefendPositionInfoResponse.defendAptitude,null,null,lvList),
                goFightEvent = StartFight,
                type = 2,
                title = battleInfo.name,
                enemyFightPower = battleInfo.warPower.ToString(),
                mode = 0,
                battleBtnText = "开战"
            });
        }

        private void StartFight()
        {
            // The reply arrives as S_FightResult and is played by StartFightView.
            SocketRequests.PVPFightResult(battleInfo.id);
        }

        private void StartFightView(object data)
        {
            FightResultResponse fightResultResponse = (FightResultResponse) data;
            // The battle scene cannot be quit, and ShowMsg is called with the result when it
            // finishes.
            FightResultHandler.Play(new FightResultHandler.Arg()
            { 
                bgPath = "map/jjc",
                battleData = fightResultResponse,
                title = battleInfo.name,
                battleResultCallback = ShowMsg,
                canQuit = false
            });
        }

        private void ShowMsg(int obj)
        {
            // Only a win refetches the opponent list; either way my info is requested again, which
            // drives the score animation in RefreshMyInfo.
            if (obj == FightConst.Win)
            {
                Mvc.Open(MessagePopupView.Name, string.Format("挑战成功，获得{0}竞技币。",arenaCoin));
                SocketRequests.ArenaList(0, 0);
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, string.Format("挑战失败，获得{0}竞技币。",arenaCoin));
            }

            fightResult = obj;
            SocketRequests.MyArenaInfo();
        }
        
        /// <summary>
        /// 刷新我的信息
        /// </summary>
        private void RefreshMyInfo(object data)
        {
            MyArenaInfoResponse myArenaInfoResponse = (MyArenaInfoResponse) data;
            _myArenaInfoStruct = myArenaInfoResponse.info;
            // Settlement time in Unix milliseconds, used by SetTime.
            rankTime = myArenaInfoResponse.time;
            SetTime();
            // Calls SetTime every 1000 ms; the id is kept so OnClose can clear the timer.
            rankTick = UnityTick.timer.DoLoop(1000, SetTime, rankTick);
            var maxStage = TableManager.GetJjcsundryData(1).maxintegral;
            DB.MainDB.playerInfoStruct.arenaCoin = _myArenaInfoStruct.arenaCoin;
            GameLog.WenDebug("服务器积分信息："+ _myArenaInfoStruct.point);
            // -1 marks an unranked player and is treated as score 0 for stage lookup.
            if (_myArenaInfoStruct.point==-1)
            {
                newIntegration = 0;
            }
            else
            {
                newIntegration = _myArenaInfoStruct.point;
            }
           
            newStage = GetStageData(newIntegration);
            container.m_rankName.text = newStage.name;
            GameLog.WenDebug("积分:"+_myArenaInfoStruct.point);
            GameLog.WenDebug("新的积分段位名字:"+newStage.name);
            if (DB.MainDB.playerInfoStruct.point==-1)
            {
                dBIntegration = 0;
            }
            else
            {
                dBIntegration = DB.MainDB.playerInfoStruct.point;
            }
            DBStage = GetStageData(dBIntegration);
            GameLog.WenDebug("DB积分:"+DB.MainDB.playerInfoStruct.point);
            GameLog.WenDebug("DB积分段位名字:"+DBStage.name);
            // Above the maximum score the last stage serves as next; otherwise the next table row
            // is looked up.
            var nextStage = (newIntegration > maxStage)
                    ? GetMaxStageData()
                    : GetNextStageData(newStage);
            GameLog.WenDebug("下一级别："+nextStage.name);
            var lastStage = GetLastStageData(newStage);
            GameLog.WenDebug("上一级别："+lastStage.name);

            // Today's used and bought counts from the server recompute the challenges left.
            SetChallengeTime(_myArenaInfoStruct.battleCountToday,_myArenaInfoStruct.battleCountBuy);
            SetRefreshTime(_myArenaInfoStruct.refreshTime);
            myFightPower = _myArenaInfoStruct.warPower;
            container.m_fightPowerText.text = _myArenaInfoStruct.warPower.ToString();
            GameLog.WenDebug("_myArenaInfoStruct.point :"+_myArenaInfoStruct.point);
            // -1 shows the unranked label instead of a position.
            if (_myArenaInfoStruct.point==-1)
            {
                container.m_myRankNumText.text = "无排名";
            }
            else
            {
                container.m_myRankNumText.text = "我的排名:" + _myArenaInfoStruct.sort.ToString();
            }
            // GetStageintegration always returns the server score, whatever value it is given.
            var remainIntegration = GetStageintegration(newIntegration);
            // Above the maximum only the number is shown and the next-stage name is hidden.
            if (_myArenaInfoStruct.point>maxStage)
            {
                container.m_rankNumText.text =""+remainIntegration;
                container.m_rankNextName.visible = false;
            }
            else
            {
                container.m_rankNumText.text = string.Format("当前积分：{0} （下一阶段：{1}）",remainIntegration,nextStage.integral);
                container.m_rankNextName.visible = true;
                container.m_rankNextName.text = nextStage.name;
            }
             

           
            // A higher score in a new stage opens the stage tips view with "0,<stage id>"; a
            // higher score in the same stage tweens the bar from the stored score.
            if (newIntegration>dBIntegration)
            {
                if (newStage.id!= DBStage.id)
                {
                    GameLog.WenDebug("积分增加，增加段位");
                    SetIntegration(0, newStage, nextStage, lastStage,newIntegration,newIntegration-dBIntegration,remainIntegration);
                    string info = "0" + "," + newStage.id;
                    Mvc.Open(AreanStageTipsView.Name,info);
                }
                else
                {
                    GameLog.WenDebug("积分增加");
                    SetIntegration(2, newStage, nextStage, lastStage,newIntegration,dBIntegration);
                }
            }
            else if (newIntegration<dBIntegration)
            {
                // A lower score in a new stage opens the tips view with "1,<stage id>"; a lower
                // score in the same stage uses the same-stage animation.
                if (newStage.id!= DBStage.id)
                {
                    GameLog.WenDebug("积分减少，降低段位");
                    SetIntegration(1, newStage, nextStage, lastStage,newIntegration,newIntegration,remainIntegration);
                    string info = "1" + "," + newStage.id;
                    Mvc.Open(AreanStageTipsView.Name,info);
                }
                else
                {
                    GameLog.WenDebug("积分减少");
                    SetIntegration(2, newStage, nextStage, lastStage,newIntegration,dBIntegration,remainIntegration);
                }

             
            }
            else if(newIntegration==dBIntegration ||dBIntegration==0)
            {
                GameLog.WenDebug("初始化自身数据");
                lastUrl = UICommonUtils.GetStageUrl(DBStage.icon);
                newUrl = UICommonUtils.GetStageUrl(newStage.icon);
                container.m_rankBar.value = GetStageintegration(newIntegration);
                container.m_rankBar.max = nextStage.integral;
            }
            // newUrl is set on the promotion, demotion, same-stage and equal paths, so it always
            // matches the current stage.
            container.m_rankIcon.url = newUrl;
            // Saving the raw server score, including -1, makes it the baseline for the next
            // comparison.
            DB.MainDB.playerInfoStruct.point = _myArenaInfoStruct.point;
        }

        /// <summary>
        /// 倒计时时间显示
        /// </summary>
        private void SetTime()
        {
            // Converts the UTC clock to Unix milliseconds; 621355968000000000 is the DateTime tick
            // count of 1970-01-01, and ticks are 100 ns, hence the division by 10000.
            DateTime dateTime = System.DateTime.Now;
            dateTime = dateTime.ToUniversalTime();
            long currentTime = (dateTime.Ticks - 621355968000000000) / 10000;
            // Whole seconds left, e.g. 5,400,000 ms ahead gives 5400 s, shown as 0天01时30分00秒.
            long timeDifference = (rankTime - currentTime)/1000;
            if (rankTime <= 0)
            {
                container.m_timeText.text = "";
                return;
            }
            // After the settlement moment has passed the countdown changes to a settling message
            // until new info arrives.
            if (currentTime>rankTime)
            {
                container.m_timeText.text = "排名结算中";
                return;
            }
            var ts = new TimeSpan(0, 0 ,(int)timeDifference);
            string colour = ts.TotalMinutes <= 30 ? "#DC143C" : "#178210";
            // 30 minutes or less turns the text red and sets the flag that blocks refresh, buying
            // and challenging.
            isSettlement = ts.TotalMinutes <= 30 ;
            container.m_timeText.text = "排名结算：[color=" + colour + "]"
                                        + ts.Days + "天"
                                        + ts.Hours.ToString().PadLeft(2,'0') + "时"
                                        + ts.Minutes.ToString().PadLeft(2,'0') + "分"
                                        + ts.Seconds.ToString().PadLeft(2,'0') + "秒[/color]";
        }

        /// <summary>
        /// 积分变化
        /// </summary>
        private void SetIntegration(int type,JjclevelBean currentStage,JjclevelBean nextStage,JjclevelBean lastStage,int newIntegration = 0,int lastIntegration = 0, int remainIntegration = 0)
        {
            
            // Type 0 is promotion, 1 demotion and 2 no stage change; only type 2 animates the bar
            // toward the new score over one second.
            if (type==0)
            {
                lastUrl = UICommonUtils.GetStageUrl(lastStage.icon);
                newUrl = UICommonUtils.GetStageUrl(currentStage.icon);
                container.m_rankBar.value = GetStageintegration(lastIntegration);
                GameLog.WenDebug("增加段位之后的分数："+container.m_rankBar.value);
                container.m_rankBar.max = nextStage.integral;
            }
            else if (type==1)
            {
                // On demotion the previous icon is taken from nextStage.
                lastUrl = UICommonUtils.GetStageUrl(nextStage.icon);
                newUrl = UICommonUtils.GetStageUrl(currentStage.icon);
                GameLog.WenDebug("减少段位之后的段位："+currentStage.name);
                container.m_rankBar.value = GetStageintegration(lastIntegration);
                GameLog.WenDebug("减少段位之后的分数："+container.m_rankBar.value);
                container.m_rankBar.max = nextStage.integral;
            }
            else if(type==2)
            {
                GameLog.WenDebug("段位不发生改变");
                newUrl = UICommonUtils.GetStageUrl(currentStage.icon);
                // Because GetStageintegration always returns the server score, the bar starts and
                // tweens at the same value.
                container.m_rankBar.value = GetStageintegration(lastIntegration);
                container.m_rankBar.max = nextStage.integral;
                container.m_rankBar.TweenValue(GetStageintegration(newIntegration),1f);
            }
        }

        /// <summary>
        /// 获取给定积分的最新段位名称
        /// </summary>
        /// <param name="integration"></param>
        /// <returns></returns>
        private JjclevelBean GetStageData(int integration)
        {
            var arr = TableManager.GetJjcsundryData(1);
            for (int i = 0; i < stageDataList.Count; i++)
            {
                // Any score at or above maxintegral returns the last row right away.
                if (integration >= arr.maxintegral)
                {
                    return stageDataList[stageDataList.Count-1];
                }
                // Picks the row whose integral is at most the score and below the next row's; null
                // is returned if no row matches.
                if (integration >= stageDataList[i].integral && integration < stageDataList[i + 1].integral)
                {
                    return stageDataList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 获取积分数据
        /// </summary>
        /// <param name="integration"></param>
        /// <returns></returns>
        private int GetStageintegration(int integration)
        {
            return _myArenaInfoStruct.point;
        }
        
        /// <summary>
        /// 获取下一个段位的信息
        /// </summary>
        /// <param name="currentStage"></param>
        /// <returns></returns>
        [CanBeNull]
        private JjclevelBean GetNextStageData(JjclevelBean currentStage)
        {
            var index = currentStage.index;
            var count = TableManager.GetTable<JjclevelBean>("Jjclevel").Count;
            
            // Looks up table key index+2, or count for the last row; e.g. index 3 looks up key 5,
            // and a missing row gives back currentStage.
            index = index == count - 1 ? count : index + 2;
            if (TableManager.GetJjclevelData(index) != null)
            {
                return TableManager.GetJjclevelData(index);
            }
            else
            {
                return currentStage;
            }
        }

        /// <summary>
        /// 获取上一个段位的信息
        /// </summary>
        /// <param name="currentStage"></param>
        /// <returns></returns>
        private JjclevelBean GetLastStageData(JjclevelBean currentStage)
        {
            var index = currentStage.index;
            // Looks up table key index+1, or 1 when index is 0, falling back to currentStage if
            // the key is missing.
            index = index == 0 ? 1 : index + 1;
            if (TableManager.GetJjclevelData(index) != null)
            {
                return TableManager.GetJjclevelData(index);
            }
            else
            {
                return currentStage;
            }

        }

        /// <summary>
        /// 获取最后一个段位
        /// </summary>
        /// <returns></returns>
        private JjclevelBean GetMaxStageData()
        {
            return stageDataList[stageDataList.Count-1];
        }
        
        /// <summary>
        /// 可挑战次数
        /// </summary>
        private void SetChallengeTime(int haveTime = 0,int addCount = 0)
        {
            // Remaining = daily limit − used + bought, e.g. limit 5, used 3, bought 2 gives 4.
            var time = arenaSundryCfg.Challenges - haveTime;
            myLastChallengeTime = time + addCount;
            container.m_todayChallenge.SetVar("currentChallenge", myLastChallengeTime.ToString()).SetVar("totalChallenge", arenaSundryCfg.Challenges.ToString()).FlushVars();
            // Copies the paid and free counts into the config struct for use outside this view.
            DB.MainDB.configStruct.arenaBattleTimesPay = addCount;
            DB.MainDB.configStruct.arenaBattleTimesFree = haveTime;
                
        }

        /// <summary>
        /// 刷新次数
        /// </summary>
        private void SetRefreshTime(int time = 0)
        {
            // Free refreshes left = configured count − refreshes used; e.g. 3 − 3 = 0 switches the
            // label to the item cost of a refresh.
            myLastRefreshBattleTime = arenaSundryCfg.rushs - time;
            if (myLastRefreshBattleTime<=0)
            {
                XQItemBean item = TableManager.GetXQItemData(arenaSundryCfg.rushs_cost[0].itemId);
                container.m_residueRefreshNum.text = string.Format("{0}{1}", arenaSundryCfg.rushs_cost[0].itemNum , item.name);
                return;
            }
            container.m_residueRefreshNum.text = string.Format("剩余{0}次",myLastRefreshBattleTime);
        } 

        public override void OnClose()
        {
            // Clears both timer ids so SetTime stops once the view closes.
            UnityTick.timer.ClearTimer(tick);
            UnityTick.timer.ClearTimer(rankTick);
            base.OnClose();
            MessageManager.RemoveListenFunc("ArenaViewChallengeBtn");
        }
    }
}
