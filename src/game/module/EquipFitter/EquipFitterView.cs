/*
 * Lets the player compare one hero's worn equipment with a tentative set picked from the equipment
 * bag, across six part slots numbered 1 to 6. InitData loads the worn pieces into currentEquipDic
 * and copies them into previewEquipDic. The m_equipType tab index (0 for all, 1 to 6 for one part)
 * chooses the bucket list that feeds the bag grid, which is then filtered by the screen settings
 * in _arg and sorted. Clicks on the bag grid or on preview slots edit previewEquipDic, and
 * UpdateEquipAttrSuitSpend then recounts suits, sums the replace cost and sends a power request.
 * S_NewGetWarPowerByEquip handles the reply and fills in the preview power and attributes, while
 * notifications for updates, screen close, intensify and suit activation each re-run the matching
 * refresh.
 */
namespace game.module.EquipFitter {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CinemaDirector;
    using com.fentavan;
    using com.fentavan.mvc;
    using com.fentavan.net.socket;
    using DG.Tweening;
    using FairyGUI;
    using Game.Script.gameplay.Guide;
    using game.constant;
    using game.fairy;
    using game.protocol;
    using game.proto;
    using game.tab;
    using game.ui.EquipFitter;
    using Script.core.u3d.tick;
    using Script.game.constant;
    using Spine.Unity;
    using UnityEngine;
    using Object = UnityEngine.Object;

    public class EquipFitterView : FairyBaseView<UI_EquipFitterView, object, object> {
        /// <summary>
        /// Every equipment model from the DB, reloaded by DisposeEquipModels and shown when the tab
        /// index is 0.
        /// </summary>
        public List<NewEquipModel> _allEquipModels;

        /// <summary>
        /// Filter and sort settings shared with the screen view. OnScreen passes this same instance
        /// when it opens that view, and EquipFitter_CloseScreen copies the chosen values back into
        /// it. The default sortType 3 maps to EquipFightPowerSort in EquipFitterSort, and no suit
        /// or attribute filter is set.
        /// </summary>
        private EquipFitterScreenView.Arg _arg = new EquipFitterScreenView.Arg() {
            showType = 0,
            sortType = 3,
            orderType = 0,
            isConcealWear = false,
            isShowDetail = false,
            suitIds = new List<int>(),
            suitNames = new List<string>(),
            mainAttrId = 0,
            mainAttrName = "",
            addAttrId1 = 0,
            addAttrName = "",
            addAttrId2 = 0,
            addAttrName2 = ""
        };

        /// <summary>
        /// The list bound to m_equipList, so grid index i is _equipModels[i] in EquipListRenderer,
        /// OnIntensify and Equip_Intensify. GetEquipList assigns a bucket list itself here, not a
        /// copy.
        /// </summary>
        public List<NewEquipModel> _equipModels = new List<NewEquipModel>();
        public static readonly string Name = typeof(EquipFitterView).FullName;
        /// <summary>
        /// The six bucket lists hold partTid 1 to 6 in declaration order, and tab index N selects
        /// the list for partTid N. DisposeEquipModels clears and refills them.
        /// </summary>
        public List<NewEquipModel> wqList = new List<NewEquipModel>();
        public List<NewEquipModel> syList = new List<NewEquipModel>();
        public List<NewEquipModel> kzList = new List<NewEquipModel>();
        public List<NewEquipModel> xlList = new List<NewEquipModel>();
        public List<NewEquipModel> jzList = new List<NewEquipModel>();
        public List<NewEquipModel> xzList = new List<NewEquipModel>();
        private string[] screenTitleArr = { "最大强化", "获得", "级别", "评分", "等级", "套装" };
        private Dictionary<int, XQEquipSuitBean> equipSuitBeans = TableManager.GetTable<XQEquipSuitBean>("XQEquipSuit");
        /// <summary>
        /// Worn pieces keyed by partTid (1 to 6) as of the last InitData. A missing key means that
        /// part is empty.
        /// </summary>
        private Dictionary<int, NewEquipModel> currentEquipDic = new Dictionary<int, NewEquipModel>();
        /// <summary>
        /// Starts as a copy of currentEquipDic and is then edited by clicks. A slot counts as
        /// changed when its uid differs from the worn one or it has no worn counterpart.
        /// </summary>
        private Dictionary<int, NewEquipModel> previewEquipDic = new Dictionary<int, NewEquipModel>();
        /// <summary>
        /// Suit tallies keyed by suitTid. The activate dictionaries hold only the suits whose value
        /// reached maxValue, and the suit list renderers read them.
        /// </summary>
        private Dictionary<int, SuitModel> currentSuitDic = new Dictionary<int, SuitModel>();
        private Dictionary<int, SuitModel> previewSuitDic = new Dictionary<int, SuitModel>();
        private Dictionary<int, SuitModel> activateCurrentSuitDic = new Dictionary<int, SuitModel>();
        private Dictionary<int, SuitModel> activatePreviewSuitDic = new Dictionary<int, SuitModel>();
        private List<HeroAttrModel> currentPanelAttrList = new List<HeroAttrModel>();
        private List<HeroAttrModel> previewPanelAttrList = new List<HeroAttrModel>();
        /// <summary>
        /// Uids of every piece in previewEquipDic, rebuilt by UpdateEquipAttrSuitSpend. The same
        /// list instance goes to the power request and to the confirm view.
        /// </summary>
        private List<string> equipBagIdsRequest = new List<string>();
        private NewHeroModel hero;
        /// <summary>
        /// Set when a long press opens the popup. ClickEquipBtn and RefreshEquipListByPos return
        /// early while it is set, and OnTouchEndDetail clears it.
        /// </summary>
        private bool isOnTouch;
        /// <summary>
        /// Timer id returned by DoOnce, passed back to DoOnce on the next press and to ClearTimer
        /// on touch end.
        /// </summary>
        private int onTouchTick = 1;
        /// <summary>
        /// Last tab index. GetEquipList and OnScreen record it, and InitData restores it after a
        /// reload.
        /// </summary>
        private int posIndex = 1;
        /// <summary>
        /// Uid of the bag item left selected by the last click, or empty. Equip_Intensify uses it
        /// to reselect that item after the list reloads.
        /// </summary>
        private string selectedEquipBagId = "";

        public EquipFitterView() {
            resPath = "ui/EquipFitter";
            layer = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

		/// <summary>
		/// FairyGUI binding and container creation must come first, because every later line reads
		/// the container. Each list is rendered through a callback whenever its numItems is set.
		/// </summary>
		public override void Init() {
            EquipFitterBinder.BindAll();
            InitContainer(UI_EquipFitterView.CreateInstance());

            container.m_currentEquipList.itemRenderer = CurrentEquipListRenderer;
            container.m_previewEquipList.itemRenderer = PreviewEquipListRenderer;
            container.m_currentAttrList.itemRenderer = CurrentAttrListRenderer;
            container.m_previewAttrList.itemRenderer = PreviewAttrListRenderer;
            container.m_currentSuitList.itemRenderer = CurrentSuitListRenderer;
            container.m_previewSuitList.itemRenderer = PreviewSuitListRenderer;
            container.m_equipList.itemRenderer = EquipListRenderer;

            container.m_screenBtn.onClick.Add(OnScreen);
            container.m_intensifyBtn.onClick.Add(OnIntensify);
            container.m_replaceBtn.onClick.Add(OnReplace);
            container.m_backBtn.onClick.Add(OnBack);

            container.m_bg1.onClick.Add(BgCloseDetail);
            container.m_bg2.onClick.Add(BgCloseDetail);

            container.m_posBtn01.onClick.Add(OnClickPosBtn1);
            container.m_posBtn02.onClick.Add(OnClickPosBtn2);
            container.m_posBtn03.onClick.Add(OnClickPosBtn3);
            container.m_posBtn04.onClick.Add(OnClickPosBtn4);
            container.m_posBtn05.onClick.Add(OnClickPosBtn5);
            container.m_posBtn06.onClick.Add(OnClickPosBtn6);
            // Any change of the tab index reloads the bag grid through RefreshEquipModels.
            // Position buttons, current-slot clicks, OnOpen and InitData all change the index.
            container.m_equipType.onChanged.Add(RefreshEquipModels);

            // The power reply arrives asynchronously, some time after UpdateEquipAttrSuitSpend
            // sends the request.
            onCmd(CmdConst.S_NewGetWarPowerByEquip, S_NewGetWarPowerByEquip);
            OnMvc(NC.EquipFitter_Update, EquipFitter_Update);
            OnMvc(NC.EquipFitter_CloseScreen, EquipFitter_CloseScreen);
            OnMvc(NC.Equip_Intensify, Equip_Intensify);
            OnMvc(NC.ActivateEquipSuit, ActivateEquipSuit);
            // Guide lookups that return an item from the bag grid or the worn-slot list, using the
            // argument given by the caller.
            MessageManager.AddListenFunc("EquipFitterViewBoxItem", GetEquipFitterViewBoxItem);
            MessageManager.AddListenFunc("EquipFitterViewListItem", GetEquipFitterViewListItem);
        }

        /// <summary>
        /// data is a list of part numbers starting at 1, and child i of the worn-slot list stands
        /// for part i+1. Example: {2, 5} plays the effect once on children 1 and 4.
        /// </summary>
        private void ActivateEquipSuit(object data) {
            var list = (List<int>) data;
            for (var i = 0; i < container.m_currentEquipList.numChildren; i++) {
                if (list.Contains(i + 1)) {
                    var equip = FairyILRObject.Cast<UI_EquipItemBtn>(container.m_currentEquipList.GetChildAt(i));
                    UICommonUtils.PlayOnceClip(equip.m_equipIcon.m_effect, null);
                }
            }
        }

        /// <summary>
        /// Each position button selects tab index N for part N and logs a line. The onChanged
        /// handler registered in Init then refreshes the grid.
        /// </summary>
        private void OnClickPosBtn1(EventContext context) {
            container.m_equipType.selectedIndex = 1;

            GameLog.EltaviaInfo1("武器部位点击");
        }

        private void OnClickPosBtn2(EventContext context) {
            container.m_equipType.selectedIndex = 2;

            GameLog.EltaviaInfo1("衣服部位点击");
        }

        private void OnClickPosBtn3(EventContext context) {
            container.m_equipType.selectedIndex = 3;

            GameLog.EltaviaInfo1("裤子部位点击");
        }

        private void OnClickPosBtn4(EventContext context) {
            container.m_equipType.selectedIndex = 4;

            GameLog.EltaviaInfo1("项链部位点击");
        }

        private void OnClickPosBtn5(EventContext context) {
            container.m_equipType.selectedIndex = 5;

            GameLog.EltaviaInfo1("戒指部位点击");
        }

        private void OnClickPosBtn6(EventContext context) {
            container.m_equipType.selectedIndex = 6;

            GameLog.EltaviaInfo1("鞋子部位点击");
        }

        private object GetEquipFitterViewListItem(object arg) => GuiderHelper.GetListItem(container.m_equipList, arg);

        private object GetEquipFitterViewBoxItem(object arg) => GuiderHelper.GetListItem(container.m_currentEquipList, arg);

        /// <summary>
        /// Detaches the guide lookups and the MVC listeners added in Init, then closes the screen
        /// view and the confirm view if they are open.
        /// </summary>
        public override void OnClose() {
            base.OnClose();
            MessageManager.RemoveListenFunc("EquipFitterViewBoxItem");
            MessageManager.RemoveListenFunc("EquipFitterViewListItem");

            Mvc.Off(NC.EquipFitter_Update, EquipFitter_Update);
            Mvc.Off(NC.EquipFitter_CloseScreen, EquipFitter_CloseScreen);
            Mvc.Off(NC.Equip_Intensify, Equip_Intensify);
            Mvc.Close(EquipFitterScreenView.Name, false);
            Mvc.Close(EquipFitterConfirmView.Name, false);
        }

        /// <summary>
        /// param must be an EquipFitterViewArg. The header is filled from the hero and its role
        /// table row, then InitData runs. Setting posId afterwards overrides the posIndex that
        /// InitData restored, so the requested part is shown.
        /// </summary>
        public override void OnOpen(object param) {
            var viewArg = (EquipFitterViewArg) param;
            hero = viewArg.hero;
            var item = TableManager.GetXqHeroRoleData(hero.tid);

            UICommonUtils.SetHeroQualityFrame(container.m_heroIcon.m_quality, hero.quality);
            container.m_heroIcon.m_heroAvatar.m_icon.SetSprite("atlas_hero_head_icon", hero.icon, false);
            container.m_heroName.text = hero.name;
            container.m_jobName.text = item.jobstr;
            // The positioning text is wrapped in full-width parentheses.
            container.m_jobType.text = "（" + item.positioning + "）";
            UICommonUtils.SetHeroStar(container.m_heroStarList, hero.quality, hero.star, hero.awakenLv);
            container.m_heroJob.url = UICommonUtils.GetNewJobIconUrl(hero.jobTid, hero.campTid);
            InitData();

            container.m_equipType.selectedIndex = viewArg.posId;
        }

        /// <summary>
        /// Reloads the hero by uid so its worn pieces and power are up to date, then rebuilds all
        /// current-state dictionaries. Because previewEquipDic is refilled from the worn pieces,
        /// any pending preview choices are dropped.
        /// </summary>
        private void InitData() {
            hero = DB.NewHeroDB.GetHero(hero.uid);

            currentEquipDic.Clear();
            previewEquipDic.Clear();
            currentSuitDic.Clear();
            activateCurrentSuitDic.Clear();
            activatePreviewSuitDic.Clear();
            currentPanelAttrList.Clear();

            #region 当前装备数据处理

            // The keys are copied to a list so they can be walked by index.
            var keys = hero.equipByPartTid.Keys.ToList();
            for (var i = 0; i < keys.Count; i++) {
                // Each worn piece is fetched again by uid, and the same object goes into both
                // dictionaries. The preview therefore starts out identical to the current set, and
                // UpdateEquipAttrSuitSpend finds nothing changed.
                var equip = DB.NewEquipDB.GetEquip(hero.equipByPartTid[keys[i]].uid);
                currentEquipDic.Add(keys[i], equip);
                previewEquipDic.Add(keys[i], equip);

                // The first piece of a suit creates its SuitModel. Each later piece raises value,
                // capped at maxValue, and once value equals maxValue the suit is added to
                // activateCurrentSuitDic, only once.
                if (currentSuitDic.ContainsKey(equip.suitTid)) {
                    if (currentSuitDic[equip.suitTid].value < currentSuitDic[equip.suitTid].maxValue) {
                        currentSuitDic[equip.suitTid].value++;
                    }

                    if (currentSuitDic[equip.suitTid].value == currentSuitDic[equip.suitTid].maxValue &&
                        !activateCurrentSuitDic.ContainsKey(equip.suitTid)) {
                        activateCurrentSuitDic.Add(equip.suitTid, currentSuitDic[equip.suitTid]);
                    }
                }
                else {
                    currentSuitDic.Add(equip.suitTid, new SuitModel(equip.suitTid));
                }
            }

            #endregion

            #region 基础属性下线历练加成

            // Copies the hero's panel attributes except the one with tid 180.
            // CurrentAttrListRenderer shows eight rows from this list.
            for (var i = 0; i < hero.panelAttrList.Count; i++) {
                var item1 = hero.panelAttrList[i];
                if (item1.tid != 180) {
                    currentPanelAttrList.Add(item1);
                }
            }

            #endregion

            // Slots are rendered first. The bucket lists are then rebuilt before
            // RefreshEquipModels reads them.
            UpdateHeroEquipData();
            DisposeEquipModels();

            container.m_equipType.selectedIndex = posIndex;

            //更换按钮初始化
            var itemR = TableManager.GetXQItemData(3);
            // The replace button takes its icon from item table entry 3, and only when that entry
            // exists.
            if (itemR != null) container.m_replaceBtn.icon = UICommonUtils.GetProperty84X84Url(itemR.icon);

            RefreshEquipModels();
        }

        /// <summary>
        /// Setting numItems makes each list call its renderer again. The layout is fixed: 6 slots,
        /// 8 attribute rows and 3 suit rows. m_isSelect 0 is the state with no pending change.
        /// </summary>
        private void UpdateHeroEquipData() {
            container.m_currentEquipList.numItems = 6;
            container.m_previewEquipList.numItems = 6;

            container.m_currentPower.text = hero.fightPower.ToString();
            container.m_currentAttrList.numItems = 8;
            container.m_currentSuitList.numItems = 3;

            container.m_isSelect.selectedIndex = 0;
        }

        /// <summary>
        /// Hands the screen view the list for the current tab and marks the screen button as
        /// picked. EquipFitter_CloseScreen later resets that mark based on the filters actually
        /// chosen.
        /// </summary>
        private void OnScreen(EventContext context) {
            posIndex = container.m_equipType.selectedIndex;
            if (container.m_equipType.selectedIndex == 0) _arg.equipModels = _allEquipModels;
            if (container.m_equipType.selectedIndex == 1) _arg.equipModels = wqList;
            if (container.m_equipType.selectedIndex == 2) _arg.equipModels = syList;
            if (container.m_equipType.selectedIndex == 3) _arg.equipModels = kzList;
            if (container.m_equipType.selectedIndex == 4) _arg.equipModels = xlList;
            if (container.m_equipType.selectedIndex == 5) _arg.equipModels = jzList;
            if (container.m_equipType.selectedIndex == 6) _arg.equipModels = xzList;
            container.m_screenBtn.m_isPick.selectedIndex = 1;
            Mvc.Open(EquipFitterScreenView.Name, _arg);
        }

        /// <summary>
        /// Opens the intensify view only for a selected piece below level 15, because 15 is treated
        /// as the top level here and elsewhere in this class. At level 15 nothing happens. With no
        /// selection a message popup is shown.
        /// </summary>
        private void OnIntensify(EventContext context) {
            if (container.m_equipList.selectedIndex != -1) {
                var model = _equipModels[container.m_equipList.selectedIndex];
                if (model.intensifyLevel < 15) {
                    Mvc.Open(EquipIntensifyView.Name, model);
                }
            }
            else {
                Mvc.Open(MessagePopupView.Name, "请选择一个装备");
            }
        }

        /// <summary>
        /// The grayed state comes from ChangeReplaceBtnMask, which grays the button when no slot is
        /// changed. Both powers and the cost are read back from the labels as ints, and the uid
        /// list is passed as the same instance this view keeps rebuilding.
        /// </summary>
        private void OnReplace(EventContext context) {
            if (container.m_replaceBtn.grayed) {
                return;
            }

            var args = new EquipFitterConfirmView.Arg {
                currentPower = Convert.ToInt32(container.m_currentPower.text),
                previewPower = Convert.ToInt32(container.m_previewPower.text),
                amount = Convert.ToInt32(container.m_replaceBtn.m_amount.text),
                heroUid = hero.uid,
                equipUids = equipBagIdsRequest
            };
            Mvc.Open(EquipFitterConfirmView.Name, args);
        }

        public void OnBack() {
            Close();
        }

        /// <summary>
        /// diff is the current power minus the preview power. Zero selects state 0, negative
        /// (preview stronger) selects 1, positive selects 2, and the label shows the absolute
        /// value. Example: current 1000 and preview 1200 give diff -200, state 1 and "200".
        /// </summary>
        private void S_NewGetWarPowerByEquip(object data) {
            if (data != null) {
                var response = (NewGetWarPowerByEquipResponse) data;
                container.m_previewPower.text = response.panelStruct.warPower.ToString();
                var diff = Convert.ToInt32(container.m_currentPower.text) -
                           Convert.ToInt32(container.m_previewPower.text);
                var previewDiff = FairyILRObject.Cast<UI_PreviewDiff>(container.m_previewDiff);
                if (diff == 0) {
                    previewDiff.m_diff.selectedIndex = 0;
                }
                else if (diff < 0) {
                    previewDiff.m_diff.selectedIndex = 1;
                }
                else {
                    previewDiff.m_diff.selectedIndex = 2;
                }

                previewDiff.m_diffValue.text = Math.Abs(diff).ToString();

                // If the hero's role row is missing, the preview power has already been shown but
                // the preview attributes are left unchanged.
                var heroRoleData = TableManager.GetXqHeroRoleData(hero.heroInfoStruct.heroId);
                if (heroRoleData == null) {
                    return;
                }

                // The eight preview attributes are built in a fixed order. PreviewAttrListRenderer
                // compares row i with row i of the current list, so both lists must stay in the
                // same order.
                previewPanelAttrList.Clear();
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.Hp, response.panelStruct.blood,
                    heroRoleData.hp));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.Attack,
                    response.panelStruct.atk, heroRoleData.ad));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.Defend,
                    response.panelStruct.dc, heroRoleData.defend));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.Speed,
                    response.panelStruct.speed, heroRoleData.speed));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.Critical,
                    response.panelStruct.criticalStrike, heroRoleData.crit));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.CriticalAttack,
                    response.panelStruct.criticalHarm, heroRoleData.crit_damage));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.EffectHit,
                    response.panelStruct.effectHit, heroRoleData.effect_hit));
                previewPanelAttrList.Add(new HeroAttrModel((int) PropertyConst.EffectDefend,
                    response.panelStruct.effectResist, heroRoleData.effect_resist));
                container.m_previewAttrList.numItems = 8;
            }
        }

        /// <summary>
        /// Fetches every piece again and sorts it into the six buckets by partTid. A piece with any
        /// other partTid appears only in _allEquipModels.
        /// </summary>
        private void DisposeEquipModels() {
            _allEquipModels = DB.NewEquipDB.GetEquipList();
            wqList.Clear();
            syList.Clear();
            kzList.Clear();
            xlList.Clear();
            jzList.Clear();
            xzList.Clear();
            for (var i = 0; i < _allEquipModels.Count; i++) {
                var model = _allEquipModels[i];
                switch (model.partTid) {
                    case 1:
                        wqList.Add(model);
                        break;
                    case 2:
                        syList.Add(model);
                        break;
                    case 3:
                        kzList.Add(model);
                        break;
                    case 4:
                        xlList.Add(model);
                        break;
                    case 5:
                        jzList.Add(model);
                        break;
                    case 6:
                        xzList.Add(model);
                        break;
                }
            }
        }

        /// <summary>
        /// Closes the detail panel, picks the tab's list, applies the screen filters, sorts, and
        /// binds the grid. The grid uses 3 columns in detail mode and 6 otherwise. Clearing the
        /// selection makes ChangeIntensifyBtnMask gray the intensify button inside
        /// UpdateEquipAttrSuitSpend.
        /// </summary>
        private void RefreshEquipModels() {
            CloseDetail();
            GetEquipList();
            if (_arg != null) {
                _equipModels = DB.NewEquipDB.FitterScreen(_equipModels, _arg.suitIds, _arg.mainAttrId, _arg.addAttrId1,
                    _arg.addAttrId2);
            }

            _equipModels = EquipFitterSort(_equipModels, _arg.sortType, _arg.orderType, _arg.isConcealWear);
            container.m_equipList.numItems = _equipModels.Count;
            container.m_equipList.columnCount = _arg.isShowDetail ? 3 : 6;
            container.m_equipList.selectedIndex = -1;

            UpdateEquipAttrSuitSpend();
        }

        /// <summary>
        /// A tab index outside 0 to 6 leaves _equipModels as it was.
        /// </summary>
        private void GetEquipList() {
            posIndex = container.m_equipType.selectedIndex;
            if (container.m_equipType.selectedIndex == 0) _equipModels = _allEquipModels;
            if (container.m_equipType.selectedIndex == 1) _equipModels = wqList;
            if (container.m_equipType.selectedIndex == 2) _equipModels = syList;
            if (container.m_equipType.selectedIndex == 3) _equipModels = kzList;
            if (container.m_equipType.selectedIndex == 4) _equipModels = xlList;
            if (container.m_equipType.selectedIndex == 5) _equipModels = jzList;
            if (container.m_equipType.selectedIndex == 6) _equipModels = xzList;
        }

        /// <summary>
        /// Sorts the given list in place with one of six comparers, and any other sortType keeps
        /// the current order. orderType 1 reverses the sorted list. With isConceal a new list keeps
        /// only unworn pieces; otherwise the same list is returned. A null list returns null.
        /// </summary>
        public static List<NewEquipModel> EquipFitterSort(List<NewEquipModel> list, int sortType, int orderType,
            bool isConceal = false) {
            if (list == null) return null;

            if (sortType == 0) list.Sort(SortConst.EquipIntensifySort);
            else if (sortType == 1) list.Sort(SortConst.EquipGetTimeSort);
            else if (sortType == 2) list.Sort(SortConst.EquipQuailtySort);
            else if (sortType == 3) list.Sort(SortConst.EquipFightPowerSort);
            else if (sortType == 4) list.Sort(SortConst.EquipLvSort);
            else if (sortType == 5) list.Sort(SortConst.EquipSuitSort);

            if (orderType == 1) list.Reverse();

            var tempList = new List<NewEquipModel>();
            if (isConceal) {
                for (var i = 0; i < list.Count; i++) {
                    if (list[i].Hero() == null) tempList.Add(list[i]);
                }
            }
            else {
                tempList = list;
            }

            return tempList;
        }

        /// <summary>
        /// Child index i shows the worn piece of part i+1. An empty part keeps type 0 and has no
        /// data, so a long press on it opens nothing.
        /// </summary>
        private void CurrentEquipListRenderer(int index, GObject item) {
            var view = FairyILRObject.Cast<UI_EquipItemBtn>(item);
            view.m_type.selectedIndex = 0;
            view.m_mask.visible = false;
            if (currentEquipDic.ContainsKey(index + 1) && currentEquipDic[index + 1] != null) {
                view.m_type.selectedIndex = 1;
                var model = DB.NewEquipDB.GetEquip(currentEquipDic[index + 1].uid);
                SetEquipIconOtherHero(view.m_equipIcon, model);
                item.data = model;
            }

            view.onTouchBegin.Add(OnTouchBeginDetailLeft);
            view.onTouchEnd.Add(OnTouchEndDetail);
            view.onClick.Add(RefreshEquipListByPos);
        }

        /// <summary>
        /// The mask is shown when the preview piece is the worn piece, so unchanged slots are
        /// masked and changed slots stand out.
        /// </summary>
        private void PreviewEquipListRenderer(int index, GObject item) {
            var view = FairyILRObject.Cast<UI_EquipItemBtn>(item);
            view.m_type.selectedIndex = 0;
            view.m_mask.visible = false;
            if (previewEquipDic.ContainsKey(index + 1) && previewEquipDic[index + 1] != null) {
                view.m_type.selectedIndex = 1;
                var model = DB.NewEquipDB.GetEquip(previewEquipDic[index + 1].uid);
                SetEquipIconOtherHero(view.m_equipIcon, model);
                item.data = model;
                if (currentEquipDic.ContainsKey(index + 1) && model.uid == currentEquipDic[index + 1].uid) {
                    view.m_mask.visible = true;
                }
            }

            view.onTouchBegin.Add(OnTouchBeginDetailLeft);
            view.onTouchEnd.Add(OnTouchEndDetail);
            view.onClick.Add(RefreshEquipListByPos);
        }

        /// <summary>
        /// Shows "0" when valueOrigin is zero within double.Epsilon, otherwise the trimmed
        /// valueStr. The numeric value is kept in view.data so the preview renderer can compare
        /// against it.
        /// </summary>
        private void CurrentAttrListRenderer(int index, GObject item) {
            var data = currentPanelAttrList[index];
            var view = FairyILRObject.Cast<UI_AttrItem>(item);
            view.m_attrName.text = data.name;
            view.m_attrValue.text = Math.Abs(data.valueOrigin - 0) < double.Epsilon ? "0" : data.valueStr.Trim();
            view.data = data.value;
        }

        /// <summary>
        /// The comparison reads the data stored on the current attribute row at the same index, so
        /// the current list must already be rendered. Percent gaps are rounded and others use the
        /// ceiling. Example: current 100.2 and preview 103 give state 1 and "3".
        /// </summary>
        private void PreviewAttrListRenderer(int index, GObject item) {
            var data = previewPanelAttrList[index];
            var view = FairyILRObject.Cast<UI_AttrDiffItem>(item);
            view.m_attrName.text = data.name;
            view.m_attrValue.text = Math.Abs(data.valueOrigin - 0) < double.Epsilon ? "0" : data.valueStr.Trim();
            view.data = data.value;
            var currentValue = Convert.ToDouble(FairyILRObject.Cast<UI_AttrItem>(container.m_currentAttrList.GetChildAt(index)).data);
            var previewValue = Convert.ToDouble(view.data);
            if (Math.Abs(currentValue - previewValue) < double.Epsilon) {
                view.m_diff.selectedIndex = 0;
            }
            else if (currentValue < previewValue) {
                view.m_diff.selectedIndex = 1;
                view.m_diffValue.text = data.unit == "%"
                    ? $"{Math.Round(previewValue - currentValue)}%"
                    : $"{Math.Ceiling(previewValue - currentValue)}";
            }
            else {
                view.m_diff.selectedIndex = 2;
                view.m_diffValue.text = data.unit == "%"
                    ? $"{Math.Round(currentValue - previewValue)}%"
                    : $"{Math.Ceiling(currentValue - previewValue)}";
            }
        }

        /// <summary>
        /// Counts, in enumeration order, the suits in activateCurrentSuitDic whose value equals
        /// maxValue, and row index shows the (index+1)th of them. Example: with two such suits and
        /// three rows, the third row falls through to type 0.
        /// </summary>
        private void CurrentSuitListRenderer(int index, GObject item) {
            var i = 0;
            var view = FairyILRObject.Cast<UI_SuitItem>(item);
            foreach (var keyValuePair in activateCurrentSuitDic) {
                if (keyValuePair.Value.value == keyValuePair.Value.maxValue) {
                    i++;
                    if (i == index + 1) {
                        view.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(keyValuePair.Value.tid);
                        view.m_suitName.text = keyValuePair.Value.name;
                        view.m_type.selectedIndex = 1;
                        return;
                    }
                }
            }

            view.m_type.selectedIndex = 0;
        }

        /// <summary>
        /// Same selection as the current suit rows, using the preview tallies built by
        /// UpdateEquipAttrSuitSpend.
        /// </summary>
        private void PreviewSuitListRenderer(int index, GObject item) {
            var i = 0;
            var view = FairyILRObject.Cast<UI_SuitItem>(item);
            foreach (var keyValuePair in activatePreviewSuitDic) {
                if (keyValuePair.Value.value == keyValuePair.Value.maxValue) {
                    i++;
                    if (i == index + 1) {
                        view.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(keyValuePair.Value.tid);
                        view.m_suitName.text = keyValuePair.Value.name;
                        view.m_type.selectedIndex = 1;
                        return;
                    }
                }
            }

            view.m_type.selectedIndex = 0;
        }

        /// <summary>
        /// Nothing is drawn when the icon, the model or its equipment table row is missing. The
        /// "+N" label appears only above 0. One background covers levels 1 to 14 and another covers
        /// exactly 15, and the lock shows when haveLock is 1.
        /// </summary>
        private void SetEquipIcon(GComponent ui, NewEquipModel data) {
            var equipIcon = FairyILRObject.Cast<UI_EquipIcon>(ui);
            if (equipIcon == null || data == null) return;
            if (TableManager.GetXQEquipData(data.tid) == null) return;
            equipIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);
            equipIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(data.tid);
            equipIcon.m_equipLv.text = data.lv.ToString();
            equipIcon.m_intensifyLv.text = data.intensifyLevel > 0 // 强化等级
                ? "+" + data.intensifyLevel
                : "";
            equipIcon.m_intensifyBg.visible = data.intensifyLevel > 0 &&
                                              data.intensifyLevel < 15;
            equipIcon.m_intensifyBg15.visible = data.intensifyLevel > 0 &&
                                                data.intensifyLevel == 15;
            equipIcon.m_lock.visible = data.haveLock == 1;
            equipIcon.m_new.visible = false;
        }

        /// <summary>
        /// Same as SetEquipIcon, and also sets the suit icon and always hides the wearer avatar.
        /// </summary>
        private void SetEquipIconDetail(GComponent ui, NewEquipModel data) {
            var equipIcon = FairyILRObject.Cast<UI_EquipIcon>(ui);
            if (equipIcon == null || data == null) return;
            if (TableManager.GetXQEquipData(data.tid) == null) return;
            equipIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);
            equipIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(data.tid);
            equipIcon.m_equipLv.text = data.lv.ToString();
            equipIcon.m_intensifyLv.text = data.intensifyLevel > 0 // 强化等级
                ? "+" + data.intensifyLevel
                : "";
            equipIcon.m_intensifyBg.visible = data.intensifyLevel > 0 &&
                                              data.intensifyLevel < 15;
            equipIcon.m_intensifyBg15.visible = data.intensifyLevel > 0 &&
                                                data.intensifyLevel == 15;
            equipIcon.m_lock.visible = data.haveLock == 1;
            equipIcon.m_new.visible = false;
            equipIcon.m_suit.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            equipIcon.m_heroIcon.visible = false;
        }

        /// <summary>
        /// The wearer avatar appears only when the piece is worn by a hero with a non-empty uid
        /// other than the hero of this view.
        /// </summary>
        private void SetEquipIconOtherHero(GComponent ui, NewEquipModel data) {
            var equipIcon = FairyILRObject.Cast<UI_EquipIcon>(ui);
            if (equipIcon == null || data == null) return;
            if (TableManager.GetXQEquipData(data.tid) == null) return;
            equipIcon.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);
            equipIcon.m_icon.url = UICommonUtils.GetEquipIconUrl(data.tid);
            equipIcon.m_equipLv.text = data.lv.ToString();
            equipIcon.m_intensifyLv.text = data.intensifyLevel > 0 // 强化等级
                ? "+" + data.intensifyLevel
                : "";
            equipIcon.m_intensifyBg.visible = data.intensifyLevel > 0 &&
                                              data.intensifyLevel < 15;
            equipIcon.m_intensifyBg15.visible = data.intensifyLevel > 0 &&
                                                data.intensifyLevel == 15;
            equipIcon.m_lock.visible = data.haveLock == 1;
            equipIcon.m_new.visible = false;
            equipIcon.m_suit.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            if (data.Hero() != null && data.Hero().uid != "" && data.Hero().uid != hero.uid) {
                equipIcon.m_heroIcon.visible = true;
                UICommonUtils.SetHeroQualityFrame(equipIcon.m_heroIcon.m_quality, data.Hero().quality);
                equipIcon.m_heroIcon.m_heroAvatar.m_icon.SetSprite("atlas_hero_head_icon", data.Hero().icon, false);
            }
            else {
                equipIcon.m_heroIcon.visible = false;
            }
        }

        /// <summary>
        /// Schedules the popup 500 ms after a press on a slot that holds a piece. The popup is
        /// placed at the slot's position, converted into root-local coordinates. If the touch ends
        /// first, OnTouchEndDetail cancels the timer.
        /// </summary>
        private void OnTouchBeginDetailLeft(EventContext context) {
            var view = FairyILRObject.Cast<UI_EquipItemBtn>(context.sender);
            var data = (NewEquipModel) view.data;
            if (data != null) {
                onTouchTick = UnityTick.timer.DoOnce(500, () => {
                    isOnTouch = true;
                    var pos = UIManager.instance.Root.WorldToLocal(view.displayObject.gameObject.transform.position, null);
                    Mvc.Open(EquipFitterPopupView.Name, new EquipFitterPopupView.Arg {
                        data = data,
                        pos = pos
                    });
                }, onTouchTick);
            }
        }

        /// <summary>
        /// Same long-press handling as OnTouchBeginDetailLeft, for items in the bag grid.
        /// </summary>
        private void OnTouchBeginDetailRight(EventContext context) {
            var view = FairyILRObject.Cast<UI_EquipBtn>(context.sender);
            var data = (NewEquipModel) view.data;
            if (data != null) {
                onTouchTick = UnityTick.timer.DoOnce(500, () => {
                    isOnTouch = true;
                    var pos = UIManager.instance.Root.WorldToLocal(view.displayObject.gameObject.transform.position, null);
                    Mvc.Open(EquipFitterPopupView.Name, new EquipFitterPopupView.Arg {
                        data = data,
                        pos = pos
                    });
                }, onTouchTick);
            }
        }

        /// <summary>
        /// Cancels any pending long-press timer, clears isOnTouch and closes the popup if it is
        /// open.
        /// </summary>
        private void OnTouchEndDetail(EventContext context) {
            UnityTick.timer.ClearTimer(onTouchTick);
            isOnTouch = false;
            ViewControlUtils.CloseViewByName(EquipFitterPopupView.Name);
        }

        /// <summary>
        /// In detail mode the item is widened to icon plus info width and shows the main attribute,
        /// score and secondary attributes. Percent values are multiplied by 100 and rounded.
        /// Example: 0.125 gives Math.Round(12.5) = 12, which rounds to even, so "12%" is shown.
        /// </summary>
        private void EquipListRenderer(int index, GObject item) {
            var model = _equipModels[index];
            var view = FairyILRObject.Cast<UI_EquipBtn>(item);
            if (!_arg.isShowDetail) {
                view.m_detail.selectedIndex = 0;
                view.SetSize(view.m_equipIcon.width, view.m_equipIcon.height);
            }
            else {
                view.m_detail.selectedIndex = 1;
                view.SetSize(view.m_equipIcon.width + view.m_info.width, view.m_equipIcon.height);
                view.m_mainAttrIcon.url = UICommonUtils.GetNewAttrIconUrl(model.mainAttr.tid);
                view.m_mainAttrValue.text = model.currentMainAttr.unit == "%"
                    ? $"{Math.Round(model.currentMainAttr.value * 100)}%"
                    : $"{model.currentMainAttr.value}";
                view.m_score.text = model.fightPower.ToString();
                view.m_attrList.numItems = model.assistantAttrList.Count;
                for (var i = 0; i < model.assistantAttrList.Count; i++) {
                    var equip = FairyILRObject.Cast<UI_EquipAttrItem>(view.m_attrList.GetChildAt(i));
                    equip.m_icon.url = UICommonUtils.GetNewAttrIconUrl(model.assistantAttrList[i].tid);
                    equip.m_title.text = model.assistantAttrList[i].unit == "%"
                        ? $"{Math.Round(model.assistantAttrList[i].value * 100)}%"
                        : $"{model.assistantAttrList[i].value}";
                }
            }

            SetEquipIcon(view.m_equipIcon, model);

            view.m_intensifyLv.text = model.intensifyLevel > 0 ? "+" + model.intensifyLevel : ""; // 强化等级
            view.m_intensifyBg.visible = model.intensifyLevel > 0 &&
                                         model.intensifyLevel < 15;
            view.m_intensifyBg15.visible = model.intensifyLevel > 0 &&
                                           model.intensifyLevel == 15;
            view.m_suit.url = UICommonUtils.GetEquipSuitUrl(model.suitTid);
            // Unlike the slot icons, the grid shows a wearer avatar for any wearer, including the
            // hero of this view.
            if (model.Hero() != null && model.Hero().uid != "") {
                view.m_heroIcon.visible = true;
                UICommonUtils.SetHeroQualityFrame(view.m_heroIcon.m_quality, model.Hero().quality);
                view.m_heroIcon.m_heroAvatar.m_icon.SetSprite("atlas_hero_head_icon", model.Hero().icon, false);
            }
            else {
                view.m_heroIcon.visible = false;
            }

            view.data = model;
            view.onClick.Add(ClickEquipBtn);
            view.onTouchBegin.Add(OnTouchBeginDetailRight);
            view.onTouchEnd.Add(OnTouchEndDetail);
        }

        /// <summary>
        /// The piece is fetched again by uid. If its part has no worn piece, the click adds it to
        /// the preview, swaps it for the previewed piece, or removes it when it is already
        /// previewed. Clicking the worn piece resets the slot and shows a message. Clicking a
        /// previewed replacement reverts the slot to the worn piece. Any other piece becomes the
        /// preview.
        /// </summary>
        private void ClickEquipBtn(EventContext context) {
            if (isOnTouch) {
                return;
            }

            var view = FairyILRObject.Cast<UI_EquipBtn>(context.sender);
            var model = DB.NewEquipDB.GetEquip(((NewEquipModel) view.data).uid);
            if (!currentEquipDic.ContainsKey(model.partTid)) {
                if (!previewEquipDic.ContainsKey(model.partTid)) {
                    previewEquipDic.Add(model.partTid, model);
                    OpenDetail(model);
                }
                else if (previewEquipDic[model.partTid].uid != model.uid) {
                    previewEquipDic[model.partTid] = model;
                    OpenDetail(model);
                }
                else {
                    previewEquipDic.Remove(model.partTid);
                    CloseDetail();
                    view.selected = false;
                }
            }
            else if (currentEquipDic[model.partTid].uid == model.uid) {
                previewEquipDic[model.partTid] = currentEquipDic[model.partTid];
                OpenDetail(model);
                view.selected = false;
                Mvc.Open(MessagePopupView.Name, "目前穿戴的装备无法暂时佩戴");
            }
            else if (previewEquipDic[model.partTid].uid == model.uid) {
                previewEquipDic[model.partTid] = currentEquipDic[model.partTid];
                CloseDetail();
                view.selected = false;
            }
            else {
                previewEquipDic[model.partTid] = model;
                OpenDetail(model);
            }

            // selectedEquipBagId is taken after the handler may have cleared view.selected, so a
            // deselecting click stores an empty string.
            UpdateEquipAttrSuitSpend();
            selectedEquipBagId = view.selected ? model.uid : "";
            XSoundManager.instance.effectPlayer.Play("audio/equipFitter.mp3", 1f, 0ul);
        }

        /// <summary>
        /// First counts the slots that differ from the worn set. With none, it hides the preview,
        /// grays the replace button and stops without a request. Otherwise it rebuilds the preview
        /// suits, fills the uid list and computes the cost.
        /// </summary>
        private void UpdateEquipAttrSuitSpend() {
            container.m_previewEquipList.numItems = 6;

            ChangeIntensifyBtnMask();

            #region 是否有选择

            var times = 0;
            var keys = previewEquipDic.Keys.ToList();
            for (var i = 0; i < keys.Count; i++) {
                if (!currentEquipDic.ContainsKey(keys[i]) ||
                    currentEquipDic[keys[i]].uid != previewEquipDic[keys[i]].uid) {
                    times++;
                }
            }

            if (times == 0) {
                container.m_isSelect.selectedIndex = 0;
                ChangeReplaceBtnMask(false, 0);
                return;
            }

            #endregion

            container.m_isSelect.selectedIndex = 1;
            previewSuitDic.Clear();
            activatePreviewSuitDic.Clear();
            equipBagIdsRequest.Clear();
            var amount = 0;
            // The request lists every preview uid, unchanged worn pieces included. The cost adds
            // unload[0].num for each worn piece being replaced and for each piece taken from
            // another hero. Example: replacing a worn piece with cost 2 by a piece from another
            // hero with cost 3 gives 5.
            for (var i = 0; i < keys.Count; i++) {
                var equip = previewEquipDic[keys[i]];
                if (previewSuitDic.ContainsKey(equip.suitTid)) {
                    if (previewSuitDic[equip.suitTid].value < previewSuitDic[equip.suitTid].maxValue) {
                        previewSuitDic[equip.suitTid].value++;
                    }

                    if (previewSuitDic[equip.suitTid].value == previewSuitDic[equip.suitTid].maxValue &&
                        !activatePreviewSuitDic.ContainsKey(equip.suitTid)) {
                        activatePreviewSuitDic.Add(equip.suitTid, previewSuitDic[equip.suitTid]);
                    }
                }
                else {
                    previewSuitDic.Add(equip.suitTid, new SuitModel(equip.suitTid));
                }

                equipBagIdsRequest.Add(equip.uid);
                if (currentEquipDic.ContainsKey(equip.partTid) && currentEquipDic[equip.partTid].uid != equip.uid) {
                    var equipItem = TableManager.GetXQEquipData(currentEquipDic[equip.partTid].tid);
                    if (equipItem != null && equipItem.unload.Count > 0) amount += equipItem.unload[0].num;
                }

                if (equip.Hero() != null && equip.Hero().uid != hero.uid) {
                    var equipItem = TableManager.GetXQEquipData(equip.tid);
                    if (equipItem != null && equipItem.unload.Count > 0) amount += equipItem.unload[0].num;
                }
            }

            // The preview power and attributes are filled in later by S_NewGetWarPowerByEquip,
            // once the reply arrives.
            SocketRequests.NewGetWarPowerByEquip(hero.uid, equipBagIdsRequest);
            container.m_replaceBtn.m_amount.text = amount.ToString();
            container.m_previewSuitList.numItems = 3;
            ChangeReplaceBtnMask(true, amount);
        }

        /// <summary>
        /// Fills the detail panel for one piece. Unlike the grid, the main percent value is scaled
        /// but not rounded here. Suit data is read from equipSuitBeans by direct index, so the
        /// piece's suitTid must exist in that table.
        /// </summary>
        private void OpenDetail(NewEquipModel data) {
            container.m_detailEquipIcon.data = data;
            container.m_scoreText.text = data.fightPower.ToString();
            SetEquipIconDetail(container.m_detailEquipIcon, data);

            container.m_detailEquipName.text = data.name;
            container.m_detailMainAttrName.text = data.mainAttr.name;
            container.m_detailMainAttrValue.text = data.currentMainAttr.unit == "%"
                ? $"{data.currentMainAttr.value * 100}%"
                : $"{data.currentMainAttr.value}";
            container.m_detailAttrList.numItems = data.assistantAttrList.Count;
            for (var i = 0; i < data.assistantAttrList.Count; i++) {
                var item = FairyILRObject.Cast<UI_EquipDetailAttr>(container.m_detailAttrList.GetChildAt(i));
                item.m_attrName.text = data.assistantAttrList[i].name;
                item.m_attrValue.text = data.assistantAttrList[i].unit == "%"
                    ? $"{Math.Round(data.assistantAttrList[i].value * 100)}%"
                    : $"{data.assistantAttrList[i].value}";
            }

            container.m_detailSuitIcon.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            container.m_detailSuitDesc.text = equipSuitBeans[data.suitTid].describe;
            // Counts preview pieces of the same suit in the other five parts. The clicked piece is
            // added afterwards by the increment below.
            var count = 0;
            for (var i = 0; i < 6; i++) {
                if (i + 1 != data.partTid && previewEquipDic.ContainsKey(i + 1) &&
                    previewEquipDic[i + 1].suitTid == data.suitTid) count++;
            }

            // Caps the number of other same-suit pieces for the label. Below piece_num the count
            // is kept; at or above it, piece_num minus one is used. Example: piece_num 4 with 2
            // others gives 2, then 3 after the increment, shown as "（3/4）".
            count = count < equipSuitBeans[data.suitTid].piece_num ? count : equipSuitBeans[data.suitTid].piece_num
                    - 1;
            count++;
            container.m_detailSuitName.text = data.suitName +
                                              $"（{count}/{equipSuitBeans[data.suitTid].piece_num}）";
            // isWear 1 shows the wearer's avatar, level and name. isWear 0 is used for an unworn
            // piece.
            if (data.Hero() == null) container.m_isWear.selectedIndex = 0;
            else {
                container.m_isWear.selectedIndex = 1;
                var heroIcon = FairyILRObject.Cast<UI_HeroIcon>(container.m_detailHeroIcon);
                UICommonUtils.SetHeroQualityFrame(heroIcon.m_quality, data.Hero().quality);
                heroIcon.m_heroAvatar.m_icon.SetSprite("atlas_hero_head_icon", data.Hero().icon, false);
                container.m_detailHeroLv.text = "等级：" + data.Hero().level;
                container.m_detailHeroName.text = data.Hero().name;
            }

            container.m_detailGroup.visible = true;
        }

        private void CloseDetail() {
            container.m_detailGroup.visible = false;
        }

        /// <summary>
        /// Grays the button when nothing is selected or when the selected piece, fetched again
        /// through the grid child's data, is at level 15 or above.
        /// </summary>
        private void ChangeIntensifyBtnMask() {
            if (container.m_equipList.selectedIndex == -1) {
                container.m_intensifyBtn.grayed = true;
                return;
            }

            var view = FairyILRObject.Cast<UI_EquipBtn>(container.m_equipList.GetChildAt(container.m_equipList.selectedIndex));
            var model = DB.NewEquipDB.GetEquip(((NewEquipModel) view.data).uid);
            if (model.intensifyLevel >= 15) {
                container.m_intensifyBtn.grayed = true;
            }
            else {
                container.m_intensifyBtn.grayed = false;
            }
        }

        /// <summary>
        /// change true enables the replace button and false grays it. The cost label is set either
        /// way.
        /// </summary>
        private void ChangeReplaceBtnMask(bool change, int amount) {
            container.m_replaceBtn.grayed = !change;
            container.m_replaceBtn.m_amount.text = amount.ToString();
        }

        /// <summary>
        /// For a worn slot, or a preview slot that is unchanged, only the tab switches to that
        /// part. Example: the third preview child has index1 2 and maps to part 3. A changed
        /// preview slot is reverted instead: it is emptied if the part has no worn piece, or the
        /// masked worn piece is restored, and the preview is then recomputed.
        /// </summary>
        private void RefreshEquipListByPos(EventContext context) {
            if (isOnTouch) {
                return;
            }

            var view = FairyILRObject.Cast<UI_EquipItemBtn>(context.sender);
            var index = container.m_currentEquipList.GetChildIndex(view);
            var index1 = container.m_previewEquipList.GetChildIndex(view);
            var index2 = index == -1 ? index1 + 1 : index + 1;
            if (index >= 0) {
                container.m_equipType.selectedIndex = index2;
                return;
            }

            if (!currentEquipDic.ContainsKey(index2) && !previewEquipDic.ContainsKey(index2) ||
                currentEquipDic.ContainsKey(index2) && previewEquipDic.ContainsKey(index2) &&
                currentEquipDic[index2].uid == previewEquipDic[index2].uid) {
                container.m_equipType.selectedIndex = index2;
            }
            else {
                if (!currentEquipDic.ContainsKey(index2)) {
                    view.m_type.selectedIndex = 0;
                    view.m_mask.visible = false;
                    view.data = null;
                    previewEquipDic.Remove(index2);
                }
                else {
                    view.m_type.selectedIndex = 1;
                    view.m_mask.visible = true;
                    view.data = currentEquipDic[index2];
                    previewEquipDic[index2] = currentEquipDic[index2];
                }

                CloseDetail();
                container.m_equipList.selectedIndex = -1;
                UpdateEquipAttrSuitSpend();
            }
        }

        /// <summary>
        /// Rebuilds everything from the DB, which drops pending preview choices.
        /// </summary>
        private void EquipFitter_Update(object data) {
            InitData();
        }

        private void BgCloseDetail(EventContext context) {
            CloseDetail();
        }

        /// <summary>
        /// Copies back only the sort and filter fields, not the list or display names. The screen
        /// button shows as picked unless the suit, main and both secondary attribute filters are
        /// all empty.
        /// </summary>
        private void EquipFitter_CloseScreen(object data) {
            var arg = (EquipFitterScreenView.Arg) data;
            _arg.sortType = arg.sortType;
            _arg.orderType = arg.orderType;
            _arg.isConcealWear = arg.isConcealWear;
            _arg.isShowDetail = arg.isShowDetail;
            _arg.suitIds = arg.suitIds;
            _arg.mainAttrId = arg.mainAttrId;
            _arg.addAttrId1 = arg.addAttrId1;
            _arg.addAttrId2 = arg.addAttrId2;
            container.m_screenBtn.m_isPick.selectedIndex = _arg.suitIds.Count == 0 && _arg.mainAttrId == 0 &&
                                                           _arg.addAttrId1 == 0 && _arg.addAttrId2 == 0
                ? 0
                : 1;
            RefreshEquipModels();
        }

        /// <summary>
        /// Reloads the buckets so new intensify levels show, then rebuilds the grid, which clears
        /// the selection. It reselects the bag item whose uid matches selectedEquipBagId, and
        /// ChangeIntensifyBtnMask then re-evaluates the button against the new level.
        /// </summary>
        private void Equip_Intensify(object data) {
            var isOpenDetail = container.m_detailGroup.visible;
            DisposeEquipModels();
            RefreshEquipModels();

            for (var i = 0; i < _equipModels.Count; i++) {
                if (_equipModels[i].uid == selectedEquipBagId) {
                    var view = FairyILRObject.Cast<UI_EquipBtn>(container.m_equipList.GetChildAt(i));
                    view.selected = true;
                    if (isOpenDetail) break;
                    container.m_detailGroup.visible = false;
                    break;
                }
            }

            ChangeIntensifyBtnMask();
        }
    }
}
