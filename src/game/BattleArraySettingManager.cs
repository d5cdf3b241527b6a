/*
 * Drives a six-slot formation screen that places heroes from a virtual hero list onto grid slots
 * and lets the player swap slots by dragging. Six battle-unit components are created once, and
 * each grid child's data points at the unit currently standing on it. Each unit's data holds its
 * HeroUpModel, or null when it is empty. SetType loads the model and fills the slots, then filters
 * the list and recounts camps. Later clicks, drags and drops change unit data or grid links, then
 * call RefreshUpCount and the updateUpHero callback so the camp list, count text and tips stay
 * current.
 */
namespace game
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using com.fentavan.manager;
    using com.fentavan.mvc;
    using FairyGUI;
    using Script.game.constant;
    using game.model;
    using game.module.common;
    using game.protocol;
    using game.tab;
    using game.ui.Common;

    public class BattleArraySettingManager
    {
        /// <summary>
        /// Wires every list and drag event, and builds six units named battleUnit0 to battleUnit5
        /// that the other methods find by name. Each new unit is moved to child index 0, so it sits
        /// beneath the view's other children. Grid links and hero data are set later, by SetType.
        /// </summary>
        public BattleArraySettingManager(UI_BattleArray ui)
        {
            this.ui = ui;
            ui.m_heroFilter.onChanged.Add(new EventCallback0(this.FilterHero));
            ui.m_battleArrayHeroList.onDrop.Add(new EventCallback1(this.DownBattleUnit));
            // The list is virtual, so the renderer runs only for visible rows and reads upHeroList
            // by item index.
            ui.m_battleArrayHeroList.itemRenderer = new ListItemRenderer(this._HeroItemRender);
            ui.m_battleArrayHeroList.SetVirtual();

            ui.m_campList.itemRenderer = new ListItemRenderer(this.CampItemRenderer);
            ui.m_campList.onClickItem.Add(new EventCallback1(this.OnClickCampItem));
            // The drag agent is shared, so Release must detach this handler when the screen
            // closes.
            BattleUnitManager.inst.dragAgent.onDragEnd.Add(new EventCallback1(this.OnDragBattleUnitEnd));
            for (int i = 0; i < 6; i++)
            {
                UI_BattleUnit battleUnit = UI_BattleUnit.CreateInstance();
                battleUnit.name = "battleUnit" + i;
                battleUnit.onClick.Add(new EventCallback1(this.OnClickBattleUnit));
                battleUnit.onDragStart.Add(new EventCallback1(this.OnDragBattleUnitStart));
                battleUnit.draggable = true;
                ui.AddChild(battleUnit);
                ui.SetChildIndex(battleUnit, 0);
            }

            for (int i = 0; i < 6; i++)
            {
                ui.GetChild("grid" + i).asCom.onDrop.Add(new EventCallback1(this.OnDropBattleUnitBox));
            }

            ui.m_battleArrayHeroList.onClickItem.Add(new EventCallback1(this.OnClickHero));
            ui.m_upCountHelpBtn.onClick.Add(new EventCallback1(this.OnClickUpCountHelpBtn));
        }

        private void OnClickArrayCombinBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Lineup_combinationBtn);
            Mvc.Open(BattleArrayCombinePopupView.Name, battleArrayModel);
        }

        public void RefreshData()
        {
            // Reapplies the current slot layout. It collects the units linked to grids in grid
            // order and hands them back to RefreshBattleUnits, so a swap made by dragging is kept.
            FormationBean arrayCfg = TableManager.GetFormationData(battleArrayModel.netData.positionId);
            UI_BattleUnit[] currentBattleUinits = new UI_BattleUnit[6];
            int k = 0;
            for (int i = 0; i < 6; i++)
            {
                GObject battleUnitGrid = ui.GetChild("grid" + i);
                if(battleUnitGrid.data != null)
                {
                    currentBattleUinits[k++] = FairyILRObject.Cast<UI_BattleUnit>(battleUnitGrid.data);
                }
            }
            this.RefreshBattleUnits(arrayCfg, currentBattleUinits);
        }

        public void SetMode(int mode)
        {
            ui.m_mode.selectedIndex = mode;
        }

        /// <summary>
        /// InitView must run first, because mode and guardHeroIds are read here. FilterHero runs
        /// after the slots are filled, because its sort puts heroes already in a slot first.
        /// </summary>
        public void SetType(int type)
        {
            this.type = type;
            battleArrayModel = DB.BattleArrayDB.GetBattleArrayModel(type);
            // For type 4, any slotted hero whose expedition HP is zero or less has its uid
            // replaced with "0" in the model's own list, so the slot loads empty.
            if (type == 4)
            {
                for (int i = 0; i < battleArrayModel.netData.heroUpUidList.Length; i++)
                {
                    string uid = battleArrayModel.netData.heroUpUidList[i];
                    HeroUpModel heroUpModel = DB.HeroDB.GetHeroUpModelByUID(uid);
                    if(heroUpModel != null && heroUpModel.GetPlayExpeditionHp() <= 0)
                    {
                        battleArrayModel.netData.heroUpUidList[i] = "0";
                    }
                }
            }
            if(mode == 2)
            {
                SetBattleUnits(guardHeroIds);
            }
            else
            {
                ApplyDefault();
            }
            this.FilterHero();
            this.RefreshUpCount();
        }

        public void InitView(int mode, List<int> heroIds)
        {
            this.mode = mode;
            guardHeroIds = heroIds;
        }

        private void OnClickArraySelectBtn(EventContext context)
        {
            string id = this.GetArrayUid();
            int tid = GetArrayTid();
            string[] upHeroUidArray = GetUpHeroUid();
            if (id == null)
            {
                Mvc.Open(MessagePopupView.Name, "错误: 不存在的布阵");
                return;
            }
            SocketRequests.UpdatePosition(id, tid, upHeroUidArray);
            Mvc.Open(BattleArraySelectPopupView.Name, type);
        }

        private void OnClickBattleUnit(EventContext context)
        {
            UI_BattleUnit comp = FairyILRObject.Cast<UI_BattleUnit>(context.sender);
            if (comp.data == null)
            {
                return;
            }
            Mvc.Open(HeroInfoPopupView.Name, new HeroInfoPopupView.UpHeroInfo { type = -1, heroUpModel = (HeroUpModel)comp.data });
        }

        private bool IsUpHeroFuc(HeroUpModel heroUpModel)
        {
            return FindBattleUnitUI(heroUpModel) != null;
        }

        /// <summary>
        /// Walks the grids in order, so the result follows the on-screen slot order set by dragging
        /// rather than unit names. It returns six entries, with "0" for an empty unit. For example,
        /// heroes A and C with an empty middle unit give A, "0", C. An entry stays null only when a
        /// grid has no unit linked.
        /// </summary>
        public string[] GetUpHeroUid()
        {
            if(battleArrayModel == null)
            {
                return null;
            }
            string[] uidList = new string[6];
            int k = 0;
            for (int i = 0; i < 6; i++)
            {
                GObject battleUnitGrid = ui.GetChild("grid" + i);
                if (battleUnitGrid.data != null)
                {
                    UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(battleUnitGrid.data);
                    if (battleUnit.data != null)
                    {
                        HeroUpModel heroUpModel = battleUnit.data as HeroUpModel;
                        uidList[k++] = heroUpModel.netData.id;
                    }
                    else
                    {
                        uidList[k++] = "0";
                    }
                }
            }
            return uidList;
        }

        /// <summary>
        /// Unlike GetUpHeroUid, this skips empty units. The result is a variable-length list of
        /// config ids in grid order.
        /// </summary>
        public List<int> GetUpHeroCfgid()
        {
            if (battleArrayModel == null)
            {
                return null;
            }
            List<int> cfgidList = new List<int>();
            for (int i = 0; i < 6; i++)
            {
                GObject battleUnitGrid = ui.GetChild("grid" + i);
                if (battleUnitGrid.data != null)
                {
                    UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(battleUnitGrid.data);
                    if(battleUnit.data != null)
                    {
                        HeroUpModel heroUpModel = battleUnit.data as HeroUpModel;
                        cfgidList.Add(heroUpModel.cfgData.id);
                    }
                }
            }
            return cfgidList;
        }

        public int GetArrayTid()
        {
            if (battleArrayModel == null)
            {
                return -1;
            }
            return battleArrayModel.netData.positionId;
        }

        public int GetArrayType()
        {
            return battleArrayModel.netData.type;
        }

        public string GetArrayUid()
        {
            if (battleArrayModel == null)
            {
                return null;
            }
            return battleArrayModel.netData.id;
        }

        public void OnClickHeroItem(EventContext context)
        {
            // Because the list is virtual, the child index is converted to an item index before
            // upHeroList is read.
            UI_battleArrayHero comp = FairyILRObject.Cast<UI_battleArrayHero>(context.data);
            int index = ((GList)comp.parent).ChildIndexToItemIndex(comp.parent.GetChildIndex(comp));
            HeroUpModel model = upHeroList[index];
            int upHeroCount = GetUpHeroCount();
            // If the hero is already in a slot, the click takes it out. Otherwise it goes into the
            // first empty unit in grid order.
            UI_BattleUnit battleUnit = FindBattleUnitUI(model);
            if (battleUnit != null)
            {
                // The unit is cleared before it is redrawn, so heroUpModel below is null and the
                // unit renders as empty.
                battleUnit.data = null;
                comp.selected = false;
                HeroUpModel heroUpModel = battleUnit.data as HeroUpModel;
                UICommonUtils.SetBattleUnit(battleUnit, heroUpModel);
                SetHpBar(battleUnit, heroUpModel);
                battleUnit.m_canUpTip.visible = model == null;
                updateUpHero?.Invoke();
                this.RefreshUpCount();
            }
            else if(
                this.type == 4
                && model.GetPlayExpeditionHp() <= 0
            )
            {
                return;
            }
            else
            {
                // Only type 1 enforces the configured limit. Other types can fill all six slots.
                if (this.type == 1)
                {
                    if (upHeroCount >= DB.BattleArrayDB.GetArrayLimitCount())
                    {
                        Mvc.Open(MessagePopupView.Name, "布阵英雄已满");
                        return;
                    }
                }
                for (int i = 0; i < 6; i++)
                {
                    battleUnit = FairyILRObject.Cast<UI_BattleUnit>(ui.GetChild("grid" + i).data);
                    if (battleUnit != null && battleUnit.data == null)
                    {
                        battleUnit.data = model;
                        comp.selected = true;
                        UICommonUtils.SetBattleUnit(battleUnit, model);
                        SetHpBar(battleUnit, model);
                        battleUnit.m_canUpTip.visible = model == null;
                        updateUpHero?.Invoke();
                        this.RefreshUpCount();
                        onUpHeroToArray?.Invoke();
                        return;
                    }
                }
                // Reached when every linked unit already holds a hero.
                Mvc.Open(MessagePopupView.Name, "布阵英雄已满");
            }
        }

        /// <summary>
        /// Below the limit, the "can add" tip shows on each empty unit. At or above it, every tip
        /// is hidden, even on empty units.
        /// </summary>
        private void RefreshCanUpTip()
        {
            int limitHeroCount = DB.BattleArrayDB.GetArrayLimitCount();
            int upHeroCount = this.GetUpHeroCount();
            if (upHeroCount >= limitHeroCount)
            {
                for (int i = 0; i < 6; i++)
                {
                    UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(ui.GetChild("battleUnit" + i));
                    battleUnit.m_canUpTip.visible = false;
                }
            }
            else
            {
                for (int i = 0; i < 6; i++)
                {
                    UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(ui.GetChild("battleUnit" + i));
                    battleUnit.m_canUpTip.visible = battleUnit.data == null;
                }
            }
        }

        /// <summary>
        /// A hook set in onClickHeroItem replaces the default add and remove behaviour entirely.
        /// </summary>
        private void OnClickHero(EventContext context)
        {
            if(onClickHeroItem != null)
            {
                onClickHeroItem(context);
                return;
            }
            this.OnClickHeroItem(context);
        }

        private void SetHpBar(UI_BattleUnit battleUnit, HeroUpModel heroUpModel)
        {
            if(heroUpModel == null)
            {
                return;
            }
        }

        /// <summary>
        /// Moves the formation that matches the model's positionId to index 0 by swapping it with
        /// the first entry. If nothing matches, or there is no model, the first entry in table
        /// order is used. The table must hold at least one row.
        /// </summary>
        private void ApplyDefault()
        {
            int defaultIndex = 0;
            arrayCfgs = TableManagerExt.GetFormationBeanTable().Values.ToArray();
            for (int i = 0; i < arrayCfgs.Length; i++)
            {
                if(battleArrayModel != null && arrayCfgs[i].id == battleArrayModel.netData.positionId)
                {
                    FormationBean temp = arrayCfgs[i];
                    arrayCfgs[i] = arrayCfgs[0];
                    arrayCfgs[0] = temp;
                    defaultIndex = 0;
                    break;
                }
            }
            this.RefreshBattleUnits(arrayCfgs[defaultIndex]);
        }

        /// <summary>
        /// Pairs grid i with unit i, since i and j advance together, then moves the unit onto the
        /// grid and links it through grid.data. With currentBattleUnits the given units are only
        /// repositioned and their hero data is left alone. With no model every unit is shown empty
        /// with its tip on. Otherwise slot j loads the hero at index j of heroUpUidList.
        /// </summary>
        private void RefreshBattleUnits(FormationBean arrayCfg, UI_BattleUnit[] currentBattleUnits = null)
        {
            int j = 0;
            for (int i = 0; i < 6; i++)
            {
                GObject battleUnitGrid = ui.GetChild("grid" + i);
                UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(ui.GetChild("battleUnit" + j));
                if(currentBattleUnits != null)
                {
                    battleUnit = currentBattleUnits[j];
                }
                else if (battleArrayModel == null)
                {
                    UICommonUtils.SetBattleUnit(battleUnit, null);
                    SetHpBar(battleUnit, null);
                    battleUnit.m_canUpTip.visible = true;
                }
                else
                {
                    string uid;
                    // In mode 1, and for slots past the end of the uid list, an empty uid is
                    // looked up instead.
                    if (j < battleArrayModel.netData.heroUpUidList.Length && mode != 1)
                    {
                        uid = battleArrayModel.netData.heroUpUidList[j];
                    }
                    else
                    {
                        uid = "";
                    }
                    HeroUpModel heroUpModel = DB.HeroDB.GetHeroUpModelByUID(uid);
                    battleUnit.data = heroUpModel;
                    UICommonUtils.SetBattleUnit(battleUnit, heroUpModel);
                    SetHpBar(battleUnit, heroUpModel);
                    battleUnit.m_canUpTip.visible = heroUpModel == null;
                }
                battleUnit.xy = battleUnitGrid.xy;
                battleUnitGrid.data = battleUnit;
                j++;
            }
        }

        /// <summary>
        /// Fills slots by config id. With two ids, slots 0 and 1 are loaded. Slots 2 to 5 keep
        /// whatever data they held but are still moved onto their grids and linked.
        /// </summary>
        public void SetBattleUnits(List<int> heroIds)
        {
            int j = 0;
            for (int i = 0; i < 6; i++)
            {
                GObject battleUnitGrid = ui.GetChild("grid" + i);
                UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(ui.GetChild("battleUnit" + j));
                if(heroIds.Count > i)
                {
                    HeroUpModel heroUpModel = DB.HeroDB.GetHeroUpModelByTID(heroIds[j]);
                    battleUnit.data = heroUpModel;
                    UICommonUtils.SetBattleUnit(battleUnit, heroUpModel);
                    SetHpBar(battleUnit, heroUpModel);
                    battleUnit.m_canUpTip.visible = heroUpModel == null;
                }
                battleUnit.xy = battleUnitGrid.xy;
                battleUnitGrid.data = battleUnit;
                j++;
            }
        }

        /// <summary>
        /// Counts units by name, not by grid, so slot order does not affect the result.
        /// </summary>
        public int GetUpHeroCount()
        {
            int upHeroCount = 0;
            for (int i = 0; i < 6; i++)
            {
                GObject UIbattleUnit = ui.GetChild("battleUnit" + i);
                if(UIbattleUnit.data != null)
                {
                    upHeroCount++;
                }
            }
            return upHeroCount;
        }

        /// <summary>
        /// Compares by reference. Passing null returns the first empty unit.
        /// </summary>
        private UI_BattleUnit FindBattleUnitUI(HeroUpModel heroUpModel)
        {
            for (int i = 0; i < 6; i++)
            {
                GObject battleUnit = ui.GetChild("battleUnit" + i);
                if (battleUnit.data == heroUpModel)
                {
                    return FairyILRObject.Cast<UI_BattleUnit>(battleUnit);
                }
            }
            return null;
        }

        private void OnClickCampItem(EventContext context)
        {
            // The camp row comes from the data set on the item in CampItemRenderer. The index is
            // its position in the list, which is sorted by count.
            CampBean campCfg = (CampBean)FairyILRObject.Cast<UI_CampItem>(context.data).data;
            Mvc.Open(CampHelpTipView.Name, new CampHelpTipView.Arg()
            {
                campTid = campCfg.id,
                camp = campCountDic,
                index = allCampCfg.IndexOf(campCfg)
            });
            onUpHeroToArray?.Invoke();
        }

        /// <summary>
        /// The count text is always shown out of 6. An item whose count does not activate the camp
        /// is drawn at half opacity.
        /// </summary>
        private void CampItemRenderer(int index, GObject item)
        {
            CampBean campCfg = allCampCfg[index];
            UI_CampItem campitem = FairyILRObject.Cast<UI_CampItem>(item);
            campitem.m_icon.url = UICommonUtils.GetCampIconUrl(campCfg.id);
            int upCampHeroCount = campCountDic[campCfg.id];
            bool isActiveCamp = DB.BattleArrayDB.IsActiveCamp(campCfg.id, upCampHeroCount);
    
            campitem.m_count.text = "" + upCampHeroCount + "/" + 6;
            campitem.alpha = isActiveCamp ? 1f : 0.5f;
            campitem.data = campCfg;
        }

        public void HeroItemRender(HeroUpModel data, int index, UI_battleArrayHero view)
        {
            UICommonUtils.SetHeroAvatar(view.m_heroHeadBtn, data);
            view.selected = FindBattleUnitUI(data) != null;
            // In type 4, a hero whose expedition HP is zero or less is grayed and cannot be
            // touched, which matches the block in OnClickHeroItem.
            view.touchable = !(type == 4) || (data.GetPlayExpeditionHp() > 0);
            view.grayed = (type == 4) && !(data.GetPlayExpeditionHp() > 0);
            view.m_name.text = data.cfgData.name;
            view.m_campType.url = UICommonUtils.GetCampIconUrl(data.cfgData.camp);
            view.m_damageType.url = UICommonUtils.GetDamageUrl(data.cfgData.damageType);
            view.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(data.cfgData.job);
            if(type == 4)
            {
                view.m_haveHp.selectedIndex = 1;
                // For example, HP 300 of 1200 gives 0.25, shown as a whole percentage. A maximum
                // of zero or less shows "??%" and avoids the division.
                view.m_hp.text = data.GetPlayExpeditionMaxHp() <= 0 ? "??%" : string.Format("{0:P0}", (1f * data.GetPlayExpeditionHp()) / data.GetPlayExpeditionMaxHp());
            }
            else
            {
                view.m_haveHp.selectedIndex = 0;
            }
        }

        /// <summary>
        /// A hook set in customHeroItemRender replaces HeroItemRender entirely for every row.
        /// </summary>
        private void _HeroItemRender(int index, GObject item)
        {
            HeroUpModel model = upHeroList[index];
            UI_battleArrayHero comp = FairyILRObject.Cast<UI_battleArrayHero>(item);
            if (customHeroItemRender != null)
            {
                customHeroItemRender(model, index, comp);
                return;
            }
            this.HeroItemRender(model, index, comp);
        }

        /// <summary>
        /// Rebuilds the camp tallies from the six units. Each hero adds one under its camp id and
        /// one under its job id in the same dictionary. For example, heroes with camp 1 and jobs 11
        /// and 12 give {1:2, 11:1, 12:1}. An id joins allCampCfg only the first time it is seen,
        /// and only when the camp table has a row for it.
        /// </summary>
        private void RefreshUpCount()
        {
            int upFormationHeroCount = 0;
            this.campCountDic.Clear();
            this.allCampCfg.Clear();
            for (int i = 0; i < 6; i++)
            {
                GObject UIbattleUnit = ui.GetChild("battleUnit" + i);
                if (UIbattleUnit.data == null)
                {
                    continue;
                }
                HeroUpModel heroUpModel = UIbattleUnit.data as HeroUpModel;
                upFormationHeroCount++;
                CampBean campJobCfg = TableManager.GetCampData(heroUpModel.cfgData.camp);
                if (!this.campCountDic.ContainsKey(heroUpModel.cfgData.camp) && campJobCfg != null)
                {
                    this.allCampCfg.Add(campJobCfg);
                    this.campCountDic[heroUpModel.cfgData.camp] = 1;
                }
                else
                {
                    this.campCountDic[heroUpModel.cfgData.camp]++;
                }
                CampBean campCareerCfg = TableManager.GetCampData(heroUpModel.cfgData.job);
                if (!this.campCountDic.ContainsKey(heroUpModel.cfgData.job) && campCareerCfg != null)
                {
                    this.campCountDic[heroUpModel.cfgData.job] = 1;
                    this.allCampCfg.Add(campCareerCfg);
                }
                else
                {
                    this.campCountDic[heroUpModel.cfgData.job]++;
                }
            }
            this.allCampCfg.Sort(this.CampSort);
            // Changing numItems re-renders the camp list through CampItemRenderer, which reads the
            // counts built above.
            ui.m_campList.numItems = allCampCfg.Count;
            ui.m_campList.visible = (upFormationHeroCount > 0);
            if (type == 1)
            {
                ui.m_haveLimitUpCount.selectedIndex = 1;
                int limitHeroCount = DB.BattleArrayDB.GetArrayLimitCount();
                ui.m_upCount.text = string.Format("上阵人数:{0}/{1}", upFormationHeroCount, limitHeroCount);
                // The help button shows only when the limit is below the six physical slots.
                ui.m_upCountHelpBtn.visible = limitHeroCount < 6;
            }
            else
            {
                ui.m_haveLimitUpCount.selectedIndex = 0;
            }
            this.RefreshCanUpTip();
        }

        /// <summary>
        /// Orders camps by higher count first, then by lower id. For example, counts {3:2, 5:2,
        /// 7:1} sort as 3, 5, 7.
        /// </summary>
        private int CampSort(CampBean x, CampBean y)
        {
            int klNum = this.campCountDic[x.id];
            int ksdNum = this.campCountDic[y.id];
            if (klNum > ksdNum)
            {
                return -1;
            }
            if (klNum == ksdNum && x.id < y.id)
            {
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Shows which level unlocks the next slot. It stops quietly when there is no unlock row,
        /// and shows an alert when the referenced level row is missing.
        /// </summary>
        private void OnClickUpCountHelpBtn(EventContext context)
        {
            PlayerLockBean playerLockCfg = DB.BattleArrayDB.GetUnlockLimitUpHeroCfg();
            if(playerLockCfg == null)
            {
                return;
            }
            LevelsFFHBean chapterLevelCfg = TableManager.GetLevelsFFHData(playerLockCfg.levelid);
            if(chapterLevelCfg == null)
            {
                AlertView.GetInstance().Show(string.Format("不存在id={0}的关卡", playerLockCfg.levelid), null);
                return;
            }
            Mvc.Open(BattleArrayUpTipView.Name, string.Format("通过第{0}解锁第{1}人上阵。", chapterLevelCfg.checkPointSerialNum, playerLockCfg.playerlock));
        }

        private void UpdatePosition(object d = null)
        {
            Mvc.Open(MessagePopupView.Name, "首领保存成功,下一场战斗开始生效");
        }


        /// <summary>
        /// Rebuilds upHeroList through DB.HeroDB with this class's sort and predicate, then resizes
        /// the virtual list so its rows re-render.
        /// </summary>
        private void FilterHero()
        {
            this.upHeroList.Clear();
            DB.HeroDB.GetUpList(this.upHeroList, new Comparison<HeroUpModel>(this.Sort), new Func<HeroUpModel, bool>(this.FilterHero));
            this.ui.m_battleArrayHeroList.numItems = this.upHeroList.Count;
        }

        /// <summary>
        /// Heroes already in a slot come first. After that, higher total fight power comes first,
        /// then higher quality. The comparisons are negated to give descending order.
        /// </summary>
        private int Sort(HeroUpModel x, HeroUpModel y)
        {
            bool flag = this.IsUpHeroFuc(x);
            bool flag2 = this.IsUpHeroFuc(y);
            int num = x.totalFightPower.CompareTo(y.totalFightPower);
            int num2 = x.bagData.GetQuality().CompareTo(y.bagData.GetQuality());
            if (flag && !flag2)
            {
                return -1;
            }
            if (!flag && flag2)
            {
                return 1;
            }
            if (num != 0)
            {
                return -num;
            }
            if (num2 != 0)
            {
                return -num2;
            }
            return 0;
        }

        /// <summary>
        /// Returns true for a hero that is missing from onlyUidDic, when that dictionary is set, or
        /// whose job and camp both differ from the selected filter button's id. Returns false when
        /// the selected button carries no data, or when the job or camp matches.
        /// </summary>
        private bool FilterHero(HeroUpModel heroUpModel)
        {
            if(onlyUidDic != null && !onlyUidDic.ContainsKey(heroUpModel.netData.id))
            {
                return true;
            }
            int index = ui.m_heroFilter.selectedIndex;
            GObject filterCampBtn = ui.GetChild(string.Format("filterCampBtn{0}", index));
            if (filterCampBtn.data == null)
            {
                return false;
            }
            int campTid = int.Parse(filterCampBtn.data.ToString());
            if (heroUpModel.cfgData.job == campTid || heroUpModel.cfgData.camp == campTid)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Swaps the two units' positions and their grid links. It does nothing when a unit is
        /// dropped on its own grid, or when either grid has no unit linked.
        /// </summary>
        private void ExchangeBattleUnit(GObject targetGrid, GObject currentGrid)
        {
            if (targetGrid == currentGrid)
            {
                return;
            }
            if(currentGrid.data == null || targetGrid.data == null)
            {
                return;
            }
            GObject targetBattleUnit = (GObject)targetGrid.data;
            GObject currentBattleUnit = (GObject)currentGrid.data;

            targetBattleUnit.xy = currentGrid.xy;
            currentBattleUnit.xy = targetGrid.xy;
            targetGrid.data = currentBattleUnit;
            currentGrid.data = targetBattleUnit;
        }

        private void OnDragBattleUnitEnd(EventContext context)
        {
            // The sender is the shared drag agent. Its data is read back as the dragged unit,
            // which is shown again after being hidden when the drag started.
            UI_BattleUnit sender = FairyILRObject.Cast<UI_BattleUnit>(FairyILRObject.Cast<UI_BattleUnit>(context.sender).data);
            ui.m_draging.selectedIndex = 0;
            sender.visible = true;
        }

        /// <summary>
        /// A unit dropped onto the hero list is emptied. The list is then refreshed so the hero's
        /// selected state clears.
        /// </summary>
        private void DownBattleUnit(EventContext context)
        {
            UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(context.data);
            battleUnit.data = null;
            UICommonUtils.SetBattleUnit(battleUnit, null);
            SetHpBar(battleUnit, null);
            battleUnit.m_canUpTip.visible = true;
            updateUpHero?.Invoke();
            RefreshUpCount();
            ui.m_battleArrayHeroList.RefreshVirtualList();
        }

        private void OnDropBattleUnitBox(EventContext context)
        {
            // Uses the grid recorded when the drag started as the source of the swap.
            GObject targetGrid = (GObject)context.sender;
            this.ExchangeBattleUnit(targetGrid, this.currentDragGrid);
        }

        private void OnDragBattleUnitStart(EventContext context)
        {
            UI_BattleUnit battleUnit = FairyILRObject.Cast<UI_BattleUnit>(context.sender);
            battleUnit.visible = false;
            // Stops FairyGUI's own drag of the unit, so only the shared drag agent moves while the
            // unit stays hidden in place.
            context.PreventDefault();
            this.ui.m_draging.selectedIndex = 1;
            BattleUnitManager.inst.StartDrag(null, battleUnit, (int)context.data);
            // Finds the grid linked to the dragged unit, so OnDropBattleUnitBox knows which grid
            // to swap from.
            for (int i = 0; i < 6; i++)
            {
                var battleUnitGrid = ui.GetChild("grid" + i);
                if (battleUnitGrid.data == battleUnit)
                {
                    currentDragGrid = battleUnitGrid;
                    break;
                }
            }
        }

        public void Release()
        {
            BattleUnitManager.inst.dragAgent.onDragEnd.Remove(new EventCallback1(this.OnDragBattleUnitEnd));
        }

        /// <summary>
        /// Called after any slot gains or loses a hero, before the camp counts are rebuilt.
        /// </summary>
        public Action updateUpHero;

        public Action onUpHeroToArray;

        public Action<EventContext> onClickHeroItem = null;

        public Action<HeroUpModel, int, UI_battleArrayHero> customHeroItemRender = null;

        /// <summary>
        /// When set, only heroes whose uid is a key here pass FilterHero.
        /// </summary>
        public Dictionary<string, bool> onlyUidDic = null;

        private UI_BattleArray ui = null;

        /// <summary>
        /// Set by OnDragBattleUnitStart and read by OnDropBattleUnitBox.
        /// </summary>
        private GObject currentDragGrid = null;

        /// <summary>
        /// Keyed by camp or job id, and valid only after RefreshUpCount. CampSort and
        /// CampItemRenderer index it directly.
        /// </summary>
        private Dictionary<int, int> campCountDic = new Dictionary<int, int>();

        /// <summary>
        /// Backs the virtual hero list, and is rebuilt by FilterHero.
        /// </summary>
        private List<HeroUpModel> upHeroList = new List<HeroUpModel>();

        private FormationBean[] arrayCfgs = TableManagerExt.GetFormationBeanTable().Values.ToArray();
        
        private BattleArrayModel battleArrayModel = null;

        private int type;

        private int mode;

        private List<CampBean> allCampCfg = new List<CampBean>();

        /// <summary>
        /// Config ids used instead of the model's uids when mode is 2. Set through InitView.
        /// </summary>
        private List<int> guardHeroIds = new List<int>();
    }
}
