/*
 * Runs the five-tab bag screen: tab 0 items, 1 heroes, 2 equipment, 3 fragments (debris) and 4
 * wings, each backed by a model list and a virtual FairyGUI list. Init loads the model lists,
 * attaches one renderer per list and redraws the selected tab whenever the tab controller changes.
 * OnOpen binds server responses and notifications to handlers that reload a model list, resize its
 * GList and update the capacity label. Red points are kept in PlayerPrefs: each item id maps to
 * "0" or "1", and each tab has a per-player key that SetTabRedPoint derives from those ids.
 * InitRedPoint then shows the tab dots from the tab keys and notifies NC.WorldBag_RedPoint.
 */
using System;
using System.Collections.Generic;
using Script.game.constant;
using game.constant;
using game.fairy;
using game.ui.Bag;
using game.ui.Common;
using FairyGUI;
using UnityEngine;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using com.fentavan.manager;
using game.proto;
using game.tab;
using game.ui;
using game.model;
using UI_WingItem = game.ui.Bag.UI_WingItem;

namespace game
{
    /// <summary>
    /// 背包
    /// </summary>
    public class BagView : FairyBaseView<UI_BagView, BagDB, BagModule> {
        /// <summary>
        /// The view's full type name, the same kind of key this class passes to Mvc.Open for other
        /// views, such as WingParticularsView.Name.
        /// </summary>
        public static readonly string Name = typeof(BagView).FullName;

        /// <summary>
        /// Open argument read by OnOpen. When it is passed with selectFullTab true, the view moves
        /// to a tab through SelectFullTab after its handlers are bound.
        /// </summary>
        public class Arg
        {
            /// <summary>
            /// Only this flag is read. A null argument, or an argument of any other type, leaves
            /// the tab unchanged.
            /// </summary>
            public bool selectFullTab;
        }

        /// <summary>
        /// The five list fields are static, so they are shared by every BagView instance and
        /// overwritten by the latest Init. Renderers and response handlers reach the lists through
        /// these fields.
        /// </summary>
        public static GList itemList;
        public static GList equipList;
        public static GList heroList;
        public static GList debrisList;

        //道具模型列表
        public List<ItemModel> _propertyModels;
        //装备模型列表
        public List<EquipModel> _equipModels;
        //英雄背包模型列表
        public List<HeroBagModel> _heroBagModels;

        /// <summary>
        /// Fragment models from selfDB.GetDebrisList. The debris tab renders from this list, and
        /// its ids take part in red-point bookkeeping like the other four lists.
        /// </summary>
        public List<ItemModel> _debrisModels;

        public static GList wingList;
        /// <summary>
        /// Unworn wing models. After Init, only the wing-specific handlers reload this list
        /// (RefreshNewEquipDate, RefreshLockEquip and RefreshReplaceWing); UpDateViewDbData leaves
        /// it as it was.
        /// </summary>
        public List<EquipModel> _wingModels;

        /// <summary>
        /// Only fills in the base view's resPath and lv fields; lists and handlers are set up
        /// later, in Init.
        /// </summary>
        public BagView()
        {
            resPath = "ui/Bag";
            lv = MvcConst.View_Lv_1;
        }
        public override void Init()
        {
            // Binding runs before CreateInstance so the package's generated component classes are
            // registered when the view and its cells are created. The later Cast calls on list
            // cells depend on this.
            BagBinder.BindAll();
            InitContainer(UI_BagView.CreateInstance());
            //关联对应四个列表的数据
            _propertyModels = selfDB.GetItemList(SortConst.ItemModelSort1);
            // All five model lists are loaded before any renderer is attached, because RefreshList
            // below reads their counts at once.
            _equipModels = DB.EquipDB.GetNoWearEquipList(SortConst.EquipModelSort1);
            _wingModels = DB.EquipDB.GetNoWearWingList(SortConst.WingModelSort1);
            _heroBagModels = DB.HeroDB.GetNoUpBagList(SortConst.HeroBagSort1);
            _debrisModels = selfDB.GetDebrisList(SortConst.ItemModelSort1);
            
            //初始化数据
            selfDB.Init();
            
            // Publish the container's lists to the static fields that renderers and handlers use.
            itemList = container.m_itemList;
            equipList = container.m_equipList;
            heroList = container.m_heroList;
            debrisList = container.m_debrisList;
            wingList = container.m_wingList;
            
            // FairyGUI's SetVirtual requires itemRenderer to be set first. A virtual list keeps
            // only the visible cells and calls the renderer with a data index when numItems
            // changes or the list scrolls, so one cell object is reused for many rows.
            itemList.itemRenderer= ItemRender;
            itemList.SetVirtual();
            heroList.itemRenderer = HeroRender;
            heroList.SetVirtual();
            equipList.itemRenderer = EquipRender;
            equipList.SetVirtual();
            debrisList.itemRenderer = DebrisRender;
            debrisList.SetVirtual();
            wingList.itemRenderer = WingRender;
            wingList.SetVirtual();
            
            // Draws the selected tab once. After that, RefreshList reruns on every tab change, so
            // switching tabs recounts that tab's list and updates the empty tip and capacity
            // label.
            RefreshList();
            container.m_selectIndex.onChanged.Add(RefreshList);
            // Buttons and red points come after the first draw. InitRedPoint only reads tab keys
            // already in PlayerPrefs; it does not rescan the lists.
            InitBtns();
            InitRedPoint();

            // Final step of Init, after the lists and dots exist. The same call also ends most of
            // the response handlers below.
            BagHelper.SetFull(this);
        }

        void InitBtns()
        {
            // The add button works on whichever tab is selected when it is clicked; see
            // AddBagGrid.
            container.m_addBtn.onClick.Add(AddBagGrid);

            // All four recycle buttons share Recycle, which chooses its target from the selected
            // tab, not from the button that was pressed.
            container.m_recycleDebrisTabBtn.onClick.Add(Recycle);
            container.m_recycleEquipTabBtn.onClick.Add(Recycle);
            container.m_recycleHeroTabBtn.onClick.Add(Recycle);
            container.m_recycleWingTabBtn.onClick.Add(Recycle);

            container.m_recycleEquipTabBtn.mode = ButtonMode.Common;
            container.m_recycleEquipTabBtn._downEffect = 2;
            container.m_recycleEquipTabBtn._downEffectValue = 0.8f;

            // OnclickTab only reports the click. The tab switch itself comes from m_selectIndex,
            // which this handler does not change.
            container.m_tab0.onClick.Add(OnclickTab);
            container.m_tab1.onClick.Add(OnclickTab);
            container.m_tab2.onClick.Add(OnclickTab);
            container.m_tab3.onClick.Add(OnclickTab);
            container.m_tab4.onClick.Add(OnclickTab);
        }

        /// <summary>
        /// Maps the sender's component name ("tab0" to "tab4") to a DotConst key and passes it to
        /// DotManager.PlayerDot. A sender with any other name reports nothing.
        /// </summary>
        private void OnclickTab(EventContext context)
        {
            GameLog.CaoInfo1("((GObject)context.sender).name:   "+((GObject)context.sender).name);
            if (((GObject)context.sender).name=="tab0")
            {
                DotManager.PlayerDot(DotConst.knapsack_propBtn);
            }
            else if (((GObject)context.sender).name == "tab1")
            {
                DotManager.PlayerDot(DotConst.knapsack_godsBtn);
            }
            else if (((GObject)context.sender).name == "tab2")
            {
                DotManager.PlayerDot(DotConst.knapsack_equipmentBtn);
            }
            else if (((GObject)context.sender).name == "tab3")
            {
                DotManager.PlayerDot(DotConst.knapsack_debrisBtn);
            }
            else if (((GObject)context.sender).name == "tab4")
            {
                DotManager.PlayerDot(DotConst.knapsack_wingBtn);
            }
        }

        //批量回收
        private void Recycle()
        {
            DotManager.PlayerDot(DotConst.knapsack_recycleBtn);
            // The selected tab picks the batch view. Tab 4 opens WingResolveMoreView. Tabs 3 and 1
            // share HeroAndDebrisResolveMoreView, with argument 1 for fragments and 0 for heroes.
            // Tab 2 opens EquipResolveMoreView. Tab 0 opens nothing, although the click is still
            // reported.
            int index = container.m_selectIndex.selectedIndex;   
            if (index == 4)
            {
                Mvc.Open(WingResolveMoreView.Name, null);
            }
            if (index == 3)
            {
                Mvc.Open(HeroAndDebrisResolveMoreView.Name, 1);
            }
            if (index == 2)
            {
                Mvc.Open(EquipResolveMoreView.Name, null);
            }
            if (index == 1)
            {
                Mvc.Open(HeroAndDebrisResolveMoreView.Name, 0);
            }
        }

        public override void OnClose()
        {
            GameLog.WenDebug("关闭了");
            // On close, every id in the five lists is marked seen and every tab key for this
            // player is set to "1", and then the world red point is notified. On the next opening,
            // a dot shows only for ids whose key reads "0" again.
            CloseReSetRedPoint();
            PlayerPrefs.SetString("bagItem"+DB.MainDB.playerInfoStruct.id, "1");
            PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "1");
            PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "1");
            PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "1");
            PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "1");
            Mvc.Send(NC.WorldBag_RedPoint, null);
        }

        /// <summary>
        /// 关闭界面重置红点
        /// </summary>
        void CloseReSetRedPoint()
        {
            //重置之前的道具id
            for (int i = 0; i < _propertyModels.Count; i++)
            {
                // Item keys are the raw server ids, without the player-id suffix that the tab keys
                // carry. Writing "1" is what SetTabRedPoint treats as seen.
                PlayerPrefs.SetString(_propertyModels[i].serverData.id, "1");
            }
            //重置之前的英雄id
            for (int i = 0; i < _heroBagModels.Count; i++)
            {
                // Heroes are keyed by netData.id. Equipment and wings, in the next loops, are
                // keyed by severData.id.
                PlayerPrefs.SetString(_heroBagModels[i].netData.id, "1");
            }
            //重置之前的装备id
            for (int i = 0; i < _equipModels.Count; i++)
            {
                PlayerPrefs.SetString(_equipModels[i].severData.id, "1");
            };
            //重置之前的碎片id
            for (int i = 0; i < _debrisModels.Count; i++)
            {
                PlayerPrefs.SetString(_debrisModels[i].serverData.id, "1");
            };
            //重置之前的翅膀id
            for (int i = 0; i < _wingModels.Count; i++)
            {
                PlayerPrefs.SetString(_wingModels[i].severData.id, "1");
            };
        }

        // 添加背包格子
        void AddBagGrid()
        {
            // The selected tab selects which capacity is checked. Tab 3 matches no branch, so num
            // stays 0 for it.
            int index = container.m_selectIndex.selectedIndex;
            // The sundry table row supplies the base size (bag), the slots added per purchase
            // (buy_bag) and the price list (Bag_price), whose length caps the number of purchases.
            ASundryBean aSundryBean = TableManagerExt.GetASundryBean();

            int num = 0;
            if (index == 0)
            {
                num = DB.BagDB.propertyAmount;
            }
            if (index == 1)
            {
                num = DB.HeroDB.heroBagAmount;
            }
            if (index == 2)
            {
                num = DB.EquipDB.equipAmount;
            }
            if(index == 4)
            {
                num = DB.EquipDB.wingsAmount;
            }
            // Integer division counts the purchases already made. Example: with bag 50, buy_bag 10
            // and 5 prices, num 90 gives 40/10 = 4, which is below 5, so ExtendView opens. num 100
            // gives 5, so the max-size popup shows instead.
            if ((num - aSundryBean.bag) / aSundryBean.buy_bag >= aSundryBean.Bag_price.Count)
            {
                Mvc.Open(MessagePopupView.Name, "格子已达最大值");
                return;
            }
            // The tab index is passed on so ExtendView knows which bag to extend.
            Mvc.Open(ExtendView.Name, index);
        }

        void SetBagTipsVisible()
        {
            // The empty-bag tip is visible only when the list behind the selected tab has no
            // entries; Count <= 0 amounts to the empty case.
            int index = container.m_selectIndex.selectedIndex;
            if (index == 0)
            {
                container.m_bagTips.visible = _propertyModels.Count <= 0;
            }else if (index == 1)
            {
                container.m_bagTips.visible = _heroBagModels.Count <= 0;
            }else if (index == 2)
            {
                container.m_bagTips.visible = _equipModels.Count <= 0;
            }
            else if (index == 3)
            {
                container.m_bagTips.visible = _debrisModels.Count <= 0;
            }
            else if (index == 4)
            {
                container.m_bagTips.visible = _wingModels.Count <= 0;
            }
            
        }

        #region 刷新背包列表相关

        /// <summary>
        /// 刷新背包
        /// </summary>
        public void RefreshList()
        {
            // Registered on the tab controller's onChanged, so it runs on every tab switch and
            // after any code that sets selectedIndex.
            int index = container.m_selectIndex.selectedIndex;
            if (index == 0)
            {
                InitList(itemList,_propertyModels);
            }
            else if (index == 1)
            {
                InitList(heroList, _heroBagModels);
            }
            else if (index == 2)
            {
                InitList(equipList, _equipModels);
            }
            else if (index == 3)
            {
                // The debris and wing lists set numItems directly. The first three tabs go through
                // InitList, which has the same effect: the virtual list is resized and its visible
                // rows are re-rendered.
                debrisList.numItems = _debrisModels.Count;
            }
            else if (index == 4)
            {
                wingList.numItems = _wingModels.Count;
            }

            // Tip and counter are updated after the list so they reflect the same model counts.
            SetBagTipsVisible();
            RefreshBagAmount();
        }

        /// <summary>
        /// The data argument is ignored. Its optional parameter lets the method serve both as the
        /// Bag_AmountChange handler and as a direct call.
        /// </summary>
        public void RefreshBagAmount(object data = null)
        {
            int index = container.m_selectIndex.selectedIndex;
            int num = 0;
            int needNum = 0;
            // For each tab, num is capacity and needNum is current usage. Tab 3 matches no branch,
            // so the label reads "0/0" there.
            if (index == 0)
            {
                num = selfDB.propertyAmount;
                needNum = _propertyModels.Count;
            }
            else if (index == 1)
            {
                num = DB.HeroDB.heroBagAmount;
                needNum = _heroBagModels.Count;
            }
            else if (index == 2)
            {
                num = DB.EquipDB.equipAmount;
                needNum = _equipModels.Count;
            }
            else if (index == 4)
            {
                num = DB.EquipDB.wingsAmount;
                needNum = _wingModels.Count;
            }
            // Shown as used/capacity. For example, 37 items in a 60-slot bag give "37/60".
            container.m_bagNum.text = needNum+"/"+num;
        }

        /// <summary>
        /// 更新数据源
        /// </summary>
        public void UpDateViewDbData()
        {
            // Reloads four lists from their sources, but not the GLists. Callers set numItems
            // themselves, and wings are not reloaded here.
            _propertyModels = selfDB.GetItemList(SortConst.ItemModelSort1);
            _equipModels = DB.EquipDB.GetNoWearEquipList(SortConst.EquipModelSort1);
            _heroBagModels = DB.HeroDB.GetNoUpBagList(SortConst.HeroBagSort1);
            _debrisModels = selfDB.GetDebrisList(SortConst.ItemModelSort1);
        }

        //初始化列表数量
        public void InitList(GList Glist, object List)
        {
            // Exactly one of the three as-casts can succeed for a given list. If the object is
            // none of these types, numItems is left unchanged.
            var itemModels = List as List<ItemModel>;
            var bag = List as List<HeroBagModel>;
            var equips = List as List<EquipModel>;
            if (itemModels != null)
            {
                Glist.numItems = itemModels.Count;
            }

            if (bag != null)
            {
                Glist.numItems = bag.Count;
            }

            if (equips != null)
            {
                Glist.numItems = equips.Count;
            }
        }
        #endregion

        #region   道具列表数据刷新逻辑
        //列表项渲染
        public void ItemRender(int index, GObject item)
        {
            // Renderer for the item list. index is a data index into _propertyModels, not a cell
            // index, because the list is virtual.
            var pItem = item.Cast<UI_PropertyItem>();
            var config = _propertyModels[index];
            RefreshSingleItem(config, pItem);
        }

        public void RefreshSingleItem(ItemModel itemModel, UI_PropertyItem view)
        {
            //设置道具名称
            view.m_ItemNameTxt.text =ColorQualityUtils.GetStrByQuality(itemModel.ItemConfig.quality,itemModel.ItemConfig.name);
            //设置描述
            view.m_ItemDesTxt.text = itemModel.ItemConfig.desc;
            //设置数量
            view.m_ItemIcon.GetChild("itemNum").asTextField.text = itemModel.serverData.itemAmount.ToString();

            // The count text above is written into the icon's "itemNum" child before the icon
            // itself is set.
            UICommonUtils.SetPropsIcon(view.m_ItemIcon, itemModel);
            //判断道具类型
            if (itemModel.ItemConfig.type == 2)
            {
                //能打开道具盒子的道具类型
                if (itemModel.ItemConfig.effect == 1
                    || itemModel.ItemConfig.effect == 3
                    || itemModel.ItemConfig.effect == 6
                    || itemModel.ItemConfig.effect == 7
                    || itemModel.ItemConfig.effect == 8
                    || itemModel.ItemConfig.effect == 9
                    || itemModel.ItemConfig.effect == 10
                    || itemModel.ItemConfig.effect == 11)
                {
                    // Type 2 items with one of the listed effect values open a box view. The model
                    // is stored on the button so OpenPropsBoxView can read it back from the
                    // sender. onClick.Set replaces the previous handler, which matters because
                    // this cell may have rendered a different item before.
                    view.m_infoClcik.data = itemModel;
                    view.m_infoClcik.onClick.Set(OpenPropsBoxView);
                }
                //展示兑换道具
                else if (itemModel.ItemConfig.type == 2
                 && itemModel.ItemConfig.effect == 12)
                {
                    // Effect 12 and all remaining type 2 effects go to the detail handler, which
                    // reads no data from the button, so the data field is only filled in the box
                    // branch.
                    view.m_infoClcik.onClick.Set(OpenPropsDetil);
                }
                else
                {
                    view.m_infoClcik.onClick.Set(OpenPropsDetil);
                }
            }
            else
            {
                //不能打开盒子的道具 展示详情
                view.m_infoClcik.onClick.Set(OpenPropsDetil);
            }
            // Reset first so a reused cell does not keep the compound button from an earlier row.
            // Only the type 5 / effect 15 branch below can turn it on.
            view.m_compoundBtn.visible = false;
            //判断道具类型显示合成按钮
            if (itemModel.ItemConfig.type == 5
                && itemModel.ItemConfig.effect ==15)
            {
                //数量足够
                if (itemModel.serverData.itemAmount>= itemModel.ItemConfig.effect_param1)
                {
                    // effect_param1 is the amount required. For example, 30 owned against 20 shows
                    // "数量：30/20" and the button. 12 owned shows "数量：12/20" with the shortage note
                    // and hides the button.
                    view.m_ItemDesTxt.text = "数量：" + itemModel.serverData.itemAmount + "/" + itemModel.ItemConfig.effect_param1;
                    view.m_compoundBtn.visible = true; 
                }
                else
                {
                    view.m_ItemDesTxt.text = "数量：" + itemModel.serverData.itemAmount + "/" + itemModel.ItemConfig.effect_param1 + "\n（数量不足）";
                    view.m_compoundBtn.visible = false;
                }
            }
            // Data is set for every item, even when the button stays hidden, so CompoundWing
            // always finds the model on its sender.
            view.m_compoundBtn.data = itemModel;
            OnClick(view.m_compoundBtn.onClick, CompoundWing);

            //设置红点
            view.m_redPoint.visible = selfDB.SetRedPointVisble(itemModel.serverData.id);
          
        }

        private void CompoundWing(EventContext context)
        {
            // The id is marked seen before SetTabRedPoint(0) runs, so the scan already finds "1"
            // for it. The list is then resized to its current count, which re-renders the visible
            // rows so their dots update, and finally CompountView opens with the model.
            DotManager.PlayerDot(DotConst.knapsack_compoundBtn);
            ItemModel itemModel = (ItemModel)((GObject)context.sender).data;
            PlayerPrefs.SetString(itemModel.serverData.id, "1");
            SetTabRedPoint(0);
            InitRedPoint();
            container.m_itemList.numItems = _propertyModels.Count;
            Mvc.Open(CompountView.Name, itemModel);
        }

        //处理道具信息
        private void OpenPropsDetil(EventContext context)
        {
            // Recomputes the selected tab's key and redraws the items without writing this item's
            // key, so its dot state is not changed here.
            SetTabRedPoint();
            InitRedPoint();
            itemList.numItems = _propertyModels.Count;
        }

        //处理道打开宝箱
        private void OpenPropsBoxView(EventContext context)
        {
            GameLog.WenDebug("打开道具盒子");
            // Same order as CompoundWing: mark the id seen, rescan the current tab, refresh the
            // tab dots and rows, then open PropBoxView with the model.
            ItemModel itemModel = (ItemModel)((GObject)context.sender).data;
            PlayerPrefs.SetString(itemModel.serverData.id, "1");
            SetTabRedPoint();
            InitRedPoint();
            itemList.numItems = _propertyModels.Count;

            Mvc.Open(PropBoxView.Name, itemModel);
            
        }

        #endregion

        #region   英雄列表数据刷新逻辑
        //列表项渲染
        public void HeroRender(int index, GObject item)
        {
            // Renderer for the hero list. Data index into _heroBagModels.
            var config = _heroBagModels[index];
            var itemCell = item.Cast<UI_BagHeroListItem>();
            RefreshSingleHero(config, itemCell);
        }

        public void RefreshSingleHero(HeroBagModel heroBagModel, UI_BagHeroListItem btn)
        {
            var heroItemView = btn.m_heroItem.Cast<UI_heroItem>();
            heroItemView.m_itemNameText.text = ColorQualityUtils.GetStrByQuality(heroBagModel.GetQuality(), heroBagModel.cfgData.name);
            //根据职业和星级显示文字
            heroItemView.m_dscText.SetVar("job", heroBagModel.jobName).SetVar("aptitude", heroBagModel.netData.aptitude.ToString()).FlushVars();
            //已出战
            heroItemView.m_isUpText.visible = DB.HeroDB.IsUppedHero(heroBagModel);
            // Power, spirit and physique each fill the "value" variable of their own text field.
            heroItemView.m_arrText0.SetVar("value", heroBagModel.netData.power.ToString()).FlushVars();
            heroItemView.m_arrText1.SetVar("value", heroBagModel.netData.spirit.ToString()).FlushVars();
            heroItemView.m_arrText2.SetVar("value", heroBagModel.netData.physique.ToString()).FlushVars();
            //设置红点
            heroItemView.m_redPoint.visible = selfDB.SetRedPointVisble(heroBagModel.netData.id);
            //已上阵英雄状态
            if (DB.HeroDB.IsUppedHero(heroBagModel.netData.heroId))
            {
                heroItemView.data = new HeroInfoPopupView.BagHeroInfo()
                {
                    heroBagModel = heroBagModel
                    ,type = 2
                };

                heroItemView.m_isUpText.text = "已上阵";
                heroItemView.m_isUpText.visible = true;
            }
            //背包存在英雄状态
            else
            {
                heroItemView.data = new HeroInfoPopupView.BagHeroInfo()
                {
                    heroBagModel = heroBagModel
                    ,type = 3
                };
                heroItemView.m_isUpText.visible = false;
            }

            // The avatar is set after the data so the whole cell is filled in before it can be
            // clicked.
            UICommonUtils.SetHeroAvatar(heroItemView.m_heroBtn, heroBagModel);
            heroItemView.onClick.Add(OpenHeroDetail);
            
        }

        //打开hero信息
        private void OpenHeroDetail(EventContext context)
        {
            // The sender is the hero cell, whose data was set to a BagHeroInfo by
            // RefreshSingleHero. The hero is marked seen, the tab is rescanned and the rows are
            // redrawn before the popup opens.
            HeroInfoPopupView.BagHeroInfo heroInfo = (HeroInfoPopupView.BagHeroInfo)((GObject)context.sender).data;
            PlayerPrefs.SetString(heroInfo.heroBagModel.netData.id, "1");
            SetTabRedPoint();
            InitRedPoint();
            container.m_heroList.numItems = _heroBagModels.Count;
            Mvc.Open(HeroInfoPopupView.Name, heroInfo);
        }

        #endregion

        #region   装备列表数据刷新逻辑
        //列表项渲染
        public void EquipRender(int index, GObject item)
        {
            var model = _equipModels[index];
            // A model whose uid is held by a hero is not rendered, and the reused cell keeps
            // whatever it showed before.
            if (DB.HeroDB.GetHeroByEquipUID(model.severData.id) == null)
            {
                var itemCell = item.Cast<UI_EquipItem>();
                RefreshSingleEquip(model, itemCell);
            }
        }

        public void RefreshSingleEquip(EquipModel equipModel, UI_EquipItem view)
        {
            // The name template takes its color and quality label from the server-side quality,
            // and the name from the equipment config.
            view.m_itemNameText.SetVar("color", ColorQualityUtils.GetColorByQuality(equipModel.severData.quality))
                .SetVar("name", equipModel.equipConfig.name)
                .SetVar("quality", ColorQualityUtils.GetQualityNameByQuality(equipModel.severData.quality))
                .FlushVars();

            // The description combines the slot type from equipConfig.pos with the required
            // wearing level.
            view.m_dscText.text = UICommonUtils.GetEquipType(equipModel.equipConfig.pos) + " 穿戴等级：" + equipModel.equipConfig.equip_level;
            view.m_fightNumText.SetVar("value", equipModel.fightPower1.ToString()).FlushVars();
            // The fight value is visible only when authenticate equals 1. The lock icon below
            // follows haveLock in the same way.
            view.m_fightNumText.visible = equipModel.severData.authenticate == 1;

            view.m_redPoint.visible = selfDB.SetRedPointVisble(equipModel.severData.id);
            view.m_lockIcon.visible = equipModel.severData.haveLock == 1;

            UICommonUtils.SetEquipItemBtn(view.m_itemBtn, equipModel);

            // The model is stored on the cell for OpenEquipDetail. Set replaces any handler left
            // from an earlier row.
            view.data = equipModel;
            view.onClick.Set(OpenEquipDetail);
        }

        private void OpenEquipDetail(EventContext context)
        {
            // Type 0 opens the detail view in bag mode for this uid.
            var model = (EquipModel)((GObject)context.sender).data;
            //打开   类型0是背包装备  1是洗练  2是强化
            EquipDetailsView.Arg arg = new EquipDetailsView.Arg() { type = 0, uid = model.severData.id };
            // Marked seen before SetTabRedPoint, so if this was the last unseen equipment the tab
            // key goes back to "1" and InitRedPoint hides the dot.
            PlayerPrefs.SetString(model.severData.id, "1");
            SetTabRedPoint();
            //重置红点
            InitRedPoint();
            container.m_equipList.numItems = _equipModels.Count;
            Mvc.Open(EquipDetailsView.Name, arg);
        }
        #endregion

        #region   碎片列表数据刷新逻辑

        //列表项渲染
        public void DebrisRender(int index, GObject item)
        {
            GameLog.WenDebug("index：" + index);
            // Renderer for the fragment list. Data index into _debrisModels.
            var debrisConfig = _debrisModels[index];
            UI_BagDebrisListItem itemCell = item.Cast<UI_BagDebrisListItem>();
            RefreshSingleDebris(debrisConfig, itemCell);
        }

        public void RefreshSingleDebris(ItemModel config, UI_BagDebrisListItem btn)
        {
            var item = btn.m_debrisItem;
            // Builds the color markup by hand from the quality color instead of using a name
            // template.
            item.m_itemNameText.text = "[color=" + ColorQualityUtils.GetColorByQuality(config.ItemConfig.quality) + "]" + config.ItemConfig.name + "[/color]";
            item.m_isUpText.visible = false;

            // effect_param1 is the number of fragments needed to compound. For example, 50 owned
            // out of 50 shows the compound button, and 49 out of 50 adds the shortage line and
            // hides it.
            if (config.serverData.itemAmount >= config.ItemConfig.effect_param1)
            {
                item.m_compoundBtn.visible = true;
                item.m_dscText.text = "数量：" + config.serverData.itemAmount + "/" + config.ItemConfig.effect_param1;
            }
            else
            {
                item.m_dscText.text = "数量：" + config.serverData.itemAmount + "/" + config.ItemConfig.effect_param1 + "\n（数量不足）";
                item.m_compoundBtn.visible = false;
            }
            //设置红点
            item.m_redPoint.visible = selfDB.SetRedPointVisble(config.serverData.id);

            // effect_param2 is passed as the tid for HeroPreView, with type 1, so clicking the
            // fragment icon previews that target.
            HeroPreView.Arg arg = new HeroPreView.Arg() { tid = config.ItemConfig.effect_param2, type = 1 };

            item.m_debrisBtn.data = arg;
            UICommonUtils.SetPropsIcon(item.m_debrisBtn, config.ItemConfig);
            // The compound button carries the model, which CompountHeroDebris reads back from its
            // sender.
            item.m_compoundBtn.data = config;
            item.m_compoundBtn.onClick.Add(CompountHeroDebris);
            item.m_debrisBtn.touchable = true;
            item.m_infoClcik.data = config;

            // Cell data is the model too, so SetDebrisRed can read the id from whichever debris
            // item was clicked.
            item.data = config;

            // Three click targets: the info area, the icon (which opens HeroPreView) and the whole
            // item (which clears the red point).
            OnClick(item.m_infoClcik.onClick, OpenDebrisView);
            OnClick(item.m_debrisBtn.onClick, OpenDebrisHeroInfoView);
            OnClick(item.onClick, SetDebrisRed);

        }

        private void SetDebrisRed(EventContext context)
        {
            // The sender is the debris item itself, so its own dot can be updated at once without
            // waiting for a re-render. The tab key is then rescanned and the tab dots are
            // refreshed.
            ItemModel itemModel = (ItemModel)((GObject)context.sender).data;
            PlayerPrefs.SetString(itemModel.serverData.id, "1");
            ((GObject)context.sender).Cast<UI_DebrisItem>().m_redPoint.visible = selfDB.SetRedPointVisble(itemModel.serverData.id);
            SetTabRedPoint();
            InitRedPoint();
        }

        private void OpenDebrisHeroInfoView(EventContext context)
        {
            // The HeroPreView.Arg built in RefreshSingleDebris is read back from the icon and
            // passed on unchanged.
            HeroPreView.Arg args = ((HeroPreView.Arg)((GObject)context.sender).data);
            Mvc.Open(HeroPreView.Name, args);
        }
        private void OpenDebrisView(EventContext context)
        {
            var configData = ((ItemModel)((GObject)context.sender).data);

        }

        #endregion

        #region 翅膀列表数据刷新逻辑
        //列表项渲染
        public void WingRender(int index, GObject item)
        {
            // As with equipment, a wing whose uid is held by a hero is skipped, and its cell is
            // left as it was.
            var model = _wingModels[index];
            if (DB.HeroDB.GetHeroByEquipUID(model.severData.id) == null)
            {
                var itemCell = item.Cast<UI_WingItem>();
                RefreshSingleWing(model, itemCell);
            }
        }

        public void RefreshSingleWing(EquipModel equipModel, UI_WingItem view)
        {
            // The color follows the server-side quality, while the quality label is taken from
            // wingConfig.quality.
            view.m_wingNameText.SetVar("color", ColorQualityUtils.GetColorByQuality(equipModel.severData.quality))
                .SetVar("name", equipModel.equipConfig.name)
                .SetVar("quality", ColorQualityUtils.GetQualityNameByQuality(equipModel.wingConfig.quality))
                .FlushVars();

            view.m_dscText.text = UICommonUtils.GetEquipType(equipModel.equipConfig.pos) + " 穿戴等级：" + equipModel.equipConfig.equip_level;
            view.m_fightNumText.SetVar("value", equipModel.fightPower1.ToString()).FlushVars();
            view.m_fightNumText.visible = equipModel.severData.authenticate == 1;

            view.m_redPoint.visible = selfDB.SetRedPointVisble(equipModel.severData.id);
            view.m_lockIcon.visible = equipModel.severData.haveLock == 1;

            // Same cell layout as equipment, but the wing button is filled through SetWingItemBtn.
            UICommonUtils.SetWingItemBtn(view.m_wingBtn, equipModel);

            view.data = equipModel;
            OnClick(view.onClick, ShowWingInfo);
        }

        private void ShowWingInfo(EventContext context)
        {
            // Opens the wing view first and then marks the id seen, rescans the selected tab and
            // redraws the wing rows.
            var model = (EquipModel)((GObject)context.sender).data;
            //打开   类型0是背包翅膀  1是洗练  2是强化
            WingParticularsView.Arg arg = new WingParticularsView.Arg() { type = 0, uid = model.severData.id };
            Mvc.Open(WingParticularsView.Name, arg);
            PlayerPrefs.SetString(model.severData.id, "1");
            SetTabRedPoint();
            InitRedPoint();
            container.m_wingList.numItems = _wingModels.Count;
        }

        #endregion

        #region 网络请求
        /// <summary>
        /// 开启
        /// </summary>
        /// <param name="param"></param>
        public override void OnOpen(object param)
        {
            // 获得英雄成功     
            onCmd(CmdConst.S_HeroReplace, RefreshHero);
            // 分解英雄返回
            onCmd(CmdConst.S_HeroBreakDown, RefreshHeroBreaakDown);
            // 英雄推送返回
            OnMvc(NC.Bag_PushHero, RefreshHero);

            // 穿戴装备成功
            onCmd(CmdConst.S_ReplaceHeroEquip, RefreshReplaceEquip);
            //穿戴装备成功刷新
            onCmd(CmdConst.S_WearHeroEquip, RefreshEquipList);

            // 装备或翅膀锁定成功
            OnMvc(NC.Lock_Change, RefreshLockEquip);
            // 装备分解成功
            OnMvc(NC.Equip_Recycle, RefreshRecycleItem);
            //装备批量分解返回
            onCmd(CmdConst.S_EquipBreakDown, RefreshRecycleEquipMore);

            //背包获得新装备
            onCmd(CmdConst.S_PushEquipBagInfo, RefreshNewEquipDate);

            // 数量改变
            OnMvc(NC.Bag_AmountChange,RefreshBagAmount);

            // Both Bag_PropUse and S_PushPlayerBag are routed to RefreshProp, which reads the
            // payload as PushPlayerBagResponse. Fragment breakdown goes to RefreshDebris.
            OnMvc(NC.Bag_PropUse, RefreshProp);
            onCmd(CmdConst.S_HeroFragmentBreakDown, RefreshDebris);
            onCmd(CmdConst.S_PushPlayerBag, RefreshProp);
            // Tab selection comes last, after every handler is bound.
            var arg = param as BagView.Arg;
            if (arg != null && arg.selectFullTab)
            {
                SelectFullTab();
            }
        }

        /// <summary>
        /// 刷新装备回收
        /// </summary>
        /// <param name="data"></param>
        private void RefreshRecycleEquip(System.Object data)
        {
            var sd = (BagItemRecycleResponse)data;
            if (sd.bagType == 2)
            {
                RefreshEquipList();
                PlayerPrefs.DeleteKey(sd.bagId);
            }
        }

        /// <summary>
        /// 如果选中一个满的选到非满的tab上
        /// </summary>
        public void SelectFullTab()
        {
            // Only equipment fullness is checked. Setting selectedIndex fires the controller's
            // change event, so RefreshList redraws the newly selected tab.
            if (DB.NewEquipDB.IsFullEquipBag())
            {
                container.m_selectIndex.selectedIndex = 2;
                GameLog.LiInfo("装备满了");
                return;
            }

            container.m_selectIndex.selectedIndex = 0;
            GameLog.LiInfo("都没满了");
        }

        /// <summary>
        /// 背包获得新装备
        /// </summary>
        /// <param name="data"></param>
        private void RefreshNewEquipDate(System.Object data)
        {
            GameLog.WenDebug("bagview获得新装备");
            var sd = (PushEquipBagInfoResponse)data;
            // A pushed equipment can belong to either list, so both equipment and wings are
            // reloaded and resized.
            _equipModels = DB.EquipDB.GetNoWearEquipList(SortConst.EquipModelSort1);
            _wingModels = DB.EquipDB.GetNoWearWingList(SortConst.WingModelSort1);
            equipList.numItems = _equipModels.Count;
            wingList.numItems = _wingModels.Count;

            // Both tab keys are rescanned, and then the tab dots and the counter for tabs 0 to 2
            // are refreshed.
            SetTabRedPoint(2);
            SetTabRedPoint(4);
            InitRedPoint();
            RefreshAmountNum();

            BagHelper.SetFull(this);
        }

        /// <summary>
        /// 批量分解返回
        /// </summary>
        /// <param name="data"></param>
        void RefreshRecycleEquipMore(object data)
        {
            var rd = (EquipBreakDownResponse)data;
            GameLog.WenDebug("批量回收成功");
            GameLog.WenDebug("equipPos："+ rd.equipPos);
            // msg 1 is success. equipPos 0 refreshes the equipment tab, and any other value
            // refreshes wings; each refresh function also switches to its tab. msg 2 shows the
            // nothing-to-break-down popup. The tab dots are refreshed in every case.
            if (rd.msg == 1)
            {
                if (rd.equipPos == 0)
                {
                    RefreshEquipList();
                    SetTabRedPoint(2);
                }
                else
                {
                    RefreshReplaceWing();
                    SetTabRedPoint(4);
                }
            }
            if (rd.msg == 2)
            {
                Mvc.Open(MessagePopupView.Name, "无可分解的装备");
            }
            InitRedPoint();
            BagHelper.SetFull(this);
        }

        private void RefreshHeroBreaakDown(object data)
        {
            var rd = (HeroBreakDownResponse)data;
            // Only msg 1 reloads the hero list. Other results change nothing.
            if (rd.msg == 1)
            {
                GameLog.WenDebug("刷新背包");
                RefreshHero();
                BagHelper.SetFull(this);
            }
        }

        /// <summary>
        /// 刷新碎片数量
        /// </summary>
        /// <param name="data"></param>
        private void RefreshDebris(object data)
        {
            var rd = (HeroFragmentBreakDownResponse)data;
            // rd.soul is the amount gained and is shown in a popup.
            Mvc.Open(MessagePopupView.Name, "获得了灵魂X" + rd.soul);
            for (int i = 0; i < rd.idList.Count; i++)
            {
                // The keys of the broken-down ids are deleted so they no longer count in red-point
                // scans.
                PlayerPrefs.DeleteKey(rd.idList[i]);
            }
            // Reloads the four model lists, then resizes only the debris list.
            UpDateViewDbData();
            debrisList.numItems = _debrisModels.Count;
            GameLog.WenDebug("刷新了碎片数量");
        }


        /// <summary>
        /// 刷新道具
        /// </summary>
        /// <param name="data"></param>
        private void RefreshProp(object data)
        {
            PushPlayerBagResponse pd = (PushPlayerBagResponse)data;
            UpDateViewDbData();
            // pushed type 6 refreshes the fragment tab and its key. Any other type refreshes the
            // item tab and writes the items label, whichever tab is selected.
            if (pd.type == 6)
            {
                debrisList.numItems = _debrisModels.Count;
                GameLog.WenDebug("刷新了碎片数量");
                SetTabRedPoint(3);
            }
            else
            {
                itemList.numItems = _propertyModels.Count;
                GameLog.WenDebug("刷新了道具数量");
                container.m_bagNum.text = _propertyModels.Count + "/" + selfDB.propertyAmount;
                SetTabRedPoint(0);
                
            }
            // After the red points are refreshed, SetFull is called again, as in the other
            // handlers.
            InitRedPoint();
            BagHelper.SetFull(this);

        }

        private void RefreshAmountNum()
        {
            // Rewrites the capacity label for tabs 0 to 2 only. On tabs 3 and 4 the label keeps
            // its previous text.
            if (container.m_selectIndex.selectedIndex == 0)
            {
                container.m_bagNum.text = _propertyModels.Count + "/" + selfDB.propertyAmount;
            }
            if (container.m_selectIndex.selectedIndex == 1)
            {
                container.m_bagNum.text = _heroBagModels.Count + "/" + DB.HeroDB.heroBagAmount;
            }
            if (container.m_selectIndex.selectedIndex == 2)
            {
                container.m_bagNum.text = _equipModels.Count + "/" + DB.EquipDB.equipAmount;
            }
        }

        /// <summary>
        /// 回收装备返回
        /// </summary>
        /// <param name="data"></param>
        private void RefreshRecycleItem(object data)
        {
            var rd = (EquipBreakDownByIdResponse)data;
            // Only msg 1 refreshes. RefreshEquipList also switches to the equipment tab.
            if (rd.msg == 1)
            {
                RefreshEquipList();
                BagHelper.SetFull(this);
            }
        }

        private void RefreshLockEquip(object data)
        {
            var equip = (EquipModel)data;
            GameLog.WenDebug("锁定刷新");
            // Position 7 is routed to the wing list and every other position to the equipment
            // list. Only the affected list is reloaded and resized.
            if (equip.GetPos() != 7)
            {
                _equipModels = DB.EquipDB.GetNoWearEquipList(SortConst.EquipModelSort1);
                equipList.numItems = _equipModels.Count;
                return;
            }
            //更新翅膀
            _wingModels = DB.EquipDB.GetNoWearWingList(SortConst.WingModelSort1);
            wingList.numItems = _wingModels.Count;

        }

        /// <summary>
        /// 替换装备成功刷新
        /// </summary>
        /// <param name="data"></param>
        private void RefreshReplaceEquip(object data)
        {
            var rd = (ReplaceHeroEquipResponse)data;
            // The replaced item is looked up by its bag uid, and its position decides between the
            // wing refresh and the equipment refresh.
            var equip = DB.EquipDB.GetEquipModelByUid(rd.heroEquipStruct.equipBagUid);
            if (equip.GetPos() == 7)
            {
                RefreshReplaceWing();
                return;
            }
            RefreshEquipList();
        }

        /// <summary>
        /// 刷新装备
        /// </summary>
        /// <param name="data"></param>
        void RefreshEquipList(object data = null)
        {
            GameLog.WenDebug("刷新装备");
            // Forces the equipment tab. If the tab changes, RefreshList runs through onChanged
            // before the reload below, which then resizes the list again with fresh data.
            container.m_selectIndex.selectedIndex = 2;
            _equipModels = DB.EquipDB.GetNoWearEquipList(SortConst.EquipModelSort1);
            equipList.numItems = _equipModels.Count;
            RefreshBagAmount();
            BagHelper.SetFull(this);
        }

        /// <summary>
        /// 刷新翅膀
        /// </summary>
        /// <param name="data"></param>
        void RefreshReplaceWing(object data = null)
        {
            GameLog.WenDebug("刷新翅膀");
            // Forces the wing tab. Unlike RefreshEquipList, it also rescans red points for the
            // selected tab, which is now 4.
            container.m_selectIndex.selectedIndex = 4;
            _wingModels = DB.EquipDB.GetNoWearWingList(SortConst.WingModelSort1);
            wingList.numItems = _wingModels.Count;

            SetTabRedPoint();
            InitRedPoint();
            RefreshBagAmount();
            BagHelper.SetFull(this);
        }

        /// <summary>
        /// 换英雄成功刷新
        /// </summary>
        /// <param name="data"></param>
        void RefreshHero(object data = null)
        {
            // The counts before and after the reload are logged. Deployed heroes are excluded by
            // GetNoUpBagList.
            GameLog.WenDebug("英雄刷新之前数量：" + _heroBagModels.Count);
             _heroBagModels = DB.HeroDB.GetNoUpBagList(SortConst.HeroBagSort1);
            GameLog.WenDebug("英雄刷新之后数量：" + _heroBagModels.Count);
            heroList.numItems = _heroBagModels.Count;
            RefreshBagAmount();
            InitRedPoint();
            BagHelper.SetFull(this);
        }
        #endregion

        #region 碎片合成界面
        /// <summary>
        /// 打开英雄合成
        /// </summary>
        /// <param name="context"></param>
        private void CompountHeroDebris(EventContext context)
        {
            // Reports the click and opens CompountView with the fragment model taken from the
            // compound button.
            DotManager.PlayerDot(DotConst.knapsack_compoundBtn);
            ItemModel itemModel = (ItemModel)((GObject)context.sender).data;
            Mvc.Open(CompountView.Name, itemModel);
        }

        #endregion

        #region 红点检测
        public void SetTabRedPoint(int selectIndex = -1)
        {
            // -1 means the selected tab. Any other value rescans that tab, so callers can update a
            // tab that is not shown.
            int index = selectIndex==-1 ? container.m_selectIndex.selectedIndex : selectIndex;
            //道具红点检测
            if (index == 0)
            {
                // The tab key is cleared to "1" first. The first id whose key reads exactly "0"
                // sets it back to "0" and returns. For example, item keys "1", "0", "1" stop at
                // the second item and leave the tab key at "0".
                PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "1");
                for (int i = 0; i < _propertyModels.Count; i++)
                {
                    if (PlayerPrefs.GetString(_propertyModels[i].serverData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "0");
                        return;
                    }
                }
            }

            //英雄红点检测
            if (index == 1)
            {
                PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "1");
                for (int i = 0; i < _heroBagModels.Count; i++)
                {
                    if (PlayerPrefs.GetString(_heroBagModels[i].netData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "0");
                        return;
                    }
                }
            }

            //装备红点检测
            if (index == 2)
            {
                // The equipment scan skips position 7 entries.
                PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "1");
                for (int i = 0; i < _equipModels.Count; i++)
                {
                    //如果是时装的话去掉
                    var itemModel = _equipModels[i];
                    if (itemModel.equipConfig.pos == 7)
                    {
                        continue;
                    }
                    if (PlayerPrefs.GetString(_equipModels[i].severData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "0");
                        return;
                    }
                }
            }

            //碎片红点检测
            if (index == 3)
            {
                PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "1");
                for (int i = 0; i < _debrisModels.Count; i++)
                {
                    if (PlayerPrefs.GetString(_debrisModels[i].serverData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "0");
                        return;
                    }
                }
            }

            //翅膀红点检测
            if (index == 4)
            {
                // The wing scan counts only position 7 entries. Everything else in the wing list
                // is skipped.
                PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "1");
                for (int i = 0; i < _wingModels.Count; i++)
                {
                    var itemModel = _wingModels[i];
                    if (itemModel.equipConfig.pos != 7)
                    {
                        continue;
                    }
                    if (PlayerPrefs.GetString(_wingModels[i].severData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "0");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only reads the five tab keys written by SetTabRedPoint and OnClose. Callers rescan with
        /// SetTabRedPoint first, so the dots match the lists.
        /// </summary>
        public void InitRedPoint()
        {
            //设置红点
            container.m_propRedPoint.visible = PlayerPrefs.GetString("bagItem" + DB.MainDB.playerInfoStruct.id) == "0";
            container.m_heroRedPoint.visible = PlayerPrefs.GetString("bagHero" + DB.MainDB.playerInfoStruct.id) == "0";
            container.m_equipRedPoint.visible = PlayerPrefs.GetString("bagEquip" + DB.MainDB.playerInfoStruct.id) == "0";
            container.m_debrisRedPoint.visible = PlayerPrefs.GetString("bagDebris" + DB.MainDB.playerInfoStruct.id) == "0";
            container.m_wingRedPoint.visible = PlayerPrefs.GetString("bagWing" + DB.MainDB.playerInfoStruct.id) == "0";
            // The notification is sent each time, so red points outside this view can follow the
            // updated keys.
            Mvc.Send(NC.WorldBag_RedPoint, null);
        }
        #endregion
    }
}
