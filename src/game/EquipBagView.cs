/*
 * Shows the player's equipment bag. The equipment comes from DB.NewEquipDB, is split by part into
 * six lists, and one tab's list, or all of it, is filtered, sorted and drawn in a virtual grid. A
 * tidy mode lets the user mark equipment to sell, either one item at a time or through auto-tidy
 * rules read from LocalDB. Each item's mark is kept in NewEquipModel.optionalState, and the total
 * is kept in equipSelectCount. Mvc notifications registered in Init and removed in OnClose drive
 * reloads, filtering and auto-selection. InitEquipData must run before RefreshEquipList, because
 * the per-part lists are rebuilt only there.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using Game.Script.game.constant;
using game.fairy;
using game.ui.EquipBag;
using game.protocol;
using game.module.EquipFitter;
using UnityEngine.UI;
using UnityEngine;
using System;
using com.fentavan;
using Script.core.u3d.tick;
using System.Linq;

namespace game
{
    /// <summary>
    /// The view is a FairyGUI view over UI_EquipBagView. Its open and close lifecycle calls Init,
    /// OnOpen and OnClose.
    /// </summary>
    public class EquipBagView : FairyBaseView<UI_EquipBagView, object, object>
    {

        /// <summary>
        /// This full type name is the key used by Mvc.Open and Mvc.Close for this view.
        /// </summary>
        public static readonly string Name = typeof(EquipBagView).FullName;

        public List<NewEquipModel> allEquipList = new List<NewEquipModel>();  //全部装备列表
        /// <summary>
        /// RefreshEquipList reassigns this list. EquipRender indexes it, and the sell and count
        /// code scan it, so m_equipList.numItems must always be set from its Count.
        /// </summary>
        public List<NewEquipModel> equipModels = new List<NewEquipModel>();   //当前显示装备列表

        /// <summary>
        /// These six part lists are cleared and refilled by partTid 1 to 6 in InitEquipData. Tab
        /// indexes 1 to 6 of m_type select them.
        /// </summary>
        private List<NewEquipModel> wqList = new List<NewEquipModel>();  //武器
        private List<NewEquipModel> tkList = new List<NewEquipModel>();  //头盔
        private List<NewEquipModel> yfList = new List<NewEquipModel>();  //衣服
        private List<NewEquipModel> xlList = new List<NewEquipModel>();  //下裤
        private List<NewEquipModel> jzList = new List<NewEquipModel>();  //戒指
        private List<NewEquipModel> xzList = new List<NewEquipModel>();  //鞋子


        /// <summary>
        /// This model is built only in Equip_AutoTidy. GetSelectCount reads it only while
        /// isEquipAutoTidy is true, and that flag is set in the same method.
        /// </summary>
        private EquipTidyModel _equipTidyModel;
        /// <summary>
        /// This stays null until the filter button or an Equip_Szier notification supplies filter
        /// data. While it is null, RefreshEquipList applies no screening.
        /// </summary>
        private EquipSizerData sortData = null;
        private bool isShowDetails;
        private bool isEquipTidy;
        private bool isEquipAutoTidy;
        private int equipSelectCount;

        /// <summary>
        /// This value is passed to UICommonUtils.EquipSort on every refresh. It is taken from the
        /// sizer data in Equip_Sort.
        /// </summary>
        private bool isConcealWearEquip;  //是否隐藏已穿戴装备

        /// <summary>
        /// tick holds the id of the long-press timer so that touch end can cancel it. isOnTouch is
        /// true after a long press has fired, until 200 ms after the touch ends.
        /// </summary>
        private int tick;
        private bool isOnTouch;

        public EquipBagView()
        {
            resPath = "ui/EquipBag";
            lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            EquipBagBinder.BindAll();
            base.InitContainer(UI_EquipBagView.CreateInstance());
            // The item-bag button stays untouchable for GameConfig.timer after Init, then a
            // one-shot timer enables it.
            container.m_itemBtn.touchable = false;
            UnityTick.timer.DoOnce(GameConfig.timer, delegate ()
            {
                container.m_itemBtn.touchable = true;
            });

            container.m_equipList.itemRenderer = EquipRender;
            // The list is virtual, so item objects are reused. EquipRender therefore sets size,
            // controller state and icons on every call instead of relying on earlier values.
            container.m_equipList.SetVirtual();

            // These three handlers are removed again in OnClose with Mvc.Off using the same
            // notification keys.
            OnMvc(NC.EquipDB_Refresh, EquipDB_Refresh);
            OnMvc(NC.Equip_Szier, Equip_Sort);
            OnMvc(NC.Equip_AutoTidy, Equip_AutoTidy);
            container.m_filtrateBtn.onClick.Add(OnClickFiltrateBtn);
            container.m_type.onChanged.Add(OnChangedType);
            container.m_tidyBtn.onClick.Add(OnClickTidyBtn);
            container.m_cancelBtn.onClick.Add(OnClickCancelBtn);
            container.m_sellBtn.onClick.Add(OnClickSellBtn);
            container.m_autoSelectBtn.onClick.Add(OnClickAutoSelectBtn);
            container.m_itemBtn.onClick.Add(OnClickItemBtn);
            container.m_addBagGridBtn.onClick.Add(OnClickAddBagGridBtn);

            container.m_tipsBtn.onClick.Add(ShowTips);
            container.m_tipsMask.onClick.Add(CloseTips);
            container.onTouchEnd.Add(OnTouchEndView);
        }

        public override void OnClose()
        {
            base.OnClose();
            Mvc.Off(NC.EquipDB_Refresh, EquipDB_Refresh);
            Mvc.Off(NC.Equip_Szier, Equip_Sort);
            Mvc.Off(NC.Equip_AutoTidy, Equip_AutoTidy);
        }

        private void OnTouchEndView(EventContext context)
        {
            // Ending a touch anywhere on the view closes the popup and cancels a pending
            // long-press timer. isOnTouch is cleared only after 200 ms, so the click that follows
            // a long-press release still sees true and is ignored.
            Mvc.Close(EquipFitterPopupView.Name);
            UnityTick.timer.ClearTimer(tick);
            UnityTick.timer.DoOnce(200, delegate ()
            {
                isOnTouch = false;
            });
        }

        /// <summary>
        /// 添加装备背包格子
        /// </summary>
        /// <param name="context"></param>
        private void OnClickAddBagGridBtn(EventContext context)
        {
            // The bag is capped at 500 grids. At or above the cap, a message opens instead of the
            // add-grid view.
            if (DB.NewEquipDB.BagGridCount >= 500)
            {
                Mvc.Open(MessagePopupView.Name, "已达装备背包上限");
                return;
            }
            Mvc.Open(EquipAddBagGridView.Name, null);
        }

        /// <summary>
        /// 点击道具按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickItemBtn(EventContext context)
        {
            // This view closes itself before the item bag opens, so the two bags act as tabs.
            Close();
            Mvc.Open(ItemBagView.Name, null);
        }


        /// <summary>
        /// 点击一键选择
        /// </summary>
        /// <param name="context"></param>
        private void OnClickAutoSelectBtn(EventContext context)
        {
            // The flag is true only when the "all" tab (index 0) is selected. The current,
            // possibly filtered, list is passed along.
            bool unEquip = container.m_type.selectedIndex == 0;
            EquipAutoSelectData data = new EquipAutoSelectData(equipModels, unEquip);
            Mvc.Open(EquipAutoSelectView.Name, data);
        }

        /// <summary>
        /// 一键整理
        /// </summary>
        /// <param name="data"></param>	
        private void Equip_AutoTidy(object data)
        {
            // The flag persists until Cancel clears it. GetSelectCount applies the rules only when
            // isEquipTidy is also true, so outside tidy mode this handler selects nothing.
            isEquipAutoTidy = true;


            //pos
            string tempPos = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyPos);
            List<string> equipTidyPosList = null;
            // An empty stored string leaves the list null rather than a list with one empty entry.
            // For example, "1,3" becomes ["1","3"].
            if (tempPos != "") equipTidyPosList = tempPos.Split(',').ToList();

            //quality
            string tempQuality = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyQualitys);
            List<string> equipTidyQualitysList = null;
            if (tempQuality != "") equipTidyQualitysList = tempQuality.Split(',').ToList();

            //lv
            string tempLv = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyLvs);
            List<string> equipTidyLvsList = null;
            if (tempLv != "") equipTidyLvsList = tempLv.Split(',').ToList();

            //强化
            string tempIntensifyLv = LocalDB.GetInstance().GetString(BagTidyConst.equipTidyIntensifyLvs);
            List<string> equipTidyIntensifyList = null;
            if (tempIntensifyLv != "") equipTidyIntensifyList = tempIntensifyLv.Split(',').ToList();

            //套装
            int tempSuit = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidySuit);
            //主属性
            int tempMainId = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidyMainAttrId);
            //副属性1
            int tempAdd1 = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidyAddAttrId1);
            //副属性2
            int tempAdd2 = LocalDB.GetInstance().GetInt(BagTidyConst.equipTidyAddAttrId2);

            // Integer settings go straight into the model. GetSelectCount then marks the matching
            // items, and resetting numItems redraws them with their new state.
            _equipTidyModel = new EquipTidyModel(equipTidyPosList, equipTidyQualitysList, equipTidyLvsList, equipTidyIntensifyList, tempSuit, tempMainId, tempAdd1, tempAdd2);
            GetSelectCount();
            container.m_equipList.numItems = equipModels.Count;

        }

        /// <summary>
        /// 点击出售
        /// </summary>
        /// <param name="context"></param>
        private void OnClickSellBtn(EventContext context)
        {
            List<string> equipIdList = new List<string>();
            // With nothing selected, no request is sent.
            if (equipSelectCount <= 0)
            {
                return;
            }
            for (int i = 0; i < equipModels.Count; i++)
            {
                // A state of 1 means selected. Only the currently shown list is scanned, so
                // selections on other tabs are not sold.
                if (equipModels[i].optionalState == 1)
                {
                    equipIdList.Add(equipModels[i].uid);
                }
            }

            if (equipIdList.Count > 0)
            {

                // The unique ids of the selected items are sent as an array together with the
                // argument 2.
                SocketRequests.ShowSellAcquire(equipIdList.ToArray(), 2);
            }
        }

        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="context"></param>
        private void OnClickCancelBtn(EventContext context)
        {
            // Both tidy flags are cleared, and the DB restores the selection state. Because
            // m_isTidy is now 0, RefreshEquipList skips GetSelectCount.
            isEquipTidy = false;
            isEquipAutoTidy = false;
            container.m_isTidy.selectedIndex = 0;
            DB.NewEquipDB.RestoreEquipSelect();
            RefreshEquipList();
        }

        /// <summary>
        /// 点击整理
        /// </summary>
        /// <param name="context"></param>
        private void OnClickTidyBtn(EventContext context)
        {
            isEquipTidy = true;
            container.m_isTidy.selectedIndex = 1;
            // The sell button starts grayed. The refresh below recounts selections because
            // m_isTidy is now 1, and that recount sets grayed again from the result.
            container.m_sellBtn.grayed = true;
            RefreshEquipList();
        }

        /// <summary>
        /// 切换类型
        /// </summary>
        /// <param name="context"></param>
        private void OnChangedType(EventContext context)
        {
            // Switching tabs changes which list is shown. In tidy mode the count is rebuilt over
            // the new list only.
            RefreshEquipList();
        }

        /// <summary>
        /// 装备排序
        /// </summary>
        /// <param name="data"></param>	
        private void Equip_Sort(object data)
        {
            // A null payload is ignored. When isBagOpen is false the event is not meant for this
            // bag, so no state changes.
            if (data != null)
            {
                EquipSizerData temp = (EquipSizerData)data;

                if (!temp.isBagOpen)
                {
                    return;
                }


                sortData = temp;
                isConcealWearEquip = sortData.isConcealWear;
                // The details setting is re-read from LocalDB so that the column count and cell
                // layout follow the stored value.
                isShowDetails = LocalDB.GetInstance().GetInt("EquipIsShowDetails") == 1;
                RefreshEquipList();

                // The icon is btn02 when any suit or attribute filter id is non-zero, and btn01
                // when all four are zero.
                if (sortData.mainAttrId != 0 || sortData.addAttrId1 != 0 || sortData.addAttrId2 != 0 || sortData.suitId != 0)
                {
                    container.m_filtrateBtn.icon = UICommonUtils.GetCommon2Url("btn02");
                }
                else
                {
                    container.m_filtrateBtn.icon = UICommonUtils.GetCommon2Url("btn01");
                }
            }
        }

        //条件删选
        private void OnClickFiltrateBtn(EventContext context)
        {
            // The first use builds default sizer data from the shown list. Later uses reuse the
            // data, update its list and set isBagOpen so that Equip_Sort accepts the reply.
            if (sortData == null)
            {
                //默认条件
                sortData = new EquipSizerData(equipModels, true);
            }
            else
            {
                sortData.equipList = equipModels;
                sortData.isBagOpen = true;
            }

            Mvc.Open(EquipSizerView.Name, sortData);

            // The icon switches to btn02 on open whatever is chosen. Equip_Sort resets it to btn01
            // if the result has no filters.
            container.m_filtrateBtn.icon = UICommonUtils.GetCommon2Url("btn02");

        }


        /// <summary>
        /// Compact cells are 117x117 and use states 0, 1 and 2. Detail cells are 238x117 and use
        /// states 3, 4 and 5. Within each set, the offsets stand for unselected (optionalState 0),
        /// ineligible (-1) and selected (1).
        /// </summary>
        private void EquipRender(int index, GObject item)
        {
            UI_BagEquipItem ui = FairyILRObject.Cast<UI_BagEquipItem>(item);
            NewEquipModel data = equipModels[index];
            SetBagEquipIcon(ui, data);

            if (!isShowDetails)
            {
                ui.m_type.selectedIndex = 0;
                ui.SetSize(117, 117);
                //整理模式
                if (isEquipTidy)
                {
                    if (data.optionalState == 0)
                    {
                        ui.m_type.selectedIndex = 0;
                    }
                    else if (data.optionalState == -1)
                    {
                        ui.m_type.selectedIndex = 1;
                    }

                    if (data.optionalState == 1)
                    {
                        ui.m_type.selectedIndex = 2;
                    }
                }
            }
            else
            {
                ui.m_type.selectedIndex = 3;
                ui.SetSize(238, 117);
                // For a "%" attribute the value is scaled by 100 and rounded. For example, 0.153
                // gives 15.3, which rounds to 15 and shows "15%". Other units show the raw value.
                ui.m_gradeText.text = string.Format("评分:{0}", data.fightPower);
                ui.m_mainAttrIcon.url = UICommonUtils.GetNewAttrIconUrl(data.mainAttr.tid);
                ui.m_mainAttrNum.text = data.currentMainAttr.unit == "%" ? string.Format("{0}%", Math.Round(data.currentMainAttr.value * 100)) : string.Format("{0}", data.currentMainAttr.value);
                // The attribute list's child count is set first, then children are filled by
                // index, so there is one child per assistant attribute.
                ui.m_attrList.numItems = data.assistantAttrList.Count;

                for (int i = 0; i < data.assistantAttrList.Count; i++)
                {
                    UI_AttrItem item1 = FairyILRObject.Cast<UI_AttrItem>(ui.m_attrList.GetChildAt(i));
                    item1.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrl(data.assistantAttrList[i].tid);
                    item1.m_attrNum.text = data.assistantAttrList[i].unit == "%" ? string.Format("{0}%", Math.Round(data.assistantAttrList[i].value * 100)) : string.Format("{0}", data.assistantAttrList[i].value);
                }

                if (isEquipTidy)
                {
                    if (data.optionalState == 0)
                    {
                        ui.m_type.selectedIndex = 3;
                    }
                    else if (data.optionalState == -1)
                    {
                        ui.m_type.selectedIndex = 4;
                    }

                    if (data.optionalState == 1)
                    {
                        ui.m_type.selectedIndex = 5;
                    }
                }
            }

            // The model is stored on the cell so that the click and touch handlers can read it
            // back from context.sender.
            ui.data = data;
            ui.onClick.Add(OnClickEquipItem);
            ui.onTouchBegin.Add(OnTouchBeginEquipItem);
        }

        private void OnTouchBeginEquipItem(EventContext context)
        {
            GObject sender = (GObject)context.sender;
            var tempData = (NewEquipModel)sender.data;

            // The cell's world position is converted into the root's local space so the popup can
            // be placed near the pressed cell.
            Vector2 pos = UIManager.instance.Root.WorldToLocal(sender.displayObject.gameObject.transform.position, null);
            // The loop fires after 500 ms, and the callback clears its own timer, so it acts as a
            // single long-press trigger. OnTouchEndView clears it first if the finger lifts
            // sooner.
            tick = UnityTick.timer.DoLoop(500, () =>
            {
                isOnTouch = true;
                Mvc.Open(EquipFitterPopupView.Name, new EquipFitterPopupView.Arg { data = tempData, pos = pos });
                UnityTick.timer.ClearTimer(tick);
            }, tick);
        }
        private void OnClickEquipItem(EventContext context)
        {
            // A long press already opened the popup, so the click it produces is swallowed.
            if (isOnTouch)
            {
                return;
            }

            UI_BagEquipItem item = FairyILRObject.Cast<UI_BagEquipItem>((GObject)context.sender);
            var data = (NewEquipModel)item.data;

            if (isEquipTidy)
            {
                // Equipped or locked items can't be toggled. GetSelectCount marks such items -1
                // when it runs in tidy mode.
                if (data.Hero() != null)
                {
                    Mvc.Open(MessagePopupView.Name, "已穿戴的装备无法出售");
                    return;
                }

                if (data.haveLock == 1)
                {
                    Mvc.Open(MessagePopupView.Name, "无法出售锁定的装备");
                    return;
                }

                if (isShowDetails)
                {
                    // In details layout, state 3 toggles to 5 (selected), and any other state
                    // returns to 3. The counter is adjusted step by step here rather than
                    // recounted.
                    item.m_type.selectedIndex = item.m_type.selectedIndex == 3 ? 5 : 3;

                    if (item.m_type.selectedIndex == 3)
                    {
                        data.optionalState = 0;
                        equipSelectCount--;
                    }
                    else
                    {
                        data.optionalState = 1;
                        equipSelectCount++;
                    }

                    container.m_sellBtn.grayed = equipSelectCount == 0;
                    container.m_selectCountText.text = string.Format("已选择{0}个", equipSelectCount);
                }
                else
                {
                    // This is the same toggle for the compact layout, between states 0 and 2.
                    item.m_type.selectedIndex = item.m_type.selectedIndex == 0 ? 2 : 0;

                    if (item.m_type.selectedIndex == 0)
                    {
                        data.optionalState = 0;
                        equipSelectCount--;
                    }
                    else
                    {
                        data.optionalState = 1;
                        equipSelectCount++;
                    }

                    container.m_sellBtn.grayed = equipSelectCount == 0;
                    container.m_selectCountText.text = string.Format("已选择{0}个", equipSelectCount);
                }
            }
            else
            {
                // Outside tidy mode, a click opens the item's info view.
                Mvc.Open(EquipInfoView.Name, data);
            }
        }

        /// <summary>
        /// 设置装备背包icon
        /// </summary>
        private void SetBagEquipIcon(UI_BagEquipItem ui, NewEquipModel data)
        {
            ui.m_equipIcon.url = UICommonUtils.GetEquipIconUrl(data.tid);
            ui.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);
            ui.m_lv.text = data.lv.ToString();
            ui.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            // m_movie is shown only when the DB reports that the item can be auctioned.
            ui.m_movie.visible = DB.NewEquipDB.IsCanAuction(data);
            ui.m_intensifyLv.text = "+" + data.intensifyLevel;
            ui.m_intensifyGround.visible = data.intensifyLevel > 0;
            // Level 15 uses the numBg2 background and hides the "+N" text. For example, +14 shows
            // numBg1 with text, while +15 shows numBg2 without text.
            ui.m_numBg.url = data.intensifyLevel < 15 ? UICommonUtils.GetCommonUrl("numBg1") : UICommonUtils.GetCommonUrl("numBg2");
            ui.m_intensifyLv.visible = data.intensifyLevel == 15 ? false : true;
            ui.m_lock.visible = data.haveLock == 1;
            ui.m_wear.visible = data.Hero() != null;
        }

        /// <summary>
        /// 装备被删除
        /// </summary>
        /// <param name="data"></param>	
        private void EquipDB_Refresh(object data)
        {
            // Data is rebuilt and the list is redrawn. The selection count is recomputed only when
            // the tidy state is active.
            InitEquipData();
            RefreshEquipList();
        }

        public override void OnOpen(object param)
        {
            // The details flag is read before the refresh so that the column count and cell layout
            // match on first display.
            isShowDetails = LocalDB.GetInstance().GetInt("EquipIsShowDetails") == 1;

            InitEquipData();
            RefreshEquipList();
            // Outside tidy mode this only resets the count to 0, shows "已选择0个" and grays the sell
            // button.
            GetSelectCount();
        }

        /// <summary>
        /// 刷新装备背包
        /// </summary>
        private void RefreshEquipList()
        {
            // A tab index outside 0 to 6 leaves equipModels as it was.
            if (container.m_type.selectedIndex == 0)  //全部
            {
                equipModels = allEquipList;
            }
            else if (container.m_type.selectedIndex == 1)
            {
                equipModels = wqList;
            }
            else if (container.m_type.selectedIndex == 2)
            {
                equipModels = tkList;
            }
            else if (container.m_type.selectedIndex == 3)
            {
                equipModels = yfList;
            }
            else if (container.m_type.selectedIndex == 4)
            {
                equipModels = xlList;
            }
            else if (container.m_type.selectedIndex == 5)
            {
                equipModels = jzList;
            }
            else if (container.m_type.selectedIndex == 6)
            {
                equipModels = xzList;
            }

            if (sortData != null)
            {
                // The list is screened by suit and by main and two additional attribute ids from
                // the last sizer data.
                equipModels = DB.NewEquipDB.EquipScreen(equipModels, sortData.suitId, sortData.mainAttrId, sortData.addAttrId1, sortData.addAttrId2);
            }

            equipModels = UICommonUtils.EquipSort(equipModels, isConcealWearEquip);

            // Three columns hold the wide detail cells and six hold the compact ones, matching the
            // widths set in EquipRender.
            container.m_equipList.columnCount = isShowDetails ? 3 : 6;

            if (container.m_isTidy.selectedIndex == 1)
            {
                GetSelectCount();
            }

            // numItems is set last so that the virtual list renders the final filtered and sorted
            // list.
            container.m_equipList.numItems = equipModels.Count;

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitEquipData()
        {
            allEquipList = DB.NewEquipDB.GetEquipList();

            // The text shows owned items over grid capacity. For example, 120 items in 200 grids
            // shows "120/200".
            container.m_addGridText.text = string.Format("{0}/{1}", allEquipList.Count, DB.NewEquipDB.BagGridCount);
            wqList.Clear();
            tkList.Clear();
            yfList.Clear();
            xlList.Clear();
            jzList.Clear();
            xzList.Clear();
            for (int i = 0; i < allEquipList.Count; i++)
            {
                // Items whose partTid is outside 1 to 6 appear only on the "all" tab.
                if (allEquipList[i].partTid == 1)
                {
                    wqList.Add(allEquipList[i]);
                }
                else if (allEquipList[i].partTid == 2)
                {
                    tkList.Add(allEquipList[i]);
                }
                else if (allEquipList[i].partTid == 3)
                {
                    yfList.Add(allEquipList[i]);
                }
                else if (allEquipList[i].partTid == 4)
                {
                    xlList.Add(allEquipList[i]);
                }
                else if (allEquipList[i].partTid == 5)
                {
                    jzList.Add(allEquipList[i]);
                }
                else if (allEquipList[i].partTid == 6)
                {
                    xzList.Add(allEquipList[i]);
                }
            }
        }

        /// <summary>
        /// 获取已选择装备数量
        /// </summary>
        private void GetSelectCount()
        {
            // The count is rebuilt from zero over the shown list. Outside tidy mode nothing is
            // counted and no state changes.
            equipSelectCount = 0;
            for (int i = 0; i < equipModels.Count; i++)
            {
                NewEquipModel data = equipModels[i];
                if (isEquipTidy)
                {
                    // Only unequipped items with haveLock 0 can be selected.
                    if (data.Hero() == null && data.haveLock == 0)
                    {
                        //自动整理
                        if (isEquipAutoTidy)
                        {
                            // The auto-tidy rules decide each item's selection, given the tidy
                            // model and the current tab index, and overwrite any manual choice.
                            if (BagHelper.GetCanEquipAutoTidyState(data, _equipTidyModel, container.m_type.selectedIndex))
                            {
                                data.optionalState = 1;
                                equipSelectCount++;
                            }
                            else
                            {
                                data.optionalState = 0;
                            }
                        }
                        else if (data.optionalState == 1)
                        {
                            equipSelectCount++;
                        }
                    }
                    else
                    {
                        // Ineligible items get -1, which EquipRender draws as state 1 or 4.
                        data.optionalState = -1;
                    }
                }
            }

            container.m_selectCountText.text = string.Format("已选择{0}个", equipSelectCount);
            container.m_sellBtn.grayed = equipSelectCount <= 0;
        }

        private void ShowTips()
        {
            container.m_prayTipsGroup.visible = true;
        }

        private void CloseTips()
        {
            container.m_prayTipsGroup.visible = false;
        }
    }

    /// <summary>
    /// Holds the auto-tidy rules read from LocalDB. The list fields are null when the stored string
    /// was empty.
    /// </summary>
    public class EquipTidyModel
    {
        public List<string> posList;  //部位列表
        public int suit;       //套装
        public int mainAttrId;     //主属性
        public int addAttrId1;     //副属性1
        public int addAttrId2;    //副属性2
        public List<string> qualityList;    //品质列表
        public List<string> lvList;    //等级列表
        public List<string> intensifyLvList;    //强化等级列表

        /// <summary>
        /// The parameter order differs from the field order: the position, quality, level and
        /// intensify lists come first, and the integer ids default to 0.
        /// </summary>
        public EquipTidyModel(List<string> posList, List<string> equipQualityList, List<string> equipLvList, List<string> equipIntensifyList, int suit = 0, int mainAttrId = 0, int addAttrId1 = 0, int addAttrId2 = 0)
        {
            this.posList = posList;
            this.suit = suit;
            this.mainAttrId = mainAttrId;
            this.addAttrId1 = addAttrId1;
            this.addAttrId2 = addAttrId2;
            this.qualityList = equipQualityList;
            this.lvList = equipLvList;
            this.intensifyLvList = equipIntensifyList;
        }
        
    }
}  // namespace game
