/*
 * Drives the smithy screen, whose two tabs are chosen by m_selectIndex. Tab 0 lists unidentified
 * equipment and lets the player identify one; tab 1 lists identified equipment and lets the player
 * re-roll (wash) its extra stats, then keep or replace the result. Init binds the generated
 * component, loads both lists from DB.EquipDB and wires the tab buttons. OnOpen registers the
 * server-response handlers, asks for the gold status and fills both virtual lists. A row click
 * stores the chosen item in currentIndentifyEquip or currentSophistication, which later button
 * handlers read; requests go out through SocketRequests, and the responses registered with onCmd
 * update DB data and redraw the panels.
 */
using game.model;
using game.protocol;
using game.ui.Common;
using game.ui.Smithy;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.fentavan.net.socket;
using com.fentavan.mvc;
using game.constant;
using game.proto;
using game.tab;
using game.fairy;
using Script.game.constant;
using com.fentavan.manager;
using FairyGUI;
using DG.Tweening;

namespace game
{
    /// <summary>
    /// container, used throughout, is the UI_SmithyView instance that Init creates and passes to
    /// InitContainer.
    /// </summary>
    public class SmithyView : FairyBaseView<UI_SmithyView, object, object>
    {
         /// <summary>
         /// Full type name, the same kind of key this class passes to Mvc.Open for other views
         /// (WorldView.Name, MessagePopupView.Name).
         /// </summary>
         public static readonly string Name = typeof(SmithyView).FullName;
        /// <summary>
        /// Unidentified equipment shown in m_IdentifyList. Rows index straight into it, so numItems
        /// must match its Count; RefreshIndentifyView removes an entry once its identification
        /// succeeds.
        /// </summary>
        private List<EquipModel> _equipNoIdentifyList;
        /// <summary>
        /// Identified equipment shown in m_advancedOrAddAttrList; reloaded from DB.EquipDB after
        /// each successful identification.
        /// </summary>
        private List<EquipModel> _equipIdentifyList;
        /// <summary>
        /// Item last clicked in the identify list; null until a row is clicked, and ClickItem uses
        /// that to choose between the tips group and the detail background.
        /// </summary>
        private EquipModel currentIndentifyEquip;
        /// <summary>
        /// Read by AdvanvcedEquip for the item id it sends in the advance request.
        /// </summary>
        private EquipModel currentAdvanceEquip;
        /// <summary>
        /// Item whose extra stats are being washed; set by a row click in the cultivation list and
        /// replaced by the model fetched on each wash or replace response, so later requests and
        /// redraws use the refreshed data.
        /// </summary>
        private EquipModel currentSophistication;
        /// <summary>
        /// This response arrives asynchronously after the request in OnOpen. Until it arrives the
        /// field is null and ShowEquipIndetifyData applies no discount.
        /// </summary>
        private CheckPlayerGoldStatusResponse checkPlayerGoldStatusResponse;
        private int test;
        /// <summary>
        /// Sets the base view's resource path and view level; both are in place before Init runs.
        /// </summary>
        public SmithyView()
        {
            resPath = "ui/Smithy";
            lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            // Binder registration has to come before CreateInstance, or the package builds plain
            // components and the cast to UI_SmithyView fails.
            SmithyBinder.BindAll();
            InitContainer(UI_SmithyView.CreateInstance());
            // Starts with the empty-state tips showing and the detail background hidden; ClickItem
            // and the row handlers always flip these two together.
            container.m_upBg.visible = false;
            container.m_tipsGroup.visible = true;
            // The lists have to be loaded here, before OnOpen, whose list setup and RefreshText
            // read their Count.
            InitData();
            InitBtns();
        }


        /// <summary>
        /// Handlers are registered before the gold-status request goes out, so its response reaches
        /// CheckPlayerGoldStatus. param is the tab index: Convert.ToInt32(null) yields 0, so
        /// opening without a parameter shows the identify tab.
        /// </summary>
        public override void OnOpen(object param = null)
        {
            onCmd(CmdConst.S_EquipAuthenticate, RefreshIndentifyView);
            onCmd(CmdConst.S_SophisticationHeroEquip, RefreshAddAttrs);
            onCmd(CmdConst.S_ReplaceEquipAttribute, RefreshReplaceAddAttrs);
            onCmd(CmdConst.S_CheckPlayerGoldStatus, CheckPlayerGoldStatus);
            SocketRequests.CheckPlayerGoldStatus(9);
            
            var index = Convert.ToInt32(param);
            // The tab is chosen before InitText, because RefreshText picks its message from this
            // index.
            container.m_selectIndex.selectedIndex = index;
            // Called once directly to draw the current state, then registered so that later
            // S_FuncPlayerName pushes redraw it.
            FuncPlayerName(null);
            onCmd(CmdConst.S_FuncPlayerName, FuncPlayerName);
            RefreshIdentifyList();
            RefreshAdvanceOrAddAttrList();
            InitText();
            SetPayVisible();
        }
        /// <summary>
        /// Shows the privileged-player badge only when DB.MainDB returns a holder for the same
        /// argument 9 that OnOpen sends in the gold-status request. data is ignored, so the method
        /// serves both as a command handler and as a direct call.
        /// </summary>
        void FuncPlayerName(object data)
        {
            var consumer = DB.MainDB.GetGoldJurisdictionHero(9);
            if (consumer == null)
            {
                container.m_privilegedPlayer.visible = false;
                return;
            }
            container.m_privilegedPlayer.visible = true;
            UICommonUtils.SetPrivilegedPlayer(container.m_privilegedPlayer, consumer.heroId, consumer.playerName);
        }
        /// <summary>
        /// Each response replaces the earlier one; the cast assumes the S_CheckPlayerGoldStatus
        /// payload type.
        /// </summary>
        void CheckPlayerGoldStatus(object data)
        {
            checkPlayerGoldStatusResponse = (CheckPlayerGoldStatusResponse)data;
        }
        void SetPayVisible()
        {
            // Re-read on every open, so a change in DB.PayDB.isOpenPay shows the next time the
            // view opens.
            container.m_payGroup.visible = DB.PayDB.isOpenPay;
        }

        #region 初始化界面
        void InitBtns()
        {
            // Tab switching runs through the controller's onChanged; the two tab buttons below
            // only call DotManager.PlayerDot.
            container.m_selectIndex.onChanged.Add(ClickItem);
            OnClick(container.m_returnBtn.onClick, CloseView);
            OnClick(container.m_IdentifyTabBtn.onClick, OnClickLdentifyTabBtn);
            OnClick(container.m_advanceTabBtn.onClick, OnClickAdvanceTabBtn);
        }
        void OnClickAdvanceTabBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.smithy_Washs_practice_pageBtn);
        }
        void OnClickLdentifyTabBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.smithy_Identification_interfaceBtn);
        }
        void CloseView(EventContext context)
        {
            // Returning only opens WorldView through Mvc.Open; this handler does nothing else.
            Mvc.Open(WorldView.Name);
        }

        /// <summary>
        /// Runs on every tab change. Tab 0 shows the tips until an item is selected. On tab 1 with
        /// an item already chosen, the list is scrolled to it and its row clicked again, so the
        /// wash panel is redrawn from the current model; with no item chosen, numItems is reset to
        /// rebuild the list. RefreshText then updates the empty-list message.
        /// </summary>
        void ClickItem(EventContext context)
        {
            if (container.m_selectIndex.selectedIndex == 0)
            {
                container.m_tipsSelect.selectedIndex = 0;
                container.m_tipsGroup.visible = currentIndentifyEquip == null;
                container.m_upBg.visible = currentIndentifyEquip != null;
            }
            if (container.m_selectIndex.selectedIndex == 1)
            {
                if (currentSophistication != null)
                {
                    // IndexOf compares references, so it finds the row only while this same
                    // EquipModel instance is in the list.
                    var index = _equipIdentifyList.IndexOf(currentSophistication);
                    container.m_advancedOrAddAttrList.ScrollToView(index);
                    // A virtual list recycles its children, so the item index is mapped to a child
                    // index after ScrollToView has made that row exist.
                    var childIndex = container.m_advancedOrAddAttrList.ItemIndexToChildIndex(index);
                    var item = FairyILRObject.Cast<UI_EquipSelectBtn>(container.m_advancedOrAddAttrList.GetChildAt(childIndex));
                    // FireClick(true, false) plays only the pressed look; onClick.Call then runs
                    // the handlers that AdvancedAndAddArrItem attached, including
                    // ShowEquipAdvancedOrBaptizeData.
                    item.FireClick(true, false);
                    item.onClick.Call();
                }
                else
                {
                    container.m_advancedOrAddAttrList.numItems = _equipIdentifyList.Count;//刷新装备培养列表
                }
                container.m_tipsGroup.visible = currentSophistication == null;
                container.m_upBg.visible = currentSophistication != null;
                container.m_tipsSelect.selectedIndex = 1;
            }
            RefreshText();//刷新提示文字
        }
        #endregion

        void InitData()
        {
            // Both lists use the same sort, SortConst.EquipModelSort1, and rows render by index
            // into them.
            _equipNoIdentifyList = DB.EquipDB.GetNoIdentifyList(SortConst.EquipModelSort1);
            _equipIdentifyList = DB.EquipDB.GetHaveIdentifyList(SortConst.EquipModelSort1);
        }
        void InitText()
        {
            RefreshText();
            // Both detail panels stay hidden until a row is clicked.
            container.m_haveIdentifyGroup.visible = container.m_baptize.visible = false;
        }
        void RefreshText()
        {
            // The state message shows only when the current tab's list is empty; any other index
            // leaves it unchanged.
            var index = container.m_selectIndex.selectedIndex;
            if (index == 0)
            {
                container.m_stateText.visible = _equipNoIdentifyList.Count == 0;
                container.m_stateText.text = "暂无需鉴定的装备";
            }
            if (index == 1)
            {
                container.m_stateText.visible = _equipIdentifyList.Count == 0;
                container.m_stateText.text = "暂无可培养装备";
            }
        }

        #region 装备培养
        /// <summary>
        /// Handles the replace response. It redraws from the model DB.EquipDB returns for
        /// msg.equipBagId: ShowWashAttrs redraws the left column, the loop rewrites the right
        /// column from addList, the left fight number is blanked, the right one shows fightPower1,
        /// and all six left lock markers are hidden and deselected.
        /// </summary>
        void RefreshReplaceAddAttrs(object data)
        {
            var msg = (ReplaceEquipAttributeResponse)data;
            currentSophistication = DB.EquipDB.GetEquipModelByUid(msg.equipBagId);
            ShowWashAttrs();
            // Only rows 0 to addList.Count-1 are written; rows beyond keep whatever they showed
            // before.
            for (int i = 0; i < currentSophistication.severData.addList.Count; i++)
            {
                var attr = currentSophistication.severData.addList[i];
                var str = ColorQualityUtils.GetStrByAddAttr(currentSophistication.itemConfig.id, attr.attributeId, attr.attributeValue);
                container.GetChild("attribute_right" + i).text = ColorQualityUtils.GetStrByColor(str, ColorQualityUtils.GetStrByAttr(attr.attributeId, attr.attributeValue));
            }
            container.m_leftFightNumText.text = "";
            container.m_rightFightNumText.text = currentSophistication.fightPower1.ToString();
            // Runs after ShowWashAttrs and overrides the lock-marker state it copied from the
            // right column.
            for (int i = 0; i < 6; i++)
            {
                container.GetChild("lockBtn_left" + i).asButton.visible = false;
                container.GetChild("lockBtn_left" + i).asButton.selected = false;
            }
        }
        /// <summary>
        /// Handles the wash response. The rolled stats in msg.aList are stored as the model's
        /// washList, so they stay there until replaced; then the left column and the cost for the
        /// current lock count are redrawn.
        /// </summary>
        void RefreshAddAttrs(object data)
        {
            var msg = (SophisticationHeroEquipResponse)data;
            var equipModel = DB.EquipDB.GetEquipModelByUid(msg.equipBagId);
            equipModel.severData.washList = msg.aList;
            currentSophistication = equipModel;
            ShowWashAttrs();
            SetWashBtnColor(GetLockAttrCount());
        }

        /// <summary>
        /// Fills the six left rows from washList. A row with a washed stat shows its text, a row
        /// past washList but inside addList hides its text, and the rest hide both. The last two
        /// lines of the loop then make each left marker mirror its right lock button. Example:
        /// washList 2, addList 4, right lock 3 selected → rows 0–1 show text, rows 2–3 hide text,
        /// and only left marker 3 is visible.
        /// </summary>
        void ShowWashAttrs()
        {
            var washDatalist = currentSophistication.severData.washList;
            GameLog.WenDebug("刷新洗练属性");
            GameLog.WenDebug("洗练长度:"+ washDatalist.Count);
            for (int i = 0; i < 6; i++)
            {
                if (i < washDatalist.Count)
                {
                    var str = ColorQualityUtils.GetStrByColor(ColorQualityUtils.GetStrByAddAttr(currentSophistication.itemConfig.id, washDatalist[i].attributeId, washDatalist[i].attributeValue), ColorQualityUtils.GetStrByAttr(washDatalist[i].attributeId, washDatalist[i].attributeValue));
                    container.GetChild("attribute_left" + i).asTextField.text = str;
                    container.GetChild("attribute_left" + i).asTextField.visible = true;
                    container.GetChild("lockBtn_left" + i).asButton.visible = false;
                }
                else if (i < currentSophistication.severData.addList.Count)
                {
                    container.GetChild("attribute_left" + i).asTextField.visible = false;
                    container.GetChild("lockBtn_left" + i).asButton.visible = true;
                }
                else
                {
                    container.GetChild("attribute_left" + i).asTextField.visible = false;
                    container.GetChild("lockBtn_left" + i).asButton.visible = false;
                }
                container.GetChild("lockBtn_left" + i).asButton.visible = container.GetChild("lockBtn_right" + i).asButton.selected;
                container.GetChild("lockBtn_left" + i).asButton.selected = container.GetChild("lockBtn_right" + i).asButton.selected;
            }
            // The left fight number is computed by the model from the washed stats alone.
            container.m_leftFightNumText.text = currentSophistication.GetNormalWashFightNum(washDatalist).ToString();
        }
        //刷新洗练所需鉴定石颜色
        void SetWashBtnColor(int lockCount)
        {
            // Picks the EquipBaptize row whose lockCount equals the number of locked stats. If
            // several rows match, the last one iterated wins; if none matches, the
            // default-constructed bean is used.
            var data = TableManager.GetTable<EquipBaptizeBean>("EquipBaptize");
            EquipBaptizeBean bean = new EquipBaptizeBean();
            foreach (var Data in data.Values.ToArray())
            {
                if (lockCount == Data.lockCount)
                {
                    bean = Data;
                }
            }
            var count = DB.BagDB.GetAmountByTID(bean.costItemTID);
            container.m_washItemIcon.url = UICommonUtils.GetProperty32X32Url(bean.costItemTID);
            {
                // "#F93819" when the bag holds fewer than the cost, "#0E8621" otherwise; for
                // example, 3 owned against a cost of 5 gives "3/5" in the first color, written as
                // UBB color markup.
                var color = count < bean.costItemCount ? "#F93819" : "#0E8621";
                container.m_expendNum.text = string.Format("[color={0}]{1}/{2}", color, count, bean.costItemCount);
            }
        }

        /// <summary>
        /// Handles a click on a right lock button. The count is taken after the click has toggled
        /// the button, so it includes this lock. If the count is over the quality's
        /// lock_attribute_num, the button is deselected and a popup shown, and the cost is then
        /// worked out from the corrected count. Example: limit 2, third lock clicked → 3 &gt; 2 →
        /// deselected, cost for 2 locks.
        /// </summary>
        void LockAddAtt(EventContext context)
        {
            var lockBtn = (GButton)context.sender;
            var config = TableManager.GetEquipQualityTinctData(currentSophistication.severData.quality);
            if (GetLockAttrCount() > config.lock_attribute_num)
            {
                lockBtn.selected = false;
                Mvc.Open(MessagePopupView.Name, "锁定已上限");
            }
            SetWashBtnColor(GetLockAttrCount());
        }

        /// <summary>
        /// Counts the selected right lock buttons across all six rows, hidden ones included;
        /// ShowEquipAdvancedOrBaptizeData deselects hidden rows so they add nothing.
        /// </summary>
        int GetLockAttrCount()
        {
            int count = 0;
            for (int i = 0; i < 6; i++)
            {
                if (container.GetChild("lockBtn_right" + i).asButton.selected)
                {
                    count++;
                }
            }
            return count;
        }

        void ReplaceAddArr(EventContext context)
        {
            DotManager.PlayerDot(DotConst.smithy_replaceBtn);
            // Only the item id is sent; the response arrives in RefreshReplaceAddAttrs.
            SocketRequests.ReplaceEquipAttribute(currentSophistication.severData.id);
        }
        /// <summary>
        /// unlockedList collects the indices that are not locked and are visible.
        /// These are the stats the server is asked to re-roll. With every visible stat locked, or
        /// with no stats, nothing is sent.
        /// </summary>
        void BaptizeEquip(EventContext context)
        {
            DotManager.PlayerDot(DotConst.smithy_sophisticationBtn);
            List<int> unlockedList = new List<int>();
            for (int i = 0; i < 6; i++)
            {
                //右边没有选 并且存在的变量
                if (!container.GetChild("lockBtn_right" + i).asButton.selected && container.GetChild("lockBtn_right" + i).visible)
                {
                    unlockedList.Add(i);
                }
            }
            if (unlockedList.Count == 0)
            {
                Mvc.Open("无附加属性，无法洗练", null);
            
                return;
            }
            // The response is handled by RefreshAddAttrs, which stores the rolled stats.
            SocketRequests.SophisticationHeroEquip(currentSophistication.severData.id, unlockedList.ToArray());
        }

        /// <summary>
        /// Reads a status code from the sender's data: 0 sends the advance request for
        /// currentAdvanceEquip, 1 and 2 show popups, and any other value does nothing.
        /// Convert.ToInt32 turns null data into 0.
        /// </summary>
        void AdvanvcedEquip(EventContext context)
        {
            var result = Convert.ToInt32(((GObject)context.sender).data);
            if (result == 0)
            {
                SocketRequests.AdvanceHeroEquip(currentAdvanceEquip.severData.id);
            }
            else if (result == 1)
            {
                Mvc.Open(MessagePopupView.Name, "所需材料数量不足");
            }
            else if (result == 2)
            {
                Mvc.Open(MessagePopupView.Name, "需要升级玩家等级");
            }
        }
        #endregion
        #region 装备鉴定


        /// <summary>
        /// Item renderer for the virtual identify list. FairyGUI calls it for each visible row with
        /// its item index, so a recycled button is filled again here. selected marks the row of
        /// currentIndentifyEquip, and data carries the model that ShowEquipIndetifyData reads.
        /// </summary>
        void IndetifyItem(int index, GObject item)
        {
            var equipModel = _equipNoIdentifyList[index];
            var itemBtn = FairyILRObject.Cast<UI_EquipSelectBtn>(item);
            itemBtn.selected = currentIndentifyEquip == equipModel;
            itemBtn.data = equipModel;
            itemBtn.m_equipName.text = ColorQualityUtils.GetStrByQuality(equipModel.severData.quality, equipModel.itemConfig.name);
            itemBtn.m_item.m_type.selectedIndex = 2;
            RefreshIndetifyItem(itemBtn.m_item.m_equipBtn, equipModel);
            itemBtn.onClick.Add(ShowEquipIndetifyData);
        }
        /// <summary>
        /// Fills the identify detail panel for the clicked item. Unidentified items (authenticate
        /// 0) show the cost, the buttons and placeholder stats; identified ones (1) show fight
        /// power and each extra stat with its cap. The item is also flagged in PlayerPrefs under
        /// its id before the bag red dots are refreshed.
        /// </summary>
        void ShowEquipIndetifyData(EventContext context)
        {
            var equipModel = (EquipModel)((GObject)context.sender).data;
            currentIndentifyEquip = equipModel;
            RefreshIndetifyItem(container.m_itemBtn, equipModel);
            container.m_haveIdentifyGroup.visible = true;
            container.m_upBg.visible = true;
            container.m_tipsGroup.visible = false;
            container.m_IdentifyNameText.text = ColorQualityUtils.GetStrByQuality(equipModel.severData.quality, equipModel.itemConfig.name);
            container.m_IdentifyTypeAndLvText.text = string.Concat(UICommonUtils.GetEquipType(equipModel.equipConfig.pos), "：", equipModel.equipConfig.equip_level, "级");
            container.m_IdentifyQualityText.text = ColorQualityUtils.GetEquipQualityNameByQuality(equipModel.severData.quality);
            //格式化数据
            var baseList = equipModel.severData.addList;
            // The cost and button widgets show only while authenticate is 0.
            container.m_freeidentifyCount.visible = container.m_IdentifyAmountText.visible = container.m_IdentifyItemIcon.visible = container.m_IdentifyBtn.visible = container.m_IdentifyFreeBtn.visible = container.m_freeIdentifyVideo.visible = (equipModel.severData.authenticate == 0);
            container.m_authenticateWin_img.visible = (equipModel.severData.authenticate == 1);
            // Free identifications left = 3 - freeAuthenticate; for example, freeAuthenticate 1
            // shows 2 of 3.
            container.m_freeidentifyCount.SetVar("currentValue", (3 - DB.MainDB.playerInfoStruct.freeAuthenticate).ToString()).SetVar("maxVlaue", "3").FlushVars();
            PlayerPrefs.SetString(equipModel.severData.id, "1");
            DB.BagDB.InitBagPointData(2);//刷新红点信息
            Mvc.Send(NC.WorldBag_RedPoint);
            //基础属性
            var fixedList = equipModel.severData.fixedList;
            // Base stats fill up to three rows; rows from fixedList.Count to 2 are hidden by the
            // next loop.
            for (int i = 0; i < fixedList.Count; i++)
            {
                var fixedData = fixedList[i];
                UICommonUtils.SetEquipBaseAttr(container.GetChild("IdentifyBaseAttributeTxt" + i), currentIndentifyEquip, fixedData.attributeId, fixedData.attributeValue, fixedData.attributeType);
            }
            for (int i = fixedList.Count; i < 3; i++)
            {
                container.GetChild("IdentifyBaseAttributeTxt" + i).visible = false;
            }
            //额外属性
            if (equipModel.severData.authenticate == 1)
            {
                container.m_IdentifyFightNumText.SetVar("value", equipModel.fightPower1.ToString()).FlushVars();
            }
            else if (equipModel.severData.authenticate == 0)
            {
                container.m_IdentifyFightNumText.SetVar("value", "？？？").FlushVars();
                // The identification material is the first entry of authenticate_expend.
                var itemConfig = TableManager.GetItemData(TableManagerExt.GetASundryBean().authenticate_expend[0].id);
                container.m_IdentifyItemIcon.visible = true;
                container.m_IdentifyItemIcon.url = UICommonUtils.GetProperty32X32Url(itemConfig.icon);
                var count = DB.BagDB.GetAmountByTID(itemConfig.id);
                var stage = equipModel.equipConfig.stage;
                var appraisalData = TableManager.GetTable<AppraisalBean>("Appraisal");
                var num = 0;
                // The cost is appstore of the Appraisal row that matches both stage and quality;
                // with several matches the last wins, with none num stays 0.
                foreach (var appraisal in appraisalData.Values.ToArray())
                {
                    if (appraisal.stage == stage && appraisal.grade == equipModel.severData.quality)
                    {
                        num = appraisal.appstore;
                    }
                }
                // The discount applies only once the gold-status response has arrived with an id
                // other than -1 and 0; it is value2 of the first jur entry.
                double maxdis = 0;
                if(checkPlayerGoldStatusResponse != null && checkPlayerGoldStatusResponse.id != -1 && checkPlayerGoldStatusResponse.id != 0)
                {
                    var goldJurisdictionBean = TableManager.GetGoldJurisdictionData(checkPlayerGoldStatusResponse.id);
                    if (goldJurisdictionBean != null && goldJurisdictionBean.jur != null && goldJurisdictionBean.jur[0] != null)
                    {
                        maxdis = goldJurisdictionBean.jur[0].value2;
                    }
                }
                // Example: appstore 10 and value2 3 → cost 7. Convert.ToInt32 rounds a fractional
                // value2 to the nearest integer, with halves going to the even one.
                num = num- Convert.ToInt32(maxdis);
                var color = count < num ? "#F93819" : "#0E8621";
                container.m_IdentifyAmountText.text = string.Format("[color={0}]{1}/{2}", color, count, num);

                // Both button args share the model. arg1 (type 2, material button) is identifiable
                // only when the bag holds enough. arg2 (type 1, free button) is always marked
                // identifiable, and IndetifyEquip checks it against the free uses left.
                Arg arg1 = new Arg();
                Arg arg2 = new Arg();
                arg2.config = arg1.config = equipModel;
                arg1.type = 2;
                arg1.canIdentify = count < num ? 0 : 1;
                arg2.type = 1;
                arg2.canIdentify = 1;
                container.m_IdentifyBtn.data = arg1;
                container.m_IdentifyFreeBtn.data = arg2;
                container.m_IdentifyBtn.onClick.Add(IndetifyEquip);
                container.m_IdentifyFreeBtn.onClick.Add(IndetifyEquip);
            }
            // Unidentified rows show placeholders with their descriptions hidden. Identified rows
            // look up the cap in good_attribute_type by attribute id and show value and cap; if no
            // entry matches, str stays empty.
            for (int i = 0; i < baseList.Count; i++)
            {
                container.GetChild("IdentifyAdditiveAttribute" + i).visible = true;
                container.GetChild("additionAttrDscTxt" + i).visible = true;
                if (equipModel.severData.authenticate == 0)
                {
                    container.GetChild("IdentifyAdditiveAttribute" + i).asTextField.text = "？？？：？？？";
                    container.GetChild("additionAttrDscTxt" + i).visible = false;

                }
                else if (equipModel.severData.authenticate == 1)
                {
                    var equipment = baseList[i];
                    var str = "";
                    for (int j = 0; j < equipModel.equipConfig.good_attribute_type.Count; j++)
                    {
                        var bean = equipModel.equipConfig.good_attribute_type[j];
                        if (equipment.attributeId == bean.attribute)
                        {
                            GameLog.WenDebug("上限：" + bean.attr_max);
                            GameLog.WenDebug("属性值：" + equipment.attributeValue);
                            str = ColorQualityUtils.GetStrByAddAttr(equipment.attributeValue, bean.attr_max);
                            container.GetChild("additionAttrDscTxt" + i).asTextField.text = ColorQualityUtils.GetStrByColor(str, "（上限：" + ColorQualityUtils.GetStrByAttrNum(equipment.attributeId, bean.attr_max) + "）");
                        }
                    }
                    container.GetChild("IdentifyAdditiveAttribute" + i).asTextField.text = ColorQualityUtils.GetStrByColor(str, ColorQualityUtils.GetStrByAttr(equipment.attributeId, equipment.attributeValue));
                }
            }
            // Hides rows from index 5 down to addList.Count; with six or more stats nothing is
            // hidden.
            for (int i = 5; i >= equipModel.severData.addList.Count; i--)
            {
                container.GetChild("IdentifyAdditiveAttribute" + i).visible = false;
                container.GetChild("additionAttrDscTxt" + i).visible = false;
            }
        }
        /// <summary>
        /// Payload kept in the identify buttons' data; type is sent to the server as it is, along
        /// with the item id.
        /// </summary>
        public class Arg
        {
            public EquipModel config;
            public int type;
            //0不能鉴定  1可以鉴定
            public int canIdentify;
        }
        /// <summary>
        /// Rejects the click when material is short, and for type 1 also when no free uses remain
        /// (3 - freeAuthenticate &lt;= 0). Otherwise it sends the request, whose response comes to
        /// RefreshIndentifyView.
        /// </summary>
        void IndetifyEquip(EventContext context)
        {
            DotManager.PlayerDot(DotConst.smithy_authenticateBtn);
            var arg = (Arg)((GObject)context.sender).data;
            if (arg.canIdentify == 0)
            {
                Mvc.Open(MessagePopupView.Name, "鉴定石不足");
                return;
            }
            if (arg.canIdentify == 1)
            {
                if (arg.type == 1 && (3 - DB.MainDB.playerInfoStruct.freeAuthenticate) <= 0)
                {
                    Mvc.Open(MessagePopupView.Name, "剩余免费鉴定次数不足");
                    return;
                }
                //发送鉴定
                SocketRequests.EquipAuthenticate(arg.config.severData.id, arg.type);
            }
        }
        /// <summary>
        /// Stores the server's free-use count first, whatever the outcome. When msg is 1, the item
        /// is removed from the unidentified list and its row is clicked before numItems is reset.
        /// The row therefore still carries the identified model, and the detail panel redraws it as
        /// identified. Both lists are then re-counted, with the identified list reloaded from DB.
        /// </summary>
        void RefreshIndentifyView(object data)
        {
            var msg = (EquipAuthenticateResponse)data;
            GameLog.WenDebug("服务器发送次数：" + msg.count);
            DB.MainDB.playerInfoStruct.freeAuthenticate = msg.count;

            if (msg.msg == 1)
            {
                int index = -1;
                GameLog.WenDebug("刷新鉴定显示");
                for (int i = 0; i < _equipNoIdentifyList.Count; i++)
                {
                    if (_equipNoIdentifyList[i].severData.id == msg.equipBagId)
                    {
                        index = i;
                        _equipNoIdentifyList.RemoveAt(index);

                    }
                }
                GameLog.WenDebug("下标：" + index);
                container.m_IdentifyList.ScrollToView(index);
                var childIndex = container.m_IdentifyList.ItemIndexToChildIndex(index);
                FairyILRObject.Cast<UI_EquipSelectBtn>(container.m_IdentifyList.GetChildAt(childIndex)).onClick.Call(); 
                _equipIdentifyList = DB.EquipDB.GetHaveIdentifyList(SortConst.EquipModelSort1);
                container.m_IdentifyList.numItems = _equipNoIdentifyList.Count;//刷新装备鉴定列表
                container.m_advancedOrAddAttrList.numItems = _equipIdentifyList.Count;//刷新装备培养列表
            }
            RefreshText();
        }
        void RefreshIdentifyList()
        {
            // numItems renders rows through itemRenderer, so it is set last, after the renderer
            // and SetVirtual.
            container.m_IdentifyList.itemRenderer = IndetifyItem;
            container.m_IdentifyList.SetVirtual();
            container.m_IdentifyList.numItems = _equipNoIdentifyList.Count;
        }
        void RefreshAdvanceOrAddAttrList()
        {
            // Same set-up order as RefreshIdentifyList, for the cultivation list.
            container.m_advancedOrAddAttrList.itemRenderer = AdvancedAndAddArrItem;
            container.m_advancedOrAddAttrList.SetVirtual();
            container.m_advancedOrAddAttrList.numItems = _equipIdentifyList.Count;
        }
        /// <summary>
        /// Renderer for the cultivation list; data holds the model that
        /// ShowEquipAdvancedOrBaptizeData reads, and selected marks currentSophistication.
        /// </summary>
        void AdvancedAndAddArrItem(int index, GObject item)
        {
            var equipModel = _equipIdentifyList[index];
            var itemBtn = FairyILRObject.Cast<UI_EquipSelectBtn>(item);
            itemBtn.selected = equipModel == currentSophistication;
            itemBtn.data = equipModel;
            itemBtn.m_item.m_type.selectedIndex = 2;
            itemBtn.m_equipName.text = ColorQualityUtils.GetStrByQuality(equipModel.severData.quality, equipModel.itemConfig.name);
            UICommonUtils.SetEquipItemBtn(itemBtn.m_item.m_equipBtn, equipModel);
            itemBtn.onClick.Add(ShowEquipAdvancedOrBaptizeData);
        }
        /// <summary>
        /// Opens the wash panel for the clicked item and makes it currentSophistication. Right rows
        /// show addList stats with lock buttons, left rows show any pending washList stats, and
        /// rows past addList are hidden and unlocked. Locks on the shown stats are then cleared, so
        /// a new selection starts with no locks and with the cost for zero locks.
        /// </summary>
        void ShowEquipAdvancedOrBaptizeData(EventContext context)
        {
            var equipModel = ((GObject)context.sender).data as EquipModel;
            container.m_upBg.visible = true;
            container.m_tipsGroup.visible = false;
            PlayerPrefs.SetString(equipModel.severData.id, "1");
            DB.BagDB.InitBagPointData(2);//刷新红点信息
            Mvc.Send(NC.WorldBag_RedPoint);
            //主页面
            container.m_baptize.visible = true;
            UICommonUtils.SetEquipItemBtn(container.m_baptizeItem, equipModel);
            currentSophistication = equipModel;
            GameLog.WenDebug("当前洗练装备：" + currentSophistication.itemConfig.name);
            container.m_equipName.text = ColorQualityUtils.GetStrByQuality(currentSophistication.severData.quality, currentSophistication.itemConfig.name);
            container.m_showAllAddAttrBtn.data = equipModel;
            OnClick(container.m_showAllAddAttrBtn.onClick, ShowAllAddAttr);
            //额外属性
            for (int i = 0; i < equipModel.severData.addList.Count; i++)
            {
                var add = equipModel.severData.addList[i];
                container.GetChild("attribute_right" + i).visible = true;
                container.GetChild("lockBtn_right" + i).visible = true;
                var str = ColorQualityUtils.GetStrByAddAttr(equipModel.equipConfig.id, add.attributeId, add.attributeValue);
                container.GetChild("attribute_right" + i).asTextField.text = ColorQualityUtils.GetStrByColor(str, ColorQualityUtils.GetStrByAttr(add.attributeId, add.attributeValue));
            }
            // Washed stats left from an earlier roll are shown on the left, each left marker
            // copying its right lock before the locks are cleared below.
            for (int i = 0; i < equipModel.severData.washList.Count; i++)
            {
                var wash = equipModel.severData.washList[i];
                var leftAttr = container.GetChild("attribute_left" + i).asTextField;
                var leftButton = container.GetChild("lockBtn_left" + i).asButton;
                var rightButton = container.GetChild("lockBtn_right" + i).asButton;
                leftAttr.visible = true;//洗练属性展示
                leftButton.selected = rightButton.selected;
                leftButton.visible = leftButton.asButton.selected;
                var str = ColorQualityUtils.GetStrByAddAttr(equipModel.equipConfig.id, wash.attributeId, wash.attributeValue);
                container.GetChild("attribute_left" + i).asTextField.text = ColorQualityUtils.GetStrByColor(str, ColorQualityUtils.GetStrByAttr(wash.attributeId, wash.attributeValue));
            }
            //关掉空属性
            for (int i = equipModel.severData.addList.Count; i < 6; i++)
            {
                // Deselecting the hidden rows keeps GetLockAttrCount and BaptizeEquip from
                // counting them.
                container.GetChild("attribute_right" + i).visible = false;
                container.GetChild("lockBtn_right" + i).visible = false;
                container.GetChild("lockBtn_right" + i).asButton.selected = false;
                container.GetChild("attribute_left" + i).visible = false;
            }
            // m_replaceBtn gets null data; ReplaceAddArr reads currentSophistication instead.
            container.m_baptizeBtn.data = equipModel;
            container.m_baptizeBtn.onClick.Add(BaptizeEquip);
            container.m_replaceBtn.data = null;
            container.m_replaceBtn.onClick.Add(ReplaceAddArr);
            // The cost for zero locks matches the lock reset that follows.
            SetWashBtnColor(0);
            // Locks are cleared for the stats the item has (the hidden rows were cleared above).
            // The left markers are display-only, so they are made non-touchable.
            for (int i = 0; i < equipModel.severData.addList.Count; i++)
            {
                container.GetChild("lockBtn_right" + i).asButton.selected = false;
                container.GetChild("lockBtn_left" + i).asButton.selected = false;
                container.GetChild("lockBtn_left" + i).asButton.touchable=false;
                container.GetChild("lockBtn_right" + i).onClick.Add(LockAddAtt);
            }
            //添加空属性
            for (int i = equipModel.severData.washList.Count; i < 6; i++)
            {
                // Left rows past washList are blanked.
                container.GetChild("lockBtn_left" + i).asButton.visible = false;
                container.GetChild("attribute_left" + i).asTextField.text = "";
            }
            // The left fight number stays blank until a wash response arrives.
            container.m_rightFightNumText.text = equipModel.fightPower1.ToString();
            container.m_leftFightNumText.text = "";
        }
        void ShowAllAddAttr(EventContext context)
        {
            // Opens EquipShowAddAttrView with the equip config id taken from the button's data.
            var config = (EquipModel)((GObject)context.sender).data;
            Mvc.Open(EquipShowAddAttrView.Name, config.equipConfig.id);
        }
        /// <summary>
        /// Both the identify list rows and the detail panel's item button are drawn through this
        /// wrapper.
        /// </summary>
        public void RefreshIndetifyItem(GButton item, EquipModel equipModel)
        {
            UICommonUtils.SetEquipItemBtn(item, equipModel);
        }
        #endregion
    }
}
