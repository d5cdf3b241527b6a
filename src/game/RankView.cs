/*
 * Drives a ranking window with three modules chosen by m_moduleTab: hero gold-fight ranks (index
 * 0), occupy ranks (1) and the arena top list (2). Each module sends a SocketRequests call;
 * replies reach the handlers registered with onCmd in OnOpen (or the UpdateOccupyRank notice for
 * occupy ranks), which store the data and set numItems on a virtual list whose renderer reads that
 * data by index. Hero ranks are filtered by m_heroTab: 0 is all heroes, 1 to 3 are pinned hero
 * types saved in PlayerPrefs, and 4 is a type picked from the hero type list. A one-second loop
 * counts down to DB.MainDB.rankRefreshRestTime and re-requests the current module when it runs
 * out. Init must run before OnOpen, because it builds the sorted config array that the renderers
 * and the pinned selection depend on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.common;
using game.constant;
using game.module.common;
using game.proto;
using game.protocol;
using game.tab;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using EventCallback0 = FairyGUI.EventCallback0;
using EventCallback1 = FairyGUI.EventCallback1;
using EventContext = FairyGUI.EventContext;


namespace game
{
    /// <summary>
    /// Window level 2 view on the windows layer whose container is a UI_RankView.
    /// </summary>
    public class RankView : fairy.FairyBaseView<game.ui.Rank.UI_RankView, object, object>
    {
        public static readonly string Name = typeof(RankView).FullName;
        

        /// <summary>
        /// Optional argument to OnOpen; defualtTab is written straight into
        /// m_moduleTab.selectedIndex, so 0 to 2 match the branches in OnChangeModuleTab.
        /// </summary>
        public class Arg
        {
            public int defualtTab;
        }

        /// <summary>
        /// All GoldFight configs, sorted by SortConst.HeroRankSort1 in Init; positions in this
        /// array are the values kept in heroTypeSelection and the item indices of m_heroTypeList.
        /// </summary>
        private GoldFightBean[] heroRankCfgs;
        /// <summary>
        /// Positions in heroRankCfgs, not config ids; OnClickHeroTypeCheckboxBtn keeps at most
        /// three, and their order decides pinned slots 1 to 3 on confirm.
        /// </summary>
        private List<int> heroTypeSelection = new List<int>();
        /// <summary>
        /// The latest replies; renderers index into these lists, so each handler stores the reply
        /// before raising numItems.
        /// </summary>
        private GetHeroGoldRankResponse heroRankData;
        private GetEquipGoldRankResponse heroEquipRankData;
        private GetArenaTopListResponse arenaRankData;

        /// <summary>
        /// Starts at -1 and is passed to DoLoop with the callback; the id DoLoop returns is kept
        /// here.
        /// </summary>
        private int tick = -1;
        private Arg arg;

        /// <summary>
        /// Row clicked in the hero rank list, held until the GetRankHeroInfo reply arrives; a
        /// second click before the reply replaces it.
        /// </summary>
        private GoldRankStruct clickHero;

        public RankView()
        {
            resPath = "ui/Rank";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Configs are sorted before SetTopHerosTypeIndex runs, because the indices it restores are
        /// positions in the sorted array.
        /// </summary>
        public override void Init()
        {
            ui.Rank.RankBinder.BindAll();
            InitContainer(ui.Rank.UI_RankView.CreateInstance());
            OnMvc(NC.Worship_Red, Worship_Red);
            OnMvc(NC.UpdateOccupyRank, UpdateOccupyRank);
            var dict = TableManagerExt.GetGoldFightTable();
            heroRankCfgs = dict.Values.ToArray();
            Array.Sort(heroRankCfgs, SortConst.HeroRankSort1);

            SetTopHerosTypeIndex(heroTypeSelection);

            container.m_moduleTab.onChanged.Add(OnChangeModuleTab);
            container.m_heroTab.onChanged.Add(OnChangeHeroTab);
            container.m_isSettingHeroTopTab.onChanged.Add(OnChangeSetHeroTopTab);
            container.m_heroRankList.itemRenderer = HeroRankItemRenderer;
            container.m_heroRankList.SetVirtual();
            container.m_equipRankList.itemRenderer = RankListRender;
            container.m_equipRankList.SetVirtual();
            container.m_heroTypeList.itemRenderer = HeroTypeItemRenderer;
            container.m_heroTypeList.SetVirtual();
            container.m_arenaRankList.itemRenderer = ArenaRankItemRenderer;
            container.m_arenaRankList.SetVirtual();
            container.m_bottomTip.SetVar("countTip", heroTypeSelection.Count.ToString()).FlushVars();

            SetWorshipBtnAndRed();
        }

        /// <summary>
        /// The notice payload must be a boxed bool, otherwise the cast throws.
        /// </summary>
        void Worship_Red(object data)
        {
            var state = (bool) data;
            container.m_worshipRed.visible = state;
        }

        /// <summary>
        /// With a null param the module tab keeps its current index and no occupy request is sent;
        /// OnChangeHeroTab is still called below, so a hero rank request goes out on every open.
        /// </summary>
        public override void OnOpen(object param)
        {
            if (param != null)
            {
                arg = (Arg) param;
                container.m_moduleTab.selectedIndex = arg.defualtTab;
                SocketRequests.GetOccupyRank();
            }

            container.m_heroTypeList.numItems = heroRankCfgs.Length;
            OnClick(container.m_achieveBtn.onClick, OnClickAchieveBtn);
            OnClick(container.m_heroRankAward1.onClick, OnClickHeroRankAwardBtn);
            OnClick(container.m_heroRankAward2.onClick, OnClickHeroRankAwardBtn);
            OnClick(container.m_heroRankAward3.onClick, OnClickHeroRankAwardBtn);
            OnClick(container.m_closeBtn.onClick, OnCloseBtn);
            OnClick(container.m_setHeroTypeTopBtn.onClick, ShowHeroTypeTopSetting);
            OnClick(container.m_confirmHeroTypeSettingBtn.onClick, OnClickConfirmHeroTypeSetting);
            OnClick(container.m_worshipBtn.onClick, OnClickWorshipBtn);
            OnClick(container.m_heroRankTabBtn.onClick, OnClickHeroRankTabBtn);
            OnClick(container.m_equipRankTabBtn.onClick, OnClickEquipRankTabBtn);
            OnClick(container.m_arenaModuleTab.onClick, OnClickArenaModuleTabBtn);

            onCmd(CmdConst.S_GetHeroGoldRank, GetHeroGoldRank);
            onCmd(CmdConst.S_GetArenaTopList, GetArenaTopList);
            onCmd(CmdConst.S_GetRankHeroInfo, GetRankHeroInfo);
            onCmd(CmdConst.S_GetRankEquipInfo, GetRankEquipInfo);
            onCmd(CmdConst.S_GetArenaTopInfo, GetArenaTopInfo);
            // The arena tab responds to touch only if the arena system is open; controller index 1
            // shows its closed state.
            container.m_arenaModuleTab.touchable = DB.MainDB.isOpenSystem(MainConst.EnumSystemType.ARENA);
            container.m_arenaModuleTab.m_c_isClose.selectedIndex = container.m_arenaModuleTab.touchable ? 0 : 1;

           


            OnChangeHeroTab();
            SetTopHeroTypeTabs();
            // One direct call makes the countdown label correct at once, before the first
            // one-second tick.
            RefreshTime();
            tick = UnityTick.timer.DoLoop(1000, RefreshTime, tick);
            
           
            
        }

        private void OnClickArenaModuleTabBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.StadiumBtn);
        }

        private void OnClickEquipRankTabBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Artifact_templeBtn);
            
        }

        private void OnClickHeroRankTabBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.godstempleBtn);
        }

        private void OnClickWorshipBtn(EventContext context)
        {
            Mvc.Open(WorshipView.Name);
            DotManager.PlayerDot(DotConst.worshipBtn);
        }


        public void UpdateRank()
        {
            OnChangeModuleTab();
        }

     

        /// <summary>
        /// Example: 125400 ms left gives timeByS 125, timeByTmp 125, label "02 : 05". The % 3600
        /// drops whole hours, so only minutes inside the hour are shown. At zero or below, the
        /// deadline is reset to now plus 300000 ms (five minutes), the label shows "05 : 00" and
        /// the current module is re-requested. The deadline is kept in DB.MainDB, so the countdown
        /// carries on across closing and reopening the window.
        /// </summary>
        void RefreshTime()
        {
            var time = TimeUtils.GetCurrentTimestamp();
            float timeByMSec = Mathf.Max(DB.MainDB.rankRefreshRestTime - time, 0);
            if (timeByMSec <= 0)
            {
                DB.MainDB.rankRefreshRestTime = time + 300000;
                timeByMSec = (float) 300000;
                UpdateRank();
            }

            var timeByS = Mathf.Floor(timeByMSec * 0.001f);
            var timeByTmp = Mathf.Floor(timeByS % 3600);
            container.m_time.SetVar("time", $"{Mathf.Floor(timeByTmp / 60):00} : {(timeByS % 60):00}").FlushVars();
        }

        /// <summary>
        /// Entering settings mode (index 1) or staying on the all-heroes tab only refreshes the
        /// worship button; leaving settings with a type tab selected re-requests that tab's ranks.
        /// </summary>
        void OnChangeSetHeroTopTab()
        {
            if (container.m_isSettingHeroTopTab.selectedIndex == 1 || container.m_heroTab.selectedIndex == 0)
            {
                SetWorshipBtnAndRed();

                RefreshHeroActivity();
            }
            else
            {
                OnChangeHeroTab();
            }
        }

        /// <summary>
        /// The red dot is synced from DB.RankDB only while the button is visible; in settings mode
        /// it keeps its last state.
        /// </summary>
        void SetWorshipBtnAndRed()
        {
            container.m_worshipBtn.visible = container.m_isSettingHeroTopTab.selectedIndex == 0;

            if (container.m_worshipBtn.visible)
            {
                container.m_worshipRed.visible = DB.RankDB.isWorshipRed;
            }
        }

        /// <summary>
        /// Tabs 1 to 4 carry their GoldFightBean in the data of child heroTypeTab{n}, set by
        /// SetTopHeroTypeTab or OnClickHeroTypeItemAvatar; if that data is null no request is sent
        /// and the list keeps its old rows. Tab 0 requests with id 0.
        /// </summary>
        void OnChangeHeroTab()
        {
            if (container.m_heroTab.selectedIndex == 0)
            {
                SocketRequests.GetHeroGoldRank(0);
            }
            else if (container.m_heroTab.selectedIndex != 0)
            {
                var tabData = (GoldFightBean) container
                    .GetChild(string.Format("heroTypeTab{0}", container.m_heroTab.selectedIndex)).data;
                if (tabData != null)
                {
                    SocketRequests.GetHeroGoldRank(tabData.id);
                }
            }
        }

        /// <summary>
        /// Indices other than 0 to 2 send nothing. Occupy rows are shown from DB.RankDB.occupyRank
        /// when the UpdateOccupyRank notice arrives.
        /// </summary>
        void OnChangeModuleTab()
        {
            if (container.m_moduleTab.selectedIndex == 0)
            {
                OnChangeHeroTab();
            }
            else if (container.m_moduleTab.selectedIndex == 1)
            {
                SocketRequests.GetOccupyRank();
            }
            else if (container.m_moduleTab.selectedIndex == 2)
            {
                SocketRequests.GetArenaTopList();
            }
        }


        /// <summary>
        /// Shown only for ranks 1 to 3 with a config; for example rank 2 loads "title/" + icon_2.
        /// </summary>
        void SetTitle(FairyGUI.GLoader view, int rank, GoldFightBean rankCfg)
        {
            var showTitle = rankCfg != null && rank <= 3 && rank >= 1;
            view.visible = showTitle;
            if (!showTitle) return;

            if (rank == 1)
            {
                view.url = "title/" + rankCfg.icon_1;
            }
            else if (rank == 2)
            {
                view.url = "title/" + rankCfg.icon_2;
            }
            else if (rank == 3)
            {
                view.url = "title/" + rankCfg.icon_3;
            }
        }

        /// <summary>
        /// numItems is set after heroRankData is replaced, so the virtual list renders from the new
        /// reply.
        /// </summary>
        void GetHeroGoldRank(object data)
        {
            heroRankData = (GetHeroGoldRankResponse) data;

            RefreshHeroActivity();
            if (heroRankData != null)
            {
                GameLog.LiInfo(string.Format("排行数量: {0}", heroRankData.rankList.Count));
                container.m_heroRankList.numItems = heroRankData.rankList.Count;
            }
        }

        void RefreshHeroActivity()
        {
        }

        /// <summary>
        /// Fills the award view heroRankAward{rank}. Every reward list must be non-empty and
        /// power_add non-zero (it is the divisor below), otherwise an error popup opens and the
        /// view is hidden.
        /// </summary>
        void SetHeroRankActivityAwards(int heroTid, int rank,
            int fightPower)
        {
            var view = container.GetChild("heroRankAward" + rank).Cast<ui.Common.UI_AwardItem>();
            var goldCfg = TableManager.GetGoldFightData(heroTid);
            if (goldCfg == null ||
                goldCfg.reward_1.Count <= 0 ||
                goldCfg.reward_2.Count <= 0 ||
                goldCfg.reward_3.Count <= 0 ||
                goldCfg.reward_add.Count <= 0 ||
                goldCfg.reward_ceiling.Count <= 0 ||
                goldCfg.power_add == 0)
            {
                Mvc.Open(MessagePopupView.Name, "配表错误");

                view.data = null;
                view.visible = false;
                return;
            }

            // Base reward is entry 0 of reward_1, reward_2 or reward_3 by rank. Bonus is
            // reward_add[0].amount times whole power_add steps above power_start, capped at
            // reward_ceiling[0].amount. Example: power_start 1000, fightPower 3500, power_add
            // 1000, reward_add 5, ceiling 8, base 10: 2500 / 1000 = 2, 5 * 2 = 10, capped to 8,
            // total 18.
            var powerDiff = (fightPower - goldCfg.power_start);
            //奖品
            var itemTid = -1;
            var itemCount = 0;
            if (rank == 1)
            {
                itemTid = goldCfg.reward_1[0].id;
                itemCount = goldCfg.reward_1[0].amount;
            }
            else if (rank == 2)
            {
                itemTid = goldCfg.reward_2[0].id;
                itemCount = goldCfg.reward_2[0].amount;
            }
            else if (rank == 3)
            {
                itemTid = goldCfg.reward_3[0].id;
                itemCount = goldCfg.reward_3[0].amount;
            }

            if (powerDiff > 0)
            {
                itemCount += Mathf.Min(
                    goldCfg.reward_add[0].amount * (powerDiff / goldCfg.power_add),
                    goldCfg.reward_ceiling[0].amount);
            }

            // Ranks outside 1 to 3 leave itemTid at -1 and the view is hidden.
            if (itemTid == -1)
            {
                view.visible = false;
                return;
            }

            view.visible = true;
            var itemData = new ItemTempClass();
            itemData.tid = itemTid;
            itemData.count = itemCount;
            // The tid and count are kept on the view's data next to what SetAwardItem draws.
            view.data = itemData;

            UICommonUtils.SetAwardItem(view, itemTid, itemCount);
        }


        /// <summary>
        /// Turns the saved config ids of slots 1 to 3 back into positions in heroRankCfgs. Slots
        /// with no key, or whose id is not in the configs, are skipped, so later slots move up:
        /// slot 1 unknown and slot 2 at position 5 gives [5].
        /// </summary>
        void SetTopHerosTypeIndex(List<int> result)
        {
            result.Clear();
            for (int i = 1; i <= 3; i++)
            {
                var settingDataKey = string.Format("RankHeroTypeTab{0}Setting", i);
                if (PlayerPrefs.HasKey(settingDataKey))
                {
                    for (int j = 0; j < heroRankCfgs.Length; j++)
                    {
                        if (heroRankCfgs[j].id == PlayerPrefs.GetInt(settingDataKey))
                        {
                            result.Add(j);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All three tabs are cleared first because an unsaved slot takes the first config not
        /// already on a tab, checked through the tabs' data; stale data would wrongly block
        /// configs. Slots are filled in order 1, 2, 3, so earlier slots claim free configs first.
        /// </summary>
        void SetTopHeroTypeTabs()
        {
            container.m_heroTypeTab1.data = null;
            container.m_heroTypeTab2.data = null;
            container.m_heroTypeTab3.data = null;
            SetTopHeroTypeTab(1);
            SetTopHeroTypeTab(2);
            SetTopHeroTypeTab(3);
        }

        /// <summary>
        /// A saved slot loads its config by id and shows "???" with null data if the table has no
        /// such id; an unsaved slot takes the first free config, or "???" if none is free.
        /// </summary>
        void SetTopHeroTypeTab(int i)
        {
            var settingDataKey = string.Format("RankHeroTypeTab{0}Setting", i);
            var heroTypeTabBtn = container.GetChild(string.Format("heroTypeTab{0}", i)).asButton;
            if (PlayerPrefs.HasKey(settingDataKey))
            {
                var data = TableManager.GetGoldFightData(PlayerPrefs.GetInt(settingDataKey));
                if (data != null)
                {
                    heroTypeTabBtn.text = data.name;
                    heroTypeTabBtn.data = data;
                }
                else
                {
                    heroTypeTabBtn.text = "???";
                    heroTypeTabBtn.data = null;
                }
            }
            else
            {
                var data = GetFreeHeroTypeTabId();
                if (data != null)
                {
                    heroTypeTabBtn.text = data.name;
                    heroTypeTabBtn.data = data;
                }
                else
                {
                    heroTypeTabBtn.text = "???";
                    heroTypeTabBtn.data = null;
                }
            }
        }

        /// <summary>
        /// Walks heroRankCfgs in sorted order and returns the first config not on tabs 1 to 3, or
        /// null when every config is already used.
        /// </summary>
        GoldFightBean GetFreeHeroTypeTabId()
        {
            for (int i = 0; i < heroRankCfgs.Length; i++)
            {
                var cfg = heroRankCfgs[i];
                if (!IsSetOnHeroTypeTab(cfg.id))
                {
                    return cfg;
                }
            }

            return null;
        }


        /// <summary>
        /// Checks the configs currently set on tabs 1 to 3, not PlayerPrefs.
        /// </summary>
        bool IsSetOnHeroTypeTab(int heroRankCfgId)
        {
            // Tab 4 is not checked, so a config shown there can still be chosen for slots 1 to 3.
            for (int i = 1; i <= 3; i++)
            {
                var data = (GoldFightBean) container
                    .GetChild(string.Format("heroTypeTab{0}", i)).asButton.data;
                if (data != null && heroRankCfgId == data.id)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// All three keys are deleted first so slots beyond the new selection count lose their old
        /// ids. Example: selection [7, 2] saves slot 1 = heroRankCfgs[7].id and slot 2 =
        /// heroRankCfgs[2].id; slot 3 has no key and SetTopHeroTypeTab fills it with the first free
        /// config.
        /// </summary>
        void OnClickConfirmHeroTypeSetting(EventContext context)
        {
            for (int i = 1; i <= 3; i++)
            {
                var settingDataKey = string.Format("RankHeroTypeTab{0}Setting", i);
                if (PlayerPrefs.HasKey(settingDataKey))
                {
                    PlayerPrefs.DeleteKey(settingDataKey);
                }
            }

            for (int i = 0; i < heroTypeSelection.Count; i++)
            {
                PlayerPrefs.SetInt(string.Format("RankHeroTypeTab{0}Setting", i + 1),
                    heroRankCfgs[heroTypeSelection[i]].id);
            }

            SetTopHeroTypeTabs();
            container.m_isSettingHeroTopTab.selectedIndex = 0;
            SetWorshipBtnAndRed();
        }

        /// <summary>
        /// The row's rank is index + 1; passing int.MaxValue as lowestRank makes every rank above 3
        /// show its number.
        /// </summary>
        void HeroRankItemRenderer(int index, FairyGUI.GObject item)
        {
            var view = item.Cast<ui.Rank.UI_HeroRankItem>();
            var rank = index + 1;
            var rankData = heroRankData.rankList[index];
            var cfg = TableManager.GetGoldFightData(rankData.showId);
            
            view.m_playerName.text = rankData.name;
            view.m_fightPower.text = rankData.warPower.ToString();
            var heroCfg = TableManager.GetXqHeroRoleData(rankData.showId);
            var heroModel = new NewHeroModel().SetHeroLocalData(
                rankData.showId,
                Const.HeroResourceType.ICON
            );
            heroModel.level = rankData.level;
            heroModel.star = rankData.star;
            
            
            if (rankData.robot == 1)
            {
                UICommonUtils.SetNewHeroIcon(view.m_heroHead, heroModel);
            }
            else
            {
                UICommonUtils.SetNewHeroIcon(view.m_heroHead, heroModel);
            }


            SetRankWord(view.m_rankWord.Cast<ui.Rank.UI_RankIcon>(), rank, int.MaxValue);
            SetRankBg(view.m_c_rank, rank);

            view.m_heroHead.data = rankData;
            // Set replaces earlier handlers, so a recycled row item does not collect duplicate
            // click handlers.
            view.m_heroHead.onClick.Set(OnClickHeroAvatar);
            // On the all-heroes tab every icon uses rank state 1; on a type tab the first row uses
            // 1, rows 1 to 19 use 2, and rows from index 20 on leave the controller as it is.
            var iconView = view.m_heroHead.Cast<ui.Common.UI_HeroIcon>();
            // 全部型标签
            if (container.m_heroTab.selectedIndex == 0)
            {
                iconView.m_c_rank.selectedIndex = 1;
            }
            else
            {
                if (index == 0)
                {
                    iconView.m_c_rank.selectedIndex = 1;
                }
                else if (index < 20)
                {
                    iconView.m_c_rank.selectedIndex = 2;
                }
            }
        }

        /// <summary>
        /// The sender's data is the GoldRankStruct stored on the head icon by HeroRankItemRenderer.
        /// </summary>
        void OnClickHeroAvatar(EventContext context)
        {
            var data = (GoldRankStruct) ((FairyGUI.GObject) context.sender).data;
            clickHero = data;
            SocketRequests.GetRankHeroInfo(data.showId, data.id, data.playerId);
        }

        /// <summary>
        /// Combines the reply (hero id, awaken level) with star, level, power and quality from
        /// clickHero, then opens HeroManalTipsView for the reply's hero id.
        /// </summary>
        void GetRankHeroInfo(object data)
        {
            var response = (GetRankHeroInfoResponse) data;
            var heroRank =
                new NewHeroModel().SetHeroLocalData(response.heroId, Const.HeroResourceType.ICON);

            heroRank.star = clickHero.star;
            heroRank.level = clickHero.level;
            heroRank.fightPower = clickHero.warPower;
            heroRank.quality = clickHero.aptitude;
            heroRank.awakenLv = response.awakenLv;

            var arg = new HeroManalTipsViewArg(response.heroId, false);
            Mvc.Open(HeroManalTipsView.Name, arg);
        }

        /// <summary>
        /// The visibility of m_selected is the checkbox state. Unchecking removes the stored config
        /// position by value; checking is refused with a popup once three are chosen, and nothing
        /// changes.
        /// </summary>
        void OnClickHeroTypeCheckboxBtn(EventContext context)
        {
            var view = context.sender.Cast<ui.Rank.UI_CheckboxBtn>();
            var heroRankCfgIndex = (int) view.data;
            if (view.m_selected.visible)
            {
                view.m_selected.visible = false;
                heroTypeSelection.Remove(heroRankCfgIndex);
            }
            else
            {
                if (heroTypeSelection.Count >= 3)
                {
                    Mvc.Open(MessagePopupView.Name, "置顶数量达到上限");
                    return;
                }

                view.m_selected.visible = true;
                heroTypeSelection.Add(heroRankCfgIndex);
            }

            container.m_bottomTip.SetVar("countTip", heroTypeSelection.Count.ToString()).FlushVars();
        }

        /// <summary>
        /// index is a position in heroRankCfgs; the check mark is recomputed from heroTypeSelection
        /// on each render, so recycled items match the current selection.
        /// </summary>
        void HeroTypeItemRenderer(int index, FairyGUI.GObject item)
        {
            var cfg = heroRankCfgs[index];
            var view = item.Cast<ui.Rank.UI_HeroTypeItem>();
            view.m_name.text = cfg.name;
            view.m_avatar.data = cfg;
            view.m_avatar.onClick.Set(OnClickHeroTypeItemAvatar);
            view.m_checkboxBtn.data = index;
            view.m_checkboxBtn.onClick.Set(OnClickHeroTypeCheckboxBtn);
            view.m_checkboxBtn.m_selected.visible = heroTypeSelection.IndexOf(index) != -1;

            var heroCfg = new NewHeroModel().SetHeroLocalData(
                cfg.id,
                Const.HeroResourceType.ICON
            );

            var heroIconView = view.m_avatar.Cast<ui.Common.UI_heroHeadBtn>();
            heroIconView.m_iron.SetSprite("atlas_hero_head_icon", heroCfg.icon);
            heroIconView.m_headFrame.SetSprite("atlas_common", "head_round" + heroCfg.quality);
            heroIconView.m_level.visible = false;
            heroIconView.m_awakenLevel.visible = false;
        }


        /// <summary>
        /// Shows a type picked from the list on tab 4 by storing its config there, requests its
        /// ranks directly and leaves settings mode.
        /// </summary>
        void OnClickHeroTypeItemAvatar(EventContext context)
        {
            // 英雄类型tab
            var data = (GoldFightBean) ((FairyGUI.GObject) context.sender).data;
            SocketRequests.GetHeroGoldRank(data.id);
            container.m_heroTypeTab4.data = data;
            container.m_heroTab.selectedIndex = 4;
            container.m_isSettingHeroTopTab.selectedIndex = 0;
            SetWorshipBtnAndRed();
        }

        void ShowHeroTypeTopSetting(EventContext context)
        {
            container.m_isSettingHeroTopTab.selectedIndex = 1;
            SetWorshipBtnAndRed();
        }

        void OnClickHeroRankAwardBtn(EventContext context)
        {
        }

        /// <summary>
        /// Rows come from DB.RankDB.occupyRank, whose count UpdateOccupyRank sets as numItems.
        /// </summary>
        void RankListRender(int index, FairyGUI.GObject item)
        {
            var occupyStruct = DB.RankDB.occupyRank[index];
            var rank = index + 1;
            var view = item.Cast<ui.Rank.UI_MapRankItem>();
            SetRankBg(view.m_rankC, rank);

            view.m_occupyNum.text = occupyStruct.occupyNum.ToString();
            view.m_battleValue.text = occupyStruct.fighting.ToString();
            var head = view.m_headIcon.Cast<ui.Common.UI_PlayerHeadIcon>();
            head.m_playerName.text = occupyStruct.name;

            int heroTid;
            // If icon is not a number, TryParse leaves heroTid at 0 and the sprite branch is used.
            int.TryParse(occupyStruct.icon, out heroTid);


            var head2 = view.m_headIcon.GetChild("headIcon").Cast<ui.Common.UI_Hero>();
            // Icon ids 1 to 5 use the default head URL; any other value loads sprite "Hero_" +
            // icon from the hero head atlas.
            if (heroTid == 1 ||
                heroTid == 2 ||
                heroTid == 3 ||
                heroTid == 4 ||
                heroTid == 5)
            {
                head2.m_icon.url = UICommonUtils.GetDefaultHeadUrl(heroTid);
            }
            else
            {
                head2.m_icon.SetSprite("atlas_hero_head_icon", "Hero_" + occupyStruct.icon);
            }

            var view2 = view.m_occupyTitle.Cast<ui.Common2.UI_OccupyTitle>();
            // occupyNum 1 to 4 maps to controller index 0 to 3 and 5 or more to 4; zero or less
            // leaves the controller as it is.
            if (occupyStruct.occupyNum == 1)
            {
                view2.m_c_rank.selectedIndex = 0;
            }
            else if (occupyStruct.occupyNum == 2)
            {
                view2.m_c_rank.selectedIndex = 1;
            }
            else if (occupyStruct.occupyNum == 3)
            {
                view2.m_c_rank.selectedIndex = 2;
            }
            else if (occupyStruct.occupyNum == 4)
            {
                view2.m_c_rank.selectedIndex = 3;
            }
            else if (occupyStruct.occupyNum >= 5)
            {
                view2.m_c_rank.selectedIndex = 4;
            }
        }

        /// <summary>
        /// The detail popup opens only when equipId is found in both the item and the equip tables;
        /// otherwise an alert shows the id.
        /// </summary>
        void GetRankEquipInfo(object data)
        {
            var response = (GetRankEquipInfoResponse) data;
            var cnt = TableManager.GetItemData(response.equipId);
            var cnt2 = TableManager.GetEquipData(response.equipId);
            if (cnt == null || cnt2 == null)
            {
                AlertView.GetInstance().Show("错误: " + response.equipId, null);
                return;
            }

            Mvc.Open(EquipRankDetailPopupView.Name, response);
        }

        /// <summary>
        /// After closing, FunctionGuide_CheckView is sent.
        /// </summary>
        void OnCloseBtn(EventContext context)
        {
            Close();
            Mvc.Send(NC.FunctionGuide_CheckView, null);
        } 

        /// <summary>
        /// The all-heroes tab has no single config, so nothing opens there; other tabs pass their
        /// config id to HeroRankInfoPopupView.
        /// </summary>
        void OnClickAchieveBtn(EventContext context)
        {
            if (container.m_heroTab.selectedIndex == 0)
            {
                return;
            }

            var data = (GoldFightBean) container
                .GetChild("heroTypeTab" + container.m_heroTab.selectedIndex).asButton.data;
            Mvc.Open(HeroRankInfoPopupView.Name, new HeroRankInfoPopupView.Arg()
            {
                tid = data.id
            });
        }


        void GetArenaTopList(object data)
        {
            arenaRankData = (GetArenaTopListResponse) data;
            container.m_arenaRankList.numItems = arenaRankData.list.Count;
        }

        /// <summary>
        /// Without a stage config for the row's points, the rank name is "???", award and rank word
        /// are hidden and the award step is skipped. Otherwise the award for rank index + 1 shows
        /// only its first reward.
        /// </summary>
        void ArenaRankItemRenderer(int index, FairyGUI.GObject item)
        {
            var data = arenaRankData.list[index];
            var view = item.Cast<ui.Rank.UI_ArenaRankItem>();
            var rank = index + 1;
            SetRankBg(view.m_rankC, rank);

            view.m_playerName.data = data;
            view.m_playerName.onClick.Set(OnClickPlayerName);
            view.m_playerName.text = data.name;
            view.m_score.text = data.point.ToString();

            var rankTemplate = DB.MainDB.GetStageData(data.point);
            if (rankTemplate == null)
            {
                view.m_rankName.text = "???";
                view.m_awardicon.visible = false;
                view.m_rankWord.visible = false;
                return;
            }

            view.m_rankName.text = rankTemplate.name;
            view.m_awardicon.visible = true;
            view.m_rankWord.visible = true;

            var awardCfg = DB.MainDB.GetRankAward(index + 1);
            if (awardCfg == null)
            {
                view.m_awardicon.visible = false;
            }
            else
            {
                view.m_awardicon.visible = true;
                var itemModel =
                    new NewItemModel().SetItemLocalData(awardCfg.rewards[0].tid, awardCfg.rewards[0].num);
                UICommonUtils.SetRewardItem(view.m_awardicon, itemModel, true);
                view.m_awardicon.data = itemModel;
                view.m_awardicon.onTouchBegin.Add(OnTouchBeginItem);
            }

            // 设置排名
            UICommonUtils.SetRankWord(view.m_rankWord.Cast<ui.Common.UI_RankWord>(),index+1, 9999);
        }

        /// <summary>
        /// Converts the item's world position into coordinates local to the UI root for the popup's
        /// placement.
        /// </summary>
        void OnTouchBeginItem(EventContext context)
        {
            var view = (FairyGUI.GObject) context.sender;
            var itemAgrs = new ItemInfoArg((NewItemModel) view.data,
                UIManager.instance.Root.WorldToLocal(view.displayObject.gameObject.transform.position));

            Mvc.Open(ItemInfoPopupView.Name, itemAgrs);
        }

        /// <summary>
        /// Arena details are requested by player name; GetArenaTopInfo hands the raw reply to
        /// ArrayRankDetailPopupView.
        /// </summary>
        void OnClickPlayerName(EventContext context)
        {
            var data = (ArenaTopListStruct) ((FairyGUI.GObject) context.sender).data;
            SocketRequests.GetArenaTopInfo(data.name);
        }

        void GetArenaTopInfo(object data)
        {
            Mvc.Open(ArrayRankDetailPopupView.Name, data);
        }

        void UpdateOccupyRank(object data)
        {
            container.m_equipRankList.numItems = DB.RankDB.occupyRank.Count;
        }

        /// <summary>
        /// Ranks 1 to 3 select their own controller index; ranks from 4 up to lowestRank select
        /// index 4 and show the number, for example rank 15 gives index 4 and "15". Ranks of 0 or
        /// less, or above lowestRank, leave the view as it is.
        /// </summary>
        public static void SetRankWord(ui.Rank.UI_RankIcon view, int rank, int lowestRank)
        {
            if (rank > 0 && rank <= 3)
            {
                view.m_c_rankNum.selectedIndex = rank;
            }
            else if (rank > 3 && rank <= lowestRank)
            {
                view.m_c_rankNum.selectedIndex = 4;
                view.m_num.text = rank.ToString();
            }
        }

        /// <summary>
        /// Example: rank 2 gives index 2, rank 7 gives 4, rank 12 gives 5, and rank 25, 0 or a
        /// negative rank gives 0.
        /// </summary>
        public static void SetRankBg(FairyGUI.Controller controller, int rank)
        {
            if (rank == 1 || rank == 2 || rank == 3)
            {
                controller.selectedIndex = rank;
            }
            else if (rank >= 4 && rank <= 10)
            {
                controller.selectedIndex = 4;
            }
            else if (rank >= 11 && rank <= 20)
            {
                controller.selectedIndex = 5;
            }
            else
            {
                controller.selectedIndex = 0;
            }
        }

        /// <summary>
        /// Item id and count stored as the data of an award view by SetHeroRankActivityAwards.
        /// </summary>
        class ItemTempClass
        {
            public int tid;
            public int count;
        }
    }
}
