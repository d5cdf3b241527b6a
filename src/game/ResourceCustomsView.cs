/*
 * Drives the resource-dungeon window: a list of dungeon types, the rooms of the selected type, and
 * a repeat-clear (sweep) panel, all built from DB.EctypeDB. OnOpen builds the view and registers
 * guide lookups, and SelectCurrentType fires a simulated click on a type button so that ShowRooms
 * refills the room list and sweep panel. A challenge runs as a chain: OnClickChallengeBtn checks
 * progress and opens the formation, GoFight requests the battle, S_FightResult plays it, and a win
 * sends ChallengeResourceEctype, whose reply S_ChallengeResourceEctype stores and shows.
 * sendEctypeId and sendRoomPassId carry the chosen room through this chain. Sweeps go from
 * SweepRoom to S_SweepResourceEctype, which updates the DB and redraws.
 */
using System;
using System.Collections.Generic;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.fairy;
using game.model;
using game.protocol;
using game.tab;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using XLua;
using Debug = UnityEngine.Debug;

namespace game
{
    //资源副本主界面
    public class ResourceCustomsView : FairyBaseView<game.ui.Ectype.UI_ResourceCustomsView, EctypeDB, EctypeModule>
    {
        /// <summary>
        /// One EcTypeModel per dungeon type, in list-row order; TypeRenderer, ShowRooms and the
        /// progress checks all index it, and it is reloaded from DB.EctypeDB on every refresh.
        /// </summary>
        List<EcTypeModel> typeList;
        /// <summary>
        /// Rooms of the type at currentType; CustomsRenderer reads it by row index, so it must be
        /// reassigned before m_customsList.numItems changes.
        /// </summary>
        List<EctypeRoomModel> currentRoomsList = new List<EctypeRoomModel>();
        /// <summary>
        /// Row index into typeList, not a type id; it starts at 0, so the first type is selected on
        /// first open, and it is kept across refreshes.
        /// </summary>
        int currentType;

        /// <summary>
        /// Set when a challenge button is clicked and read again after the battle, so it must hold
        /// the same room until the win confirmation is sent.
        /// </summary>
        private int sendEctypeId; // 發送的副本ID
        /// <summary>
        /// Read by S_FightResult for the battle background and by GoFight and BattleResultCallback
        /// for the requests, so it ties the whole challenge chain to one room.
        /// </summary>
        private int sendRoomPassId; // 發送的房間ID
        proto.FightResultResponse fightResult;
        /// <summary>
        /// Timer handle returned by UnityTick.timer.DoOnce and passed back to it on the next sweep.
        /// </summary>
        int tick;
        /// <summary>
        /// Sweep rewards of the room shown in the sweep panel; SweepAwardRenderer indexes it, so
        /// SetSweepItme assigns it before setting the list's item count.
        /// </summary>
        List<game.tab.ResourceRoomSweepawardBean> sweepAwardList = new List<game.tab.ResourceRoomSweepawardBean>();


        public static readonly string Name = typeof(ResourceCustomsView).FullName;
        
        /// <summary>
        /// Sets the UI package path, view level and layer that the base view uses when it opens the
        /// window.
        /// </summary>
        public ResourceCustomsView()
        {
            resPath = "ui/Ectype";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Binds the generated UI classes, builds the container and hooks server replies. The item
        /// renderers are assigned here, before any numItems is set, because setting numItems calls
        /// them.
        /// </summary>
        override public void Init()
        {
            game.ui.Ectype.EctypeBinder.BindAll();
            InitContainer(game.ui.Ectype.UI_ResourceCustomsView.CreateInstance());
            showBgMaskCanClose(0.8f);
            
            // Each server reply command is routed to its handler, which receives the decoded
            // response as object.
            onCmd(constant.CmdConst.S_ChallengeResourceEctype, new CmdResponse(S_ChallengeResourceEctype));
            onCmd(constant.CmdConst.S_SweepResourceEctype, new CmdResponse(S_SweepResourceEctype));
            onCmd(constant.CmdConst.S_FightResult, new CmdResponse(S_FightResult));
            
            // A DB refresh notice rebuilds the whole view through InitThisView.
            OnMvc(NC.EctypeDB_Refresh, EctypeDB_Refresh);
            container.m_typeList.itemRenderer = TypeRenderer;
            container.m_customsList.itemRenderer = CustomsRenderer;
            container.m_sweepItem.m_awardList.itemRenderer = SweepAwardRenderer;
        }

        private void EctypeDB_Refresh(object data)
        {
            InitThisView();
        }
        
        /// <summary>
        /// Guide lookup: parses the argument as a row index, with -1 if it is not a number, and
        /// returns that type button. Out-of-range or unparsable input gives null; for example "2"
        /// with five rows returns the third button.
        /// </summary>
        object GetResourceCustomsViewTypeItemList(object arg)
        {
            int index = XString.ToInt(arg.ToString(),-1);
            if (index>=0 &&index<container.m_typeList.numChildren)
            {
                return container.m_typeList.GetChildAt(index);
            }
            return null;
        }

        /// <summary>
        /// Guide lookup returning the challenge button of the room row at the parsed index, or null
        /// when the index is outside the rendered rows.
        /// </summary>
        object GetResourceCustomsViewChallenge(object arg)
        {
            int index = XString.ToInt(arg.ToString(),-1);
            if (index>=0 &&index<container.m_customsList.numChildren)
            {
                return container.m_customsList.GetChildAt(index).Cast<game.ui.Ectype.UI_CustomsItem>().m_challengeBtn;
            }
            return null;
        }
        
        /// <summary>
        /// Guide lookup returning the sweep panel's button only while its GameObject is active in
        /// the hierarchy, otherwise null.
        /// </summary>
        object GetResourceCustomsViewSweepBtn(object arg)
        {
            var item = container.m_sweepItem.Cast<game.ui.Ectype.UI_CustomsItem>();
            if (item.m_challengeBtn.displayObject.gameObject.activeInHierarchy)
            {
                return item.m_challengeBtn;
            }
            return null;
        }

        #region hotfix

        /// <summary>
        /// Closes the window, tells the function guide to re-check, and removes the three lookups
        /// that OnOpen registered, so that a later open can add them again.
        /// </summary>
        void CloseView(EventContext context)
        {
            Close();
            Mvc.Send(NC.FunctionGuide_CheckView);
            MessageManager.RemoveListenFunc("ResourceCustomsViewTypeItemList");
            MessageManager.RemoveListenFunc("ResourceCustomsViewChallenge");
            MessageManager.RemoveListenFunc("ResourceCustomsViewSweepBtn");
        }
        
        /// <summary>
        /// Handles only fights of the resource-dungeon type, since other battles share this
        /// command. The room comes from sendRoomPassId, and if the table has no such room nothing
        /// is played.
        /// </summary>
        private void S_FightResult(object data)
        {
            this.fightResult = (proto.FightResultResponse) data;
            if (fightResult.fightResult.type == (int) proto.wsmsg7.ESOURCEECTYPE)
            {
                var _roomData = game.TableManager.GetResourceRoomData(sendRoomPassId);
                if (_roomData == null)
                   return;

                // Background is "map/" plus the room's battlebg, and the title is the NPC army
                // name of the room's master; the result callback decides what happens next.
                FightResultHandler.Play(new FightResultHandler.Arg()
                {
                    bgPath = "map/" + _roomData.battlebg,
                    battleData = fightResult,
                    title = TableManager.GetNpcArmyData(_roomData.master).name,
                    battleResultCallback = BattleResultCallback,
                    isPlayBack = false,
                });
            }
        }
        
        /// <summary>
        /// A win sends the challenge request that records the clear, and the server's reply arrives
        /// in S_ChallengeResourceEctype. Any other result only shows the fail popup, with the
        /// details and retry buttons hidden.
        /// </summary>
        private void BattleResultCallback(int obj)
        {
            if (obj == FightConst.Win)
            {
                SocketRequests.ChallengeResourceEctype(sendEctypeId, sendRoomPassId);
            }
            else
            {
                FightResultFailView.Open(LosePopupView.Name,
                    new FightResultFailView.Arg()
                    {
                        showBattleDetailsBtn = false,
                        showChallengeAgainBtn = false,
                    });
            }
        }
        
        /// <summary>
        /// Stores the sweep result, shows the remaining sweep count, reselects the current type so
        /// rooms and sweep panel redraw, re-renders the type rows to update red dots, and asks the
        /// server for fresh dungeon info.
        /// </summary>
        void S_SweepResourceEctype(object data)
        {
            var response = (proto.SweepResourceEctypeResponse)data;
            selfDB.SetEctypeDataBySweep(response);
            container.m_sweepItem.m_recommend.text = string.Format("今日可重复通关：{0}次", response.sweepCount);
            SelectCurrentType(currentType);
            
            container.m_typeList.numItems = typeList.Count;
            SocketRequests.GetResourceEctypeInfo();
        }

        /// <summary>
        /// The DB is updated before unlock and challenge flags are recomputed, so the renderers
        /// called by the numItems assignments below read the new state. The rooms and types are
        /// rebuilt, the current type is reselected, and the win popup lists the reply's items.
        /// </summary>
        void S_ChallengeResourceEctype(object data)
        {
            var response = (proto.ChallengeResourceEctypeResponse)data;
            selfDB.SetEctypeDataByChallenge(response);
            
            selfDB.UpdataIsUnlockAndIsCanChallenge();
            currentRoomsList = GetCurrentRoomsByType(currentType);
            container.m_customsList.numItems = currentRoomsList.Count;
            typeList = DB.EctypeDB.GetEcTypeModels();
            container.m_typeList.numItems = typeList.Count;
            SelectCurrentType(currentType);
            
            SocketRequests.GetResourceEctypeInfo();
            FightResultWinView.Open(EctypeWinPopupView.Name,new FightResultWinView.Arg()
            {
                rewards = response.itemList,
            });
        }

        /// <summary>
        /// Sends the info request but builds the view at once from what DB.EctypeDB already holds,
        /// without waiting for the reply, and then registers the guide lookups.
        /// </summary>
        public override void OnOpen(object param)
        {
            SocketRequests.GetResourceEctypeInfo();
            InitThisView();
            MessageManager.AddListenFunc("ResourceCustomsViewTypeItemList",GetResourceCustomsViewTypeItemList);
            MessageManager.AddListenFunc("ResourceCustomsViewChallenge",GetResourceCustomsViewChallenge);
            MessageManager.AddListenFunc("ResourceCustomsViewSweepBtn",GetResourceCustomsViewSweepBtn);
        }

        /// <summary>
        /// Rebuilds from DB.EctypeDB; a null type list is logged and the view is left as it was.
        /// The type rows must be rendered before SelectCurrentType, which fetches the row at
        /// currentType as a child.
        /// </summary>
        void InitThisView()
        {
            typeList = DB.EctypeDB.GetEcTypeModels();
            if (typeList == null)
            {
                Debug.LogError("数据不全");
                return;
            }

            currentRoomsList = GetCurrentRoomsByType(currentType);
            container.m_typeList.numItems = typeList.Count;
            SelectCurrentType(currentType);
        }
        
        /// <summary>
        /// Returns the room list of the type at this index, or null when the index is past the last
        /// type; for example with five types, an index of 5 gives null.
        /// </summary>
        List<EctypeRoomModel> GetCurrentRoomsByType(int _type)
        {
            if (_type > typeList.Count - 1)
            {
                return null;
            }
            return typeList[_type].roomList;
        }
        
        /// <summary>
        /// An index past the last row is logged and ignored. FireClick(true) shows the pressed
        /// state, and onClick.Call() runs the click handlers, including ShowRooms added by
        /// TypeRenderer, which is how the rooms and sweep panel get rebuilt.
        /// </summary>
        void SelectCurrentType(int _type)
        {
            int type = _type;
            if (type > typeList.Count - 1)
            {
                Debug.LogError("找不到此类型的资源副本：" + type);
                return;
            }
            
            var child = container.m_typeList.GetChildAt(type).Cast<game.ui.Ectype.UI_ResourceTypeBtn>();
            child.FireClick(true);
            child.onClick.Call();
        }

        /// <summary>
        /// Row state in m_isPass: 0 locked, 1 unlocked but not cleared, 2 cleared. A room counts as
        /// cleared when its id is below the type's roomPassId, so roomPassId marks the next room to
        /// clear; with roomPassId 1003, room 1002 gets 2 and room 1003 gets 1.
        /// </summary>
        void CustomsRenderer(int index, GObject item)
        {
            var view = item.Cast<game.ui.Ectype.UI_CustomsItem>();
            var data = currentRoomsList[index];
            if (data.isUnlock)
            {
                if (data.roomCfgData.id < typeList[currentType].netData.roomPassId)
                {
                    view.m_isPass.selectedIndex = 2;
                }
                else
                {
                    view.m_isPass.selectedIndex = 1;
                }
            }
            else
            {
                view.m_isPass.selectedIndex = 0;
            }
            
            view.m_recommend.text = string.Format("推荐战力：{0}", data.roomCfgData.combat);
            List<proto.ItemStruct> award = new List<proto.ItemStruct>();
            // Locked and uncleared rooms show the first-clear award, and cleared rooms show the
            // sweep award.
            if (view.m_isPass.selectedIndex == 0)
            {
                // Locked rooms show the unlock condition condi1_txt.
                view.m_unlockText.text = data.roomCfgData.condi1_txt;
                view.m_title.text = data.roomCfgData.challroom;
                
                award.Clear();
                for (int i = 0; i < data.roomCfgData.firstaward.Count; i++)
                {
                    proto.ItemStruct itemStruct = new proto.ItemStruct();
                    itemStruct.itemId = data.roomCfgData.firstaward[i].itemid;
                    itemStruct.itemAmount = data.roomCfgData.firstaward[i].num;
                    award.Add(itemStruct);
                }
            }
            else if (view.m_isPass.selectedIndex == 1)
            {
                // An unlocked room that cannot be challenged yet shows condi2_txt; otherwise the
                // requirement text is cleared, because list items are reused.
                if (!data.isCanChallenge)
                {
                    view.m_challengeRequireText.text = data.roomCfgData.condi2_txt;
                }
                else
                {
                    view.m_challengeRequireText.text = "";
                }
                view.m_title.text = data.roomCfgData.challroom;
                
                award.Clear();
                for (int i = 0; i < data.roomCfgData.firstaward.Count; i++)
                {
                    proto.ItemStruct itemStruct = new proto.ItemStruct();
                    itemStruct.itemId = data.roomCfgData.firstaward[i].itemid;
                    itemStruct.itemAmount = data.roomCfgData.firstaward[i].num;
                    award.Add(itemStruct);
                }
            }
            else
            {
                // Cleared rooms use the passroom title instead of challroom.
                view.m_title.text = data.roomCfgData.passroom;
                
                award.Clear();
                for (int i = 0; i < data.roomCfgData.sweepaward.Count; i++)
                {
                    proto.ItemStruct itemStruct = new proto.ItemStruct();
                    itemStruct.itemId = data.roomCfgData.sweepaward[i].itemid;
                    itemStruct.itemAmount = data.roomCfgData.sweepaward[i].num;
                    award.Add(itemStruct);
                }
            }

            // A first entry with item id 0 is taken as "no reward", and the list is emptied so the
            // award list renders no items.
            if (award.Count > 0 && award[0].itemId == 0)
            {
                award.Clear();
            }
            SetRoomAward(view, award);

            // The room's type and id ride on the button's data, and OnClickChallengeBtn reads them
            // back from the event sender.
            Arg arg = new Arg();
            arg.ectypeId = data.roomCfgData.type;
            arg.roomPassId = data.roomCfgData.id;
            view.m_challengeBtn.data = arg;
            // The red dot mirrors whether this room can be challenged now.
            view.m_red.visible = data.isCanChallenge;
            OnClick(view.m_challengeBtn.onClick, OnClickChallengeBtn);
        }
        
        /// <summary>
        /// Sets the award list's child count first, then fills each child by index from the same
        /// list; an empty list leaves no children.
        /// </summary>
        private void SetRoomAward(game.ui.Ectype.UI_CustomsItem _view, List<proto.ItemStruct> _data)
        {
            _view.m_awardList.numItems = _data.Count;
            for (int i = 0; i < _data.Count; i++)
            {
                var item = _data[i];
                var itemModel = (new NewItemModel()).SetItemLocalData(item.itemId, item.itemAmount, "");
                var itemView = _view.m_awardList.GetChildAt(i).Cast<game.ui.Common.UI_RewardItem>();
                itemView.m_type.selectedIndex = 0;
                UICommonUtils.SetRewardItem(itemView,itemModel);
            }
        }

        /// <summary>
        /// Records a tracking dot for the resource kind, then takes the room from the button's Arg
        /// and checks progress before opening the formation.
        /// </summary>
        private void OnClickChallengeBtn(EventContext context)
        {
            Arg arg = (Arg)((GObject)context.sender).data;
            
            if (sendEctypeId == (int)proto.wsmsg7.ECOIN) //绑银
            {
                DotManager.PlayerDot(DotConst.binding_silver_copy_challengeBtn);
            }
            else if (sendEctypeId == (int)proto.wsmsg7.ECOMBATUNIT) //军功
            {
                DotManager.PlayerDot(DotConst.Exploits_copy_challengeBtn);
            }
            else if (sendEctypeId == (int)proto.wsmsg7.EWASH) //升星石
            {
                DotManager.PlayerDot(DotConst.wash_copy_challengeBtn);
            }
            else if (sendEctypeId == (int)proto.wsmsg7.ESOUL) //轮回石
            {
                DotManager.PlayerDot(DotConst.reincarnation_copy_challengeBtn);
            }
            else if (sendEctypeId == (int)proto.wsmsg7.EWAKE) //觉醒石
            {
                DotManager.PlayerDot(DotConst.awakening_copy_challengeBtn);
            }

            // These ids persist through the formation, the battle and the win confirmation.
            sendEctypeId = arg.ectypeId;
            sendRoomPassId = arg.roomPassId;

            // For the type matching this id, a room above its roomPassId is refused; with
            // roomPassId 1003, clicking 1004 shows the message, while 1003 or lower continues.
            for (int i = 0; i < typeList.Count; i++)
            {
                if (typeList[i].netData.ectypeId == sendEctypeId)
                {
                    if (sendRoomPassId > typeList[i].netData.roomPassId)
                    {
                        Mvc.Open(MessagePopupView.Name,"请先通关上一关。");
                        return;
                    }
                }
            }
            // The enemy comes from the NPC army of the room's master; the formation shows its
            // lineup, level and power and calls GoFight when the player starts the battle.
            var config = game.TableManager.GetNpcArmyData(game.TableManager.GetResourceRoomData(sendRoomPassId).master);
            FormationView.Open(BattleArrayView.Name,new FormationArg()
            {
                goFightEvent = GoFight,
                enemyArray = DB.BattleArrayDB.GetEnemyArrayData(config.teamArray.ToArray()),
                type = 1,
                lv = config.monster_lv,
                enemyFightPower = config.fightValue.ToString(),
                title = config.name,
                mode = 0,
                battleBtnText = "开战"
            });
        }
        
        /// <summary>
        /// Requests the battle for the stored room; the outcome comes back through S_FightResult.
        /// </summary>
        private void GoFight()
        {
            SocketRequests.FightResult(sendRoomPassId,(int) proto.wsmsg5.ESOURCEECTYPE, 0);
        }

        /// <summary>
        /// Fills a type row and stores its index as the data that ShowRooms reads. Type 1 unlocks
        /// at role level &gt;= value (value 30, level 30 unlocks), and type 2 unlocks when the
        /// journey minutiaId is strictly above value. Locked rows are made untouchable, so a tap
        /// cannot reach ShowRooms; any other type value leaves the state and touchability as they
        /// were.
        /// </summary>
        void TypeRenderer(int index, GObject item)
        {
            var view = item.Cast<game.ui.Ectype.UI_ResourceTypeBtn>();
            var data = typeList[index];
            view.m_typeName.text = data.typeCfgData.name;
            UICommonUtils.SetPropsIcon(view.m_itemicon.Cast<game.ui.Common.UI_BagItem2>(), data.typeCfgData.quality, data.typeCfgData.icon);
            view.data = index;
            
            if (data.typeCfgData.type == 1)
            {
                if (DB.MainDB.playerInfoStruct.roleLv >= data.typeCfgData.value)
                {
                    view.m_c_state.selectedIndex = 0;
                    view.touchable = true;
                }
                else
                {
                    view.m_c_state.selectedIndex = 1;
                    view.m_unlockRequireText.text = string.Format("{0}级解锁", data.typeCfgData.value);
                    view.touchable = false;
                }
            }
            else if (data.typeCfgData.type == 2)
            {
                if (DB.MainDB.journeyInfo.minutiaId > data.typeCfgData.value)
                {
                    view.m_c_state.selectedIndex = 0;
                    view.touchable = true;
                }
                else
                {
                    view.m_c_state.selectedIndex = 1;
                    // The expedition lock text uses the checkpoint serial number of the levels
                    // table entry whose id is the config value.
                    view.m_unlockRequireText.text = "通关远征" + TableManager.GetLevelsFFHData(data.typeCfgData.value).checkPointSerialNum;
                    view.touchable = false;
                }
            }

            view.m_red.visible = data.isRed;
            view.onClick.Add(ShowRooms);
        }
        
        /// <summary>
        /// Makes the clicked row current, records a tracking dot per row index 0 to 4, refills the
        /// room list, and sets up the sweep panel for that type.
        /// </summary>
        private void ShowRooms(EventContext context)
        {
            GameLog.EltaviaInfo1("点击了");
            int type = Convert.ToInt32(((GObject)context.sender).data);
            currentType = type;
            if (currentType == 0)
            {
                DotManager.PlayerDot(DotConst.binding_silver_copyBtn);
            }
            else if (currentType == 1)
            {
                DotManager.PlayerDot(DotConst.Exploits_copyBtn);
            }
            else if (currentType == 2)
            {
                DotManager.PlayerDot(DotConst.wash_copyBtn);
            }
            else if (currentType == 3)
            {
                DotManager.PlayerDot(DotConst.reincarnation_copyBtn);
            }
            else if (currentType == 4)
            {
                DotManager.PlayerDot(DotConst.awakening_copyBtn);
            }

            currentRoomsList = GetCurrentRoomsByType(currentType);
            container.m_customsList.numItems = currentRoomsList.Count;
            // If roomPassId is at or below the first room's id nothing is cleared yet, and that id
            // is used; otherwise the previous id, the last cleared room, sets the sweep rewards.
            // With first room 1001 and roomPassId 1004 the sweep room is 1003, which treats room
            // ids as consecutive.
            int passId = 0;
            if (typeList[type].netData.roomPassId <= typeList[type].roomList[0].roomCfgData.id)
            {
                passId = typeList[type].netData.roomPassId;
            }
            else
            {
                passId = typeList[type].netData.roomPassId - 1;
            }
            var _cfg = TableManager.GetResourceRoomData(passId);
            
            SetSweepItme(_cfg, type);
            // The panel's button carries the whole EcTypeModel, which SweepRoom reads back from
            // the sender.
            container.m_sweepItem.m_recommend.text = string.Format("今日可重复通关：{0}次", typeList[type].netData.sweepCount);
            container.m_sweepItem.m_title.text = typeList[type].typeCfgData.looptxt;
            container.m_sweepItem.m_challengeBtn.title = "重复通关";
            container.m_sweepItem.m_challengeRequireText.text = "";
            container.m_sweepItem.m_challengeBtn.data = typeList[type];
            container.m_sweepItem.m_challengeBtn.onClick.Add(SweepRoom);
        }
        
        /// <summary>
        /// Assigns sweepAwardList before numItems so SweepAwardRenderer sees the new rewards. With
        /// nothing cleared the panel shows state 0 and the pass text with no red dot; otherwise
        /// state 1, with a red dot only while sweeps remain.
        /// </summary>
        private void SetSweepItme(game.tab.ResourceRoomBean cfg, int _type)
        {
            sweepAwardList = cfg.sweepaward;
            
            if (typeList[_type].netData.roomPassId <= typeList[_type].roomList[0].roomCfgData.id)
            {
                container.m_sweepItem.m_red.visible = false;
                container.m_sweepItem.m_isPass.selectedIndex = 0;
                container.m_sweepItem.m_passCustomsText.visible = true;
            }
            else
            {
                container.m_sweepItem.m_red.visible = typeList[_type].netData.sweepCount > 0;
                container.m_sweepItem.m_isPass.selectedIndex = 1;
                container.m_sweepItem.m_passCustomsText.visible = false;
            }
            
            container.m_sweepItem.m_awardList.numItems = sweepAwardList.Count;
        }

        /// <summary>
        /// Records a tracking dot by the type's config id, refuses to sweep when no room is
        /// cleared, and otherwise sends the request only if sweeps remain. The button is made
        /// untouchable and restored by BtnTouchable after the 1000 delay, so repeated taps don't
        /// send several requests.
        /// </summary>
        private void SweepRoom(EventContext context)
        {
            var data = (EcTypeModel)((GObject)context.sender).data;
            if (data.typeCfgData.id == (int)proto.wsmsg7.ECOIN) //绑银
            {
                DotManager.PlayerDot(DotConst.binding_silver_copy_sweepBtn);
            }
            else if (data.typeCfgData.id == (int)proto.wsmsg7.ECOMBATUNIT) //军功
            {
                DotManager.PlayerDot(DotConst.Exploits_copy_sweepBtn);
            }
            else if (data.typeCfgData.id == (int)proto.wsmsg7.EWASH) //升星石
            {
                DotManager.PlayerDot(DotConst.wash_copy_sweepBtn);
            }
            else if (data.typeCfgData.id == (int)proto.wsmsg7.ESOUL) //轮回石
            {
                DotManager.PlayerDot(DotConst.reincarnation_copy_sweepBtn);
            }
            else if (data.typeCfgData.id == (int)proto.wsmsg7.EWAKE) //觉醒石
            {
                DotManager.PlayerDot(DotConst.awakening_copy_sweepBtn);
            }

            if (data.netData.roomPassId <= data.roomList[0].roomCfgData.id)
            {
                Mvc.Open(MessagePopupView.Name,"没有通关的副本！");
                return;
            }
            
            if (data.netData.sweepCount > 0)
            {
                SocketRequests.SweepResourceEctype(data.netData.ectypeId);
                container.m_sweepItem.m_challengeBtn.touchable = false;
                tick = UnityTick.timer.DoOnce(1000, BtnTouchable, tick);
            }
            else
            {
                Mvc.Open(MessagePopupView.Name,"没有重复通关次数。");
            }
        }
        
        /// <summary>
        /// Timer callback that re-enables the sweep button.
        /// </summary>
        private void BtnTouchable()
        {
            container.m_sweepItem.m_challengeBtn.touchable = true;
        }

        /// <summary>
        /// Fills one sweep reward from sweepAwardList at the same index, building an item model
        /// from its item id and amount.
        /// </summary>
        void SweepAwardRenderer(int index, GObject item)
        {
            var cfg = sweepAwardList[index];
            var itemModel = (new NewItemModel()).SetItemLocalData(cfg.itemid, cfg.num, "");
            UICommonUtils.SetRewardItem(item.asCom, itemModel);
        }

        #endregion

        /// <summary>
        /// Payload stored on each room's challenge button, holding the room's type and id.
        /// </summary>
        class Arg
        {
            public int ectypeId;
            public int roomPassId;
        }
    }
}
