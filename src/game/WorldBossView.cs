/*
 * Drives the world-boss window: it lists each world boss with its map, refresh countdown and an
 * auto-challenge checkbox, and lets the player save a managed setup made of the chosen boss maps,
 * an on/off switch and an optional map to return to. Data comes from DB.MainDB. InitBossList
 * rebuilds the list on open and on each S_WorldBossList reply, and BossRender draws each row on
 * demand. Edits stay in private fields (bossList, isAuto, returnMap) until SendServerData copies
 * them into DB.MainDB and an AutoBoss request is sent; S_AutoBoss then writes the result back. The
 * type field decides whether an AutoBoss reply counts as a trial start or a settings save, so it
 * must be set before the request goes out.
 */
namespace game
{
    using game.common;
    using game.constant;
    using game.fairy;
    using game.module.common;
    using game.proto;
    using game.protocol;
    using game.tab;
    using game.ui.WorldBoss;
    using com.fentavan.manager;
    using com.fentavan.mvc;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;
    using Script.core.u3d.tick;
    using Script.game.constant;
    using FairyGUI;

    public class WorldBossView : FairyBaseView<UI_WorldBossView, object, object>
    {
        public static readonly string Name = typeof(WorldBossView).FullName;
        private PlayerInfoStruct _playerInfoStruct;
        private ConfigStruct _configStruct;
        private List<WorldBossStruct> bossList = new List<WorldBossStruct>();
        private NobilityBean firstNobiCfg;
        private NobilityBean currentNobiCfg;
        private AutoManageBean autoManageCfg;
        /// <summary>
        /// Map ids of the checked bosses, as strings, built by SendServerData from idList.
        /// </summary>
        private string[] ids;
        /// <summary>
        /// Number of checked bosses counted in InitBossList from server data, shown against
        /// autoManageCfg.chooseboss.
        /// </summary>
        private int selectNum;
        private Dictionary<int, NobilityBean> nobiTable = new Dictionary<int, NobilityBean>();
        /// <summary>
        /// Handle of the one-second row refresh loop started in InitBossList; OnClose clears it.
        /// </summary>
        private int tickID = -1;
        private int returnMap;
        /// <summary>
        /// Selects how the next AutoBoss reply is handled: 1 and 2 start a trial (set by
        /// UpdataTryTime), 3 saves settings (set by SendServerData).
        /// </summary>
        private int type = 3;
        /// <summary>
        /// Pending on/off value of the managed mode, loaded from configStruct.trusteeship and
        /// changed by Collocation.
        /// </summary>
        private int isAuto;
        /// <summary>
        /// Map ids (as strings) checked at the last SendServerData; S_AutoBoss reads it to mark DB
        /// entries after a save.
        /// </summary>
        private List<string> idList = new List<string>();
        /// <summary>
        /// Handle of the one-second trial countdown loop started in UpdataTryTime; OnClose clears
        /// it.
        /// </summary>
        private int tickId = -1;
        /// <summary>
        /// Ids of unlocked maps, appended in the same order as the combo box items, so
        /// SendServerData can turn selectedIndex back into a map id.
        /// </summary>
        private List<int> isOpenMapIdList = new List<int>();

        public WorldBossView() : base()
        {
            this.resPath = "ui/WorldBoss";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            WorldBossBinder.BindAll();
            this.InitContainer(UI_WorldBossView.CreateInstance());

            // AutoBoss replies cover both trial starts and settings saves; S_AutoBoss tells them
            // apart through the type field.
            this.onCmd(CmdConst.S_AutoBoss, this.S_AutoBoss);
            // The list is virtual (set in InitBossList), so rows are built or reused through
            // BossRender only when shown.
            container.m_bossList.itemRenderer = BossRender;

            this.onCmd(CmdConst.S_WorldBossList, this.S_WorldBossList);
            BtnOnClick();
        }

        /// <summary>
        /// Replaces the cached boss list with the server's and rebuilds the view from it.
        /// </summary>
        private void S_WorldBossList(object data)
        {
            var response = (WorldBossListResponse)data;
            DB.MainDB.worldBossList = response.list;
            InitBossList();
        }

        private void BtnOnClick()
        {
            this.OnClick(container.m_emptySelectBtn.onClick, EmptySelect);
            this.OnClick(container.m_collocationBtn.onClick, Collocation);
            // Attached with onClick.Add directly instead of the OnClick helper the other buttons
            // use.
            container.m_autoReturnBtn.onClick.Add(OpenTipView);
            this.OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            this.OnClick(container.m_automaticSelectBtn.onClick, AutomaticSelect);
        }

        public override void OnOpen(object param)
        {
            // The request is async, so the list is first drawn from the cached DB data and redrawn
            // when S_WorldBossList arrives.
            SocketRequests.WorldBossList();
            InitBossList();
            // The combo box is filled only here, from the cached list, and is not rebuilt by the
            // server reply.
            InitCombox();
        }

        /// <summary>
        /// Fills the return-map combo box with unlocked boss maps and preselects the saved return
        /// map.
        /// </summary>
        private void InitCombox()
        {
            var worldBossList = DB.MainDB.worldBossList;
            var selectIndex = 0;

            List<string> mapNameList = new List<string>();
            // Sorts DB.MainDB.worldBossList in place, so later readers of that list see this
            // order.
            worldBossList.Sort(SortConst.CheckWorldBossStruct);
            for (int i = 0; i < worldBossList.Count; i++)
            {
                var bean = TableManager.GetWorldMapData(worldBossList[i].mapId);
                if (IsOpenMap(worldBossList[i].mapId))
                {
                    // IsOpenMap returned true, so the map config exists and bean.id is safe to
                    // read here.
                    isOpenMapIdList.Add(bean.id);
                    mapNameList.Add(bean.name);
                }
            }

            container.m_mapComboBox.items = mapNameList.ToArray();

            // selectIndex stays 0 when returnMap is 0 or is not among the unlocked maps.
            if (DB.MainDB.configStruct.returnMap != 0)
            {
                for (int i = 0; i < isOpenMapIdList.Count; i++)
                {
                    if (isOpenMapIdList[i] == DB.MainDB.configStruct.returnMap)
                    {
                        selectIndex = i;
                    }
                }
            }
            container.m_mapComboBox.selectedIndex = selectIndex;
        }

        #region 托管设置
        /// <summary>
        /// msg 1 means success. Trial replies (type 1 or 2) count the trial, store the new end time
        /// and redraw, but keep the window open. Save replies (type 3) commit the settings into the
        /// DB and then close. Any failure closes the window without changing the DB.
        /// </summary>
        private void S_AutoBoss(object data)
        {
            var response = (AutoBossResponse)data;
            if (response.msg == 1)
            {
                if (type == 2)
                {
                    DB.MainDB.configStruct.dailyAutoBoss += 1;
                    DB.MainDB.configStruct.time002 = response.endTime;
                    UpdataTryTime();
                    InitBossList();
                    return;
                }
                else if (type == 1)
                {
                    DB.MainDB.configStruct.firstTimeAutoBoss += 1;
                    DB.MainDB.configStruct.time002 = response.endTime;
                    UpdataTryTime();
                    InitBossList();
                    return;
                }
                else
                {
                    // Only after a successful save are the pending return map and on/off value
                    // written into the shared config.
                    DB.MainDB.configStruct.returnMap = response.returnMap;
                    DB.MainDB.configStruct.trusteeship = isAuto;

                    Mvc.Open(MessagePopupView.Name, "保存成功。");

                    // Copies the selection into the DB list by map id. With idList empty every
                    // entry is cleared; otherwise an entry is marked only if its mapId string is
                    // in idList.
                    for (int i = 0; i < DB.MainDB.worldBossList.Count; i++)
                    {
                        if (idList.Count == 0)
                        {
                            DB.MainDB.worldBossList[i].isAuto = 0;
                        }
                        else if (idList.Contains(DB.MainDB.worldBossList[i].mapId.ToString()))
                        {
                            DB.MainDB.worldBossList[i].isAuto = 1;
                        }
                        else
                        {
                            DB.MainDB.worldBossList[i].isAuto = 0;
                        }
                    }
                }
            }
            Close();
        }

        /// <summary>
        /// Asks whether to save before closing, but only when managed mode has been or can be used.
        /// </summary>
        private void OnClickCloseBtn(EventContext context)
        {
            // Must run first: SendServerData puts the current selection into DB.MainDB, and the
            // confirm callback SendSavaAuto reads only those DB fields.
            SendServerData();
            var isSave = true;
            // No trial ever taken, no trial end time and a nobility without managed mode means
            // there is nothing to save.
            if (DB.MainDB.configStruct.firstTimeAutoBoss == 0 && DB.MainDB.configStruct.dailyAutoBoss == 0 && DB.MainDB.configStruct.time002 == 0 && TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId).trusteeship[0].num1 == 0)
            {
                isSave = false;
            }
            // A trial that has ended (time002 set and in the past) also skips the prompt.
            if (TimeUtils.GetCurrentTimestamp() >= DB.MainDB.configStruct.time002 && DB.MainDB.configStruct.time002 != 0)
            {
                isSave = false;
            }
            // A nobility with managed mode active (num1 == 1) always gets the prompt, overriding
            // both checks above.
            if (TableManager.GetNobilityData(DB.MainDB.playerInfoStruct.nobilityId).trusteeship[0].num1 == 1)
            {
                isSave = true;
            }
            if (isSave)
            {
                AlertView.GetInstance().Show("是否保存当前托管设置？", SendSavaAuto);
            }
            else
            {
                Close();
            }
        }

        private void CloseView(object data)
        {
            Mvc.Close(Name, false);
        }

        /// <summary>
        /// Sends the settings staged in DB.MainDB by SendServerData; the reply is handled in
        /// S_AutoBoss under type 3.
        /// </summary>
        private void SendSavaAuto(object data)
        {
            GameLog.CaoInfo1("id数量：" + DB.MainDB.ids.Length);
            SocketRequests.AutoBoss(DB.MainDB.isAuto, DB.MainDB.autoType, DB.MainDB.ids, DB.MainDB.returnMap);
        }

        /// <summary>
        /// Sets the trial area of the window and the type used by the next trial request.
        /// </summary>
        private void UpdataTryTime()
        {
            // try_type 1 needs no trial: the controller goes to page 4 and type is left unchanged.
            if (autoManageCfg.try_type == 1)
            {
                container.m_isFreeTry.selectedIndex = 4;
                return;
            }

            // No free trial used yet, so the next request is a first-time trial (type 1).
            if (_configStruct.firstTimeAutoBoss == 0)
            {
                container.m_isFreeTry.selectedIndex = 2;
                container.m_freeTry.text = "托管免费试用";
                type = 1;
            }
            else
            {
                type = 2;
                SetTryTime();
                // Runs SetTryTime every 1000 ms so the remaining-time text counts down; the old
                // handle is passed back in.
                tickId = UnityTick.timer.DoLoop(1000, SetTryTime, tickId);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the view state from DB.MainDB. It reloads the nobility and managed-mode
        /// configs, copies the server boss list, refreshes the trial area, counts the checked
        /// bosses, fills the activation hint and redraws the virtual list.
        /// </summary>
        private void InitBossList()
        {
            _playerInfoStruct = DB.MainDB.playerInfoStruct;
            _configStruct = DB.MainDB.configStruct;
            isAuto = _configStruct.trusteeship;
            currentNobiCfg = TableManager.GetNobilityData(_playerInfoStruct.nobilityId);
            // The managed-mode config row is picked by the second value of the player's nobility
            // trusteeship entry.
            autoManageCfg = TableManager.GetAutoManageData(currentNobiCfg.trusteeship[0].num2);

            nobiTable = TableManager.GetTable<NobilityBean>("Nobility");
            // Key order comes from the dictionary enumeration; the loop further down uses it to
            // find the first nobility that enables managed mode.
            var nobi = nobiTable.Keys.ToList();
            firstNobiCfg = TableManager.GetNobilityData(nobi[0]);

            bossList.Clear();
            for (int i = 0; i < DB.MainDB.worldBossList.Count; i++)
            {
                // Each entry is copied into a new object, so checking or unchecking rows changes
                // only bossList until a save succeeds.
                var worldBoss = new WorldBossStruct();
                worldBoss.id = DB.MainDB.worldBossList[i].id;
                worldBoss.bossTime = DB.MainDB.worldBossList[i].bossTime;
                worldBoss.isAuto = DB.MainDB.worldBossList[i].isAuto;
                worldBoss.mapId = DB.MainDB.worldBossList[i].mapId;
                worldBoss.isFirst = DB.MainDB.worldBossList[i].isFirst;
                bossList.Add(worldBoss);
            }
            // Also resets type to 1 or 2 (except for try_type 1), so a rebuild after a trial reply
            // prepares the next trial request.
            UpdataTryTime();
            if (currentNobiCfg.trusteeship[0].num1 == 0)
            {
                DateTime sendTime = DateTime.Now;
                sendTime = sendTime.ToUniversalTime();
                // UTC ticks minus the Unix-epoch tick count, divided by 10000 ticks per
                // millisecond, give epoch milliseconds on the same scale as time002.
                var time = (sendTime.Ticks - 621355968000000000) / 10000;
                // Without managed mode from nobility, the overlay shows once the trial end time
                // has passed.
                container.m_check_bg_img.visible = _configStruct.time002 < time;
            }
            else
            {
                container.m_check_bg_img.visible = false;
            }

            container.m_autoReturnBtn.selected = _configStruct.returnMap != 0;

            bossList.Sort(SortConst.WorldBossSort1);

            // Falls back to map 102 when no return map is saved.
            var isAutoId = 102;
            if (_configStruct.returnMap != 0)
            {
                isAutoId = _configStruct.returnMap;
            }

            var worldMapCfg = TableManager.GetWorldMapData(isAutoId);
            // With no map config the method stops here, skipping the selection count, the list
            // draw, the refresh timer and the free-try click hookup.
            if (worldMapCfg == null)
            {
                return;
            }
            selectNum = 0;
            for (int i = 0; i < bossList.Count; i++)
            {
                if (bossList[i].isAuto == 1)
                {
                    selectNum++;
                }
            }
            var maxCount = autoManageCfg.chooseboss;
            container.m_selectCount.text = selectNum + "/" + maxCount;
            // Server data may already hold more checked bosses than allowed; the player is only
            // warned and nothing is unchecked.
            if (selectNum > maxCount)
            {
                Mvc.Open(MessagePopupView.Name, "首领勾选数量异常，请清空后重新选择。");
            }
            var nbcfg = "";
            for (int i = 0; i < nobi.Count; i++)
            {
                if (nobiTable[nobi[i]].trusteeship[0].num1 > 0)
                {
                    nbcfg = nobiTable[nobi[i]].nobility_name;
                    break;
                }
            }
            // When not activated, the hint names the first nobility, in table order, whose
            // trusteeship num1 is above 0.
            container.m_openConditionText.text = currentNobiCfg.trusteeship[0].num1 == 0 ? "（达到时代“" + nbcfg + "”可激活）" : string.Format("[color=#0E8621]（已激活）[/color]");
            container.m_collocationBtn.selected = _configStruct.trusteeship == 1;
            returnMap = worldMapCfg.id;
            // Virtual mode lets the list reuse row objects, which is why SetAuto maps item index
            // to child index.
            container.m_bossList.SetVirtual();
            container.m_bossList.numItems = bossList.Count;
            // Re-renders every row each second so the refresh countdowns advance.
            tickID = UnityTick.timer.DoLoop(1000, RefreshBossList, tickID);
            container.m_freeTry.data = container.m_freeTry.text;
            OnClick(container.m_freeTry.onClick, OnClickFreeTryText);
        }

        /// <summary>
        /// Starts a trial unless today's trial count (dailyAutoBoss) has reached try_num; the
        /// request's reply is handled in S_AutoBoss under the current type.
        /// </summary>
        private void OnClickFreeTryText(EventContext context)
        {
            var text = ((GObject)context.sender).data.ToString();
            // For example, with try_num 3 and dailyAutoBoss 3, the limit popup opens and no
            // request is sent.
            if (DB.MainDB.configStruct.dailyAutoBoss >= autoManageCfg.try_num)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);
                return;
            }

            if (type == 1)
            {
                // A trial request carries managed mode off, no boss ids and no return map.
                SocketRequests.AutoBoss(0, type, new string[0], 0);
            }
            else if (type == 2)
            {
                if ((autoManageCfg.try_num - DB.MainDB.configStruct.dailyAutoBoss) <= 0)
                {
                    Mvc.Open(WorldBossLimitPopupView.Name, 1);
                }
                SocketRequests.AutoBoss(0, type, new string[0], 0);
            }
        }

        /// <summary>
        /// Updates the trial controller and texts once per call. Page 1 shows a running countdown
        /// and page 3 an ended trial. The counter shows trials left out of try_num.
        /// </summary>
        private void SetTryTime()
        {
            var currentTime = TimeUtils.GetCurrentTimestamp();
            var count = autoManageCfg.try_num - DB.MainDB.configStruct.dailyAutoBoss;
            // Milliseconds left until time002, turned into whole seconds; negative once the trial
            // has ended.
            var longTime = (_configStruct.time002 - currentTime) / 1000;
            // Convert.ToInt32 throws if the seconds do not fit in an int.
            TimeSpan t = new TimeSpan(0, 0, Convert.ToInt32(longTime));

            if (_configStruct.dailyAutoBoss == 0)
            {
                if (_configStruct.time002 > currentTime)
                {
                    container.m_isFreeTry.selectedIndex = 1;
                    if (longTime > 1)
                    {
                        // Hours are not wrapped at 24: 3725 s gives "01:02:05", 93600 s gives
                        // "26:00:00".
                        container.m_time.text = Math.Floor(t.TotalHours).ToString().PadLeft(2, '0') + ":" + t.Minutes.ToString().PadLeft(2, '0') + ":" + t.Seconds.ToString().PadLeft(2, '0');
                    }
                    container.m_freeTry.text = $"托管试用（{count}/{autoManageCfg.try_num}）";
                }
                else
                {
                    container.m_isFreeTry.selectedIndex = 3;
                    container.m_freeTry.text = $"托管试用（{count}/{autoManageCfg.try_num}）";
                }
                return;
            }

            if (_configStruct.time002 > currentTime)
            {
                container.m_isFreeTry.selectedIndex = 1;
                if (longTime >= 1)
                {
                    container.m_time.text = Math.Floor(t.TotalHours).ToString().PadLeft(2, '0') + ":" + t.Minutes.ToString().PadLeft(2, '0') + ":" + t.Seconds.ToString().PadLeft(2, '0');
                }
                container.m_freeTry.text = $"托管试用（{count}/{autoManageCfg.try_num}）";
            }
            else
            {
                container.m_isFreeTry.selectedIndex = 3;
                container.m_freeTry.text = $"托管试用（{count}/{autoManageCfg.try_num}）";
            }
        }

        /// <summary>
        /// Turns the auto-return toggle back off and opens the limit popup when managed mode is not
        /// available.
        /// </summary>
        private void OpenTipView(EventContext context)
        {
            if (IsAutoOpen() == false)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);
                container.m_autoReturnBtn.selected = false;
                return;
            }
        }

        /// <summary>
        /// Stages the current selection and sends it at once, skipping the confirm prompt; the
        /// reply is handled as a save since SendServerData sets type to 3.
        /// </summary>
        private void SavaSetting(EventContext context)
        {
            SendServerData();
            if (IsAutoOpen() == false)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);
                return;
            }

            SocketRequests.AutoBoss(isAuto, type, ids, returnMap);
        }

        /// <summary>
        /// Packs the pending selection into ids, returnMap and type 3, and copies them to
        /// DB.MainDB, where SendSavaAuto reads them.
        /// </summary>
        private void SendServerData()
        {
            idList.Clear();
            for (int i = 0; i < bossList.Count; i++)
            {
                if (bossList[i].isAuto == 1)
                {
                    idList.Add(bossList[i].mapId.ToString());
                }
            }

            ids = idList.ToArray();

            if (container.m_autoReturnBtn.selected == false)
            {
                returnMap = 0;
            }
            else
            {
                // The combo box index is used as a position in isOpenMapIdList, which is filled in
                // the same order as the items.
                returnMap = isOpenMapIdList[container.m_mapComboBox.selectedIndex];
            }
            // Setting type 3 here is what makes the next AutoBoss reply count as a settings save.
            type = 3;

            DB.MainDB.isAuto = isAuto;
            DB.MainDB.autoType = type;
            DB.MainDB.ids = ids;
            DB.MainDB.returnMap = returnMap;
        }

        /// <summary>
        /// try_type 1 is always open; try_type 2 or 3 is open only while the trial end time time002
        /// is in the future; any other value is closed.
        /// </summary>
        private bool IsAutoOpen()
        {
            DateTime sendTime = DateTime.Now;
            sendTime = sendTime.ToUniversalTime();
            var currentTime = (sendTime.Ticks - 621355968000000000) / 10000;
            var isOpen = false;
            if (autoManageCfg.try_type == 1)
            {
                isOpen = true;
            }
            else if (autoManageCfg.try_type == 2 || autoManageCfg.try_type == 3)
            {
                if (_configStruct.time002 > currentTime)
                {
                    isOpen = true;
                }
            }

            return isOpen;
        }

        /// <summary>
        /// Updates the pending isAuto from the on/off button; the value is sent only on save.
        /// </summary>
        private void Collocation(EventContext context)
        {
            if (IsAutoOpen() == false)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);

                // The click has already flipped the button, so flipping it back undoes the change
                // when managed mode is locked.
                if (((GObject)context.sender).asButton.selected)
                {
                    ((GObject)context.sender).asButton.selected = false;
                }
                else
                {
                    ((GObject)context.sender).asButton.selected = true;
                }
                return;
            }

            if (container.m_collocationBtn.selected)
            {
                isAuto = 1;
            }
            else
            {
                isAuto = 0;
            }
        }

        /// <summary>
        /// Takes the player's current map as the return map, except for maps of type 1, which are
        /// refused with a message.
        /// </summary>
        private void HangupSetting(EventContext context)
        {
            if (IsAutoOpen() == false)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);
                return;
            }

            var mapCfg = TableManager.GetWorldMapData(_playerInfoStruct.map);
            if (mapCfg.type == 1)
            {
                Mvc.Open(MessagePopupView.Name, "主城禁止挂机。");
            }
            else
            {
                returnMap = mapCfg.id;
            }
        }

        /// <summary>
        /// Unchecks every boss in the local copy; nothing is sent until a save.
        /// </summary>
        private void EmptySelect(EventContext context)
        {
            DotManager.PlayerDot(DotConst.BOOS_empty_selectBtn);
            if (IsAutoOpen() == false)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);
                return;
            }

            for (int i = 0; i < bossList.Count; i++)
            {
                if (bossList[i].isAuto == 1)
                {
                    bossList[i].isAuto = 0;
                }
            }

            // SetNum(0) is 0 here since every entry was just cleared.
            container.m_selectCount.text = SetNum(0) + "/" + autoManageCfg.chooseboss;
            Mvc.Open(MessagePopupView.Name, "清空成功。");
            RefreshBossList();
        }

        private bool IsOpenMap(int mapId)
        {
            var mapCfg = TableManager.GetWorldMapData(mapId);
            if (mapCfg == null)
            {
                return false;
            }
            // A map is locked when its progress requirement (openType 1) has not been passed, or
            // when the hang team's power is below its power requirement (openType 2), as in
            // MainDB.IsOpenMap.
            if (
                (mapCfg.openType == 1 && mapCfg.openValue >= DB.MainDB.journeyInfo.minutiaId) ||
                (mapCfg.openType == 2 && DB.BattleArrayDB.GetHangHeroFightPower() < mapCfg.openValue)
                )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces the selection with up to chooseboss unlocked bosses that have isFirst == 1,
        /// chosen from the end of the sorted list.
        /// </summary>
        private void AutomaticSelect(EventContext context)
        {
            DotManager.PlayerDot(DotConst.BOOS_voluntarily_selectBtn);
            if (IsAutoOpen() == false)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 1);
                return;
            }

            for (int i = 0; i < bossList.Count; i++)
            {
                if (bossList[i].isAuto == 1)
                {
                    bossList[i].isAuto = 0;
                }
            }

            int count = 0;
            // Walking backwards picks the entries that WorldBossSort1 put last. With chooseboss 3
            // and five eligible bosses, counts 1 and 2 are marked and count 3 is marked before the
            // break.
            for (int i = bossList.Count - 1; i >= 0; i--)
            {
                if (IsOpenMap(bossList[i].mapId) && bossList[i].isFirst == 1)
                {
                    count++;
                    if (count < autoManageCfg.chooseboss)
                    {
                        bossList[i].isAuto = 1;
                    }
                    else if (count == autoManageCfg.chooseboss)
                    {
                        bossList[i].isAuto = 1;
                        break;
                    }
                }
            }

            // count counts eligible bosses, so this message appears only when none qualify.
            if (count == 0)
            {
                Mvc.Open(MessagePopupView.Name, "没有可勾选的首领。");
            }
            container.m_selectCount.text = SetNum(0) + "/" + autoManageCfg.chooseboss;
            RefreshBossList();
        }

        /// <summary>
        /// Fills one row: boss and map names, suggested power, checkbox state, countdown or locked
        /// text, go-button arg and checkbox lock. It binds the click handlers each time the row is
        /// drawn.
        /// </summary>
        private void BossRender(int index, GObject item)
        {
            var it = FairyILRObject.Cast<UI_Item>(item);
            var bossData = bossList[index];
            var mapCfg = TableManager.GetWorldMapData(bossData.mapId);
            var bossCfg = TableManager.GetNpcArmyData(mapCfg.BOSS_id);

            int fightPower = 0;
            long timestampMsec = -1;
            string timeStr = "";
            for (int i = 0; i < bossCfg.teamArray.Count; i++)
            {
                if (bossCfg.teamArray[i] != 0)
                {
                    fightPower += DB.HeroDB.GetMonsterFightPower(bossCfg.teamArray[i]);
                }
            }

            it.m_bossName.text = bossCfg.name;
            it.m_mapName.text = mapCfg.name;
            it.m_suggestFightingPower.text = bossCfg.fightValue.ToString();

            it.m_checkBtn.selected = bossData.isAuto == 1;

            if (IsOpenMap(bossData.mapId) == false)
            {
                timeStr = "未解锁";
                it.m_refreshTime.text = "[color=#D42222]" + timeStr;
            }
            else
            {
                DateTime nowTime = DateTime.Now;
                nowTime = nowTime.ToUniversalTime();
                var currentTime = (nowTime.Ticks - 621355968000000000) / 10000;
                // Division by 1000 leaves whole seconds until the boss refresh time, despite the
                // variable name; it stays -1 for locked maps.
                timestampMsec = (bossData.bossTime - currentTime) / 1000;
                TimeSpan t = new TimeSpan(0, 0, (int)timestampMsec);
                // A positive remainder is shown as hh:mm:ss; zero or less shows the refreshed
                // label.
                timeStr = timestampMsec > 0 ? Math.Floor(t.TotalHours).ToString().PadLeft(2, '0') + ":" + t.Minutes.ToString().PadLeft(2, '0') + ":" + t.Seconds.ToString().PadLeft(2, '0') : "已刷新";
                var color = "#0E8621";
                it.m_refreshTime.text = "[color=" + color + "]" + timeStr;
            }

            // Arg type 0 means challenge now, 1 locked map, 2 still counting down. A locked map
            // has -1 seconds and so stays 1. An open map with exactly 1 second left also gets 1.
            int type = timeStr == "已刷新" ? 0 : 1;
            if (timestampMsec > 1)
            {
                type = 2;
            }
            var arg = new Arg { mapId = mapCfg.id, type = type };

            var autoManageBean = TableManager.GetAutoManageData(currentNobiCfg.trusteeship[0].num2);

            // num2 == 0 means the nobility gives no managed-mode config, so the checkbox is always
            // covered; otherwise it is covered only after a non-type-1 trial has ended.
            if (currentNobiCfg.trusteeship[0].num2 == 0)
            {
                it.m_forbidCheckBtn.visible = true;
            }
            else
            {
                if (autoManageBean.try_type != 1)
                {
                    DateTime sendTime = DateTime.Now;
                    sendTime = sendTime.ToUniversalTime();
                    var time = (sendTime.Ticks - 621355968000000000) / 10000;
                    it.m_forbidCheckBtn.visible = time >= DB.MainDB.configStruct.time002;
                }
                else
                {
                    it.m_forbidCheckBtn.visible = false;
                }
            }

            // The row's boss object is stored on the checkbox so SetAuto can find its list
            // position by reference.
            it.m_checkBtn.data = bossData;
            OnClick(it.m_checkBtn.onClick, SetAuto);

            it.m_goBtn.data = arg;
            OnClick(it.m_goBtn.onClick, GoBoss);

            // Page 0 of the unlock controller is used only for locked maps, detected by the same
            // text set above.
            it.m_isUnlock.selectedIndex = timeStr == "未解锁" ? 0 : 1;

            it.m_mapName.data = mapCfg;
            OnClick(it.m_mapName.onClick, MapDropShow);
            it.m_bossName.data = mapCfg;
            OnClick(it.m_bossName.onClick, DropShow);
        }

        /// <summary>
        /// Validates a checkbox click that FairyGUI has already applied, and reverts it on any
        /// refusal. A click is refused for a locked map, an ended trial, a boss never cleared
        /// (isFirst 0) or a count over chooseboss. Otherwise the entry's isAuto is flipped and the
        /// counter is updated.
        /// </summary>
        private void SetAuto(EventContext context)
        {
            var data = (WorldBossStruct)((GObject)context.sender).data;
            var index = bossList.IndexOf(data);
            // The virtual list reuses children, so the data index must be mapped to the visible
            // child before reading the row.
            var childIndex = container.m_bossList.ItemIndexToChildIndex(index);
            var item = FairyILRObject.Cast<UI_Item>(container.m_bossList.GetChildAt(childIndex));
            // A locked row is recognised by the exact colored text BossRender writes for locked
            // maps.
            if (item.m_refreshTime.text == "[color=#D42222]未解锁")
            {
                Mvc.Open(MessagePopupView.Name, "场景地图未解锁。");
                item.m_checkBtn.selected = false;
                return;
            }

            if (currentNobiCfg.trusteeship[0].num2 == 0 && autoManageCfg.try_type != 1)
            {
                DateTime sendTime = DateTime.Now;
                sendTime = sendTime.ToUniversalTime();
                var time = (sendTime.Ticks - 621355968000000000) / 10000;
                if (time >= _configStruct.time002)
                {
                    Mvc.Open(WorldBossLimitPopupView.Name, 1);
                    item.m_checkBtn.selected = false;
                    return;
                }
            }

            if (autoManageCfg.try_type != 1)
            {
                DateTime sendTime = DateTime.Now;
                sendTime = sendTime.ToUniversalTime();
                var time = (sendTime.Ticks - 621355968000000000) / 10000;
                if (time >= _configStruct.time002)
                {
                    Mvc.Open(WorldBossLimitPopupView.Name, 1);
                    item.m_checkBtn.selected = false;
                    return;
                }
            }

            if (data.isFirst == 0)
            {
                Mvc.Open(MessagePopupView.Name, "不能勾选未通关过的首领。");
                item.m_checkBtn.selected = false;
                return;
            }

            if (item.m_checkBtn.selected)
            {
                // data.isAuto is still 0 here, so SetNum(1) is the count after this check: with
                // chooseboss 3 and 3 already checked it gives 4 and the click is undone.
                if (SetNum(1) > autoManageCfg.chooseboss)
                {
                    Mvc.Open(MessagePopupView.Name, "最多只能勾选" + autoManageCfg.chooseboss + "个。");
                    item.m_checkBtn.selected = false;
                    return;
                }

                // data is the list element itself, so this flip already updates bossList; the loop
                // sets entries with the same id to the same value.
                data.isAuto = data.isAuto == 1 ? 0 : 1;
                for (int i = 0; i < bossList.Count; i++)
                {
                    if (bossList[i].id == data.id)
                    {
                        bossList[i].isAuto = data.isAuto;
                    }
                }
                container.m_selectCount.text = SetNum(0) + "/" + autoManageCfg.chooseboss;
            }
            else
            {
                // Unchecking is refused while the count minus one still exceeds chooseboss, e.g. 5
                // checked with limit 3 gives 4 > 3.
                if (SetNum(-1) > autoManageCfg.chooseboss)
                {
                    Mvc.Open(MessagePopupView.Name, "最多只能勾选" + autoManageCfg.chooseboss + "个。");
                    item.m_checkBtn.selected = true;
                    return;
                }
                data.isAuto = data.isAuto == 1 ? 0 : 1;
                for (int i = 0; i < bossList.Count; i++)
                {
                    if (bossList[i].id == data.id)
                    {
                        bossList[i].isAuto = data.isAuto;
                    }
                }
                container.m_selectCount.text = SetNum(0) + "/" + autoManageCfg.chooseboss;
            }
        }

        private void MapDropShow(EventContext context)
        {
            var data = (WorldMapBean)((GObject)context.sender).data;
            Mvc.Open(WorldMapInfoByBossView.Name, data);
        }

        /// <summary>
        /// Teleports to a boss map and challenges it when the row's Arg type is 0; types 1 and 2
        /// only show a message.
        /// </summary>
        private void GoBoss(EventContext context)
        {
            DotManager.PlayerDot(DotConst.BOOS_goBtn);
            var args = (Arg)((GObject)context.sender).data;

            // A nobility whose maptrans num2 is 0 cannot teleport at all; the popup receives 2
            // instead of the 1 used elsewhere.
            if (currentNobiCfg.maptrans[0].num2 == 0)
            {
                Mvc.Open(WorldBossLimitPopupView.Name, 2);
                return;
            }

            // Only a jump to a different map uses up the teleport quota; num1 is the allowed
            // number of jumps.
            if (args.mapId != DB.MainDB.playerInfoStruct.map && DB.MainDB.configStruct.mapJumpTimes >= currentNobiCfg.maptrans[0].num1)
            {
                Mvc.Open(WorldMapTeleportTipPopupView.Name, null);
                return;
            }

            if (args.type == 0)
            {
                Mvc.Close(JourneyLosePopupView.Name, false);
                Mvc.Close(JourneyWinPopupView.Name, false);
                GameLog.WenDebug("挑战BOSS");
                // The challenge starts in GoBossSuccess once the map change completes; this window
                // closes right away.
                Mvc.Send(NC.Go_World_Map, new JourneyView.GoMapArg { isFast = true, mapId = args.mapId, callback = GoBossSuccess });
                Close();
            }
            if (args.type == 1)
            {
                Mvc.Open(WorldBossUnopenPopupView.Name, "首领实力很强，请先解锁该地图。");
            }
            if (args.type == 2)
            {
                Mvc.Open(WorldBossUnopenPopupView.Name, "首领还没复活");
            }
        }

        /// <summary>
        /// Callback from the map jump; sends the boss challenge after arrival.
        /// </summary>
        private void GoBossSuccess(int mapId)
        {
            GameLog.LiInfo(string.Format("收到的地图id: {0}", mapId));
            Mvc.Send(NC.Challenge_Boss, null);
        }

        /// <summary>
		/// 展示奖励界面
		/// </summary>
		/// <param name="context"></param>
        private void DropShow(EventContext context)
        {
            var data = (WorldMapBean)((GObject)context.sender).data;
            Mvc.Open(WorldBossDropPopupView.Name, data);
        }

        /// <summary>
        /// Resetting numItems makes the virtual list redraw every visible row through BossRender.
        /// </summary>
        private void RefreshBossList()
        {
            container.m_bossList.numItems = bossList.Count;
        }

        /// <summary>
        /// Counts checked bosses in the local list and adds num, so callers can test the count
        /// after a pending change (1) or an uncheck (-1).
        /// </summary>
        public int SetNum(int num)
        {
            var c = 0;
            for (int i = 0; i < bossList.Count; i++)
            {
                if (bossList[i].isAuto == 1)
                {
                    c += 1;
                }
            }

            return c + num;
        }

        /// <summary>
        /// Both loop timers are cleared so SetTryTime and RefreshBossList stop touching the
        /// container after close.
        /// </summary>
        public override void OnClose()
        {
            UnityTick.timer.ClearTimer(tickID);
            UnityTick.timer.ClearTimer(tickId);
            base.OnClose();
            Mvc.Send(NC.FunctionGuide_CheckView, null);
        }

        /// <summary>
        /// Data for a row's go button: target map and whether the boss can be challenged (0), is
        /// locked (1) or is still respawning (2).
        /// </summary>
        private class Arg
        {
            public int mapId;
            public int type;
        }
    }
}
