/*
 * Lets the player feed up to 12 materials (stackable items and spare equipment of the same part)
 * into one piece of equipment, previewing the experience gained, the levels gained and the gold
 * cost before sending an intensify request. OnOpen stores the equipment and snapshots its
 * assistant attribute values, then RefreshEquip clears the 12 slots, rebuilds the candidate list
 * and sets both progress bars. Clicking a candidate moves one unit into the first empty slot and
 * recomputes the total; clicking a slot returns it and subtracts its experience. The filter view
 * answers through Equip_Szier, and the intensify reply arrives through Equip_Intensify, which
 * refreshes everything and plays an effect. Long presses open detail popups on a timer, and
 * isOnTouch makes the click raised by the same release be ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using FairyGUI;
using Game.Script.gameplay.Guide;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.EquipIntensify;
using Script.core.u3d.tick;
using UnityEngine;

namespace game
{
    public class EquipIntensifyView : FairyBaseView<UI_EquipIntensifyView, object, object>
    {
        public static readonly string Name = typeof(EquipIntensifyView).FullName;

        /// <summary>
        /// The equipment being intensified, set in OnOpen; nearly every handler reads it, so OnOpen
        /// must run before any of them.
        /// </summary>
        private NewEquipModel      equip;
        /// <summary>
        /// Levels the selected materials would add, as returned by GetEquipCanLvUpNum; RefreshEquip
        /// resets it to 0 and OnClickItem refuses more materials once intensifyLevel + addLv
        /// reaches 15.
        /// </summary>
        private int                addLv;
        /// <summary>
        /// Table row whose level is intensifyLevel + 1 and whose quality matches the equipment; its
        /// exp is the bar maximum and costItem[0] gives the cost icon and multiplier. RefreshEquip
        /// does not clear it, so at level 15 it keeps the last row found.
        /// </summary>
        private XqEquipIntensifyBean       expCfg;
        /// <summary>
        /// Assistant attribute tid mapped to its value before intensifying; AttrRender compares
        /// current values against it to show gains.
        /// </summary>
        private Dictionary<int, double>    oldAddAttrDic;
        /// <summary>
        /// Always 12 entries after RefreshEquip, one per material slot, where null marks an empty
        /// slot.
        /// </summary>
        private List<NewItemModel> expendItemList;
        private List<NewItemModel> itemList;
        private List<XqEquipIntensifyBean> expTab;
        private bool             isShowDetails;
        /// <summary>
        /// Gold per point of added experience, from expCfg.costItem[0].itemnum; with 2 and 150
        /// added experience the button shows 300.
        /// </summary>
        private int              expendItemNum;
        private int              lastLv;
        /// <summary>
        /// Filter criteria kept across openings of the filter view so earlier choices are shown
        /// again.
        /// </summary>
        private EquipSizerData   _sizerData;
        private UnityEffect      _effect;
        /// <summary>
        /// Becomes true once a long press has opened a popup and returns to false 200 ms after the
        /// touch ends.
        /// </summary>
        private bool             isOnTouch = false; //按下状态
        /// <summary>
        /// Id of the pending long-press timer, passed to ClearTimer when the touch ends or the
        /// equipment popup opens.
        /// </summary>
        private int              tick      = -11;

        /// <summary>
        /// Collections are created once per instance and reused across openings; resPath, lv and
        /// layer set where the view loads and stacks.
        /// </summary>
        public EquipIntensifyView()
        {
            oldAddAttrDic = new Dictionary<int, double>();
            expendItemList = new List<NewItemModel>();
            itemList = new List<NewItemModel>();
            expTab = new List<XqEquipIntensifyBean>();
            resPath = "ui/EquipIntensify";
            lv = MvcConst.View_Lv_3;
            layer = MvcConst.Main_Top_Layer;
         
        }

        /// <summary>
        /// Wires list renderers, buttons and the two Mvc notifications, registers a guide lookup
        /// and attaches the effect holder to the equipment icon.
        /// </summary>
        public override void Init()
        {
            
            EquipIntensifyBinder.BindAll();
            InitContainer(UI_EquipIntensifyView.CreateInstance());
            container.m_attrList.itemRenderer     = AttrRender;
            container.m_expendList.itemRenderer   = ExpendRender;
            container.m_itemList.itemRenderer     = ItemRender;
            container.m_intensifyBtn.onClick.Add(OnClickIntensifyBtn);
            container.m_closeBtn.onClick.Add(Close);
            container.m_filtrateBtn.onClick.Add(OnClickFiltrateBtn);
            OnMvc(NC.Equip_Intensify, Equip_Intensify);
            OnMvc(NC.Equip_Szier, Equip_Szier);
            container.m_mask.onClick.Add(OnClickMask);
            // Named lookup through which the guide system fetches an entry of the candidate list;
            // OnClose removes it.
            MessageManager.AddListenFunc("EquipIntensifyViewListItem",EquipIntensifyViewListItem);
           
             _effect  = new UnityEffect(true);
            container.m_equip.AddChild(_effect);
            // Touch end is listened for on the whole container, so releasing anywhere ends a long
            // press started on an item.
            container.onTouchEnd.Add(onTouchEndView);
        }

        //全局touch结束
        private void onTouchEndView(EventContext context)
        {
            // Drops the pending long-press timer so a short tap never opens a popup.
            UnityTick.timer.ClearTimer(tick);
            // The reset is delayed 200 ms so the click raised by the same release still sees
            // isOnTouch true and OnClickItem ignores it.
            UnityTick.timer.DoOnce(200,()=>
            {
                isOnTouch = false; //松开状态
            },0);
            
        }        
        private object EquipIntensifyViewListItem(object arg)
        {
            // Hands the guide argument to GuiderHelper to locate an entry in the candidate list.
            return GuiderHelper.GetListItem(container.m_itemList,arg);
        }
        /// <summary>
        /// Applies the filter view's result. Replies meant for the bag (isBagOpen) are ignored.
        /// Every equipment of this part is removed from itemList while stackable items stay; the
        /// filtered, sorted equipment is then appended.
        /// </summary>
        private void Equip_Szier(object data)
        {
            if (data != null)
            {
                EquipSizerData sizerData = (EquipSizerData) data;
                if (sizerData.isBagOpen)
                {
                    return;
                }
                _sizerData = sizerData;
                List<NewEquipModel> tempEquipList = DB.NewEquipDB.GetEquipByPos(equip.partTid, equip.uid);
                for (int i = 0; i < tempEquipList.Count; i++)
                {
                    if (itemList.Contains(tempEquipList[i]))
                    {
                        itemList.Remove(tempEquipList[i]);
                    }
                }

                tempEquipList = DB.NewEquipDB.EquipScreen(tempEquipList, _sizerData.suitId,
                    _sizerData.mainAttrId, _sizerData.addAttrId1, _sizerData.addAttrId2);//=>改变整体的列表
                tempEquipList = UICommonUtils.EquipSort(tempEquipList, false);
                // Equipment already sitting in a slot is matched by uid and left out, so it is not
                // shown both as candidate and as selected.
                tempEquipList.RemoveAll(e => expendItemList.Exists(x => x != null && x.uid == e.uid));
                itemList.AddRange(tempEquipList);
                container.m_itemList.numItems = itemList.Count;
                // Any nonzero criterion marks the filter as active through the btn02 icon; all
                // zero restores btn01.
                if (_sizerData.mainAttrId != 0 || _sizerData.addAttrId1 != 0 || _sizerData.addAttrId2 != 0 ||
                    _sizerData.suitId != 0)
                {
                    container.m_filtrateBtn.icon = UICommonUtils.GetCommon2Url("btn02");
                }
                else
                {
                    container.m_filtrateBtn.icon = UICommonUtils.GetCommon2Url("btn01");
                }
            }
        }

        private void OnClickFiltrateBtn(EventContext context)
        {
            // The equipment list is reloaded on each click, so the filter view works on current
            // data.
            List<NewEquipModel> tempEquipList = DB.NewEquipDB.GetEquipByPos(equip.partTid, equip.uid);


            if (_sizerData == null)
            {
                _sizerData = new EquipSizerData(tempEquipList,false);
            }
            else
            {
                _sizerData.equipList = tempEquipList;
                // isBagOpen is cleared so the reply from the filter view is accepted by
                // Equip_Szier.
                _sizerData.isBagOpen = false;
            }
            
            Mvc.Open(EquipSizerView.Name,_sizerData);
            // The active icon is shown at once; Equip_Szier switches it back to btn01 if the
            // chosen criteria are all zero.
            container.m_filtrateBtn.icon = UICommonUtils.GetCommon2Url("btn02");
        }

        private void OnClickMask(EventContext context)
        {
            // Tapping the mask sets the tips controller back to index 0.
            container.m_isShowTips.selectedIndex = 0;
        }

        /// <summary>
        /// Reply after an intensify. A dictionary argument replaces the snapshot AttrRender
        /// compares against; the view is then rebuilt and the effect is loaded and placed on the
        /// equipment icon.
        /// </summary>
        private void Equip_Intensify(object data)
        {
            if (data != null)
            {
                oldAddAttrDic = (Dictionary<int, double>) data;
            }
            RefreshEquip();
            _effect.Load("effect/jinghua.prefab");
            _effect.SetXY(30,0);
        }

        /// <summary>
        /// Splits the filled slots into equipment, sent by uid, and items, sent by tid; an item
        /// placed in two slots is sent as two tid entries.
        /// </summary>
        private void OnClickIntensifyBtn(EventContext context)
        {
            List<int>    partIndex = new List<int>();
            List<string> itemUids  = new List<string>();
            int          count     = 0;
            for (int i = 0; i < expendItemList.Count; i++)
            {
                if (expendItemList[i] != null)
                {
                    count++;
                    if (expendItemList[i].type == 3)
                    {
                        itemUids.Add(expendItemList[i].uid);
                        continue;
                    }

                    partIndex.Add(expendItemList[i].tid);
                }
            }

            // Nothing is sent when all slots are empty; a message popup is shown instead.
            if (count == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请先选择消耗的材料");
                return;
            }

            // Gold cost is the gap between the bars times expendItemNum: lower bar 190, upper bar
            // 40 and itemnum 2 give 300. When gold is short, the get-way view opens with 3 and
            // this view's name.
            double needResource = (container.m_progressBarDown.value - container.m_progressBarUp.value) * expendItemNum;
            if (DB.goldCurrency < needResource)
            {

                Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(3, Name));
                return;
            }
            SocketRequests.NewIntensifyEquip(equip.uid, partIndex.ToArray(), itemUids.ToArray());
            // lastLv holds the level as it was when the request was sent.
            lastLv = equip.intensifyLevel;

        }

        /// <summary>
        /// Fills one candidate cell. Equipment (type 3) shows its grade, main attribute and
        /// assistant attributes, with percent values multiplied by 100 and rounded; other items
        /// show name and the experience they grant.
        /// </summary>
        private void ItemRender(int index, GObject item)
        {
            NewItemModel data   = itemList[index];
            var          temp   = FairyILRObject.Cast<UI_IntensifyItem>(item);
            UICommonUtils.SetRewardItem(temp.m_item,data ,true);
            if (data.type == 3)
            {
                //装备部分
                NewEquipModel equip = DB.NewEquipDB.GetEquip(data.uid);
                temp.m_gradeText.text = "评分：" + equip.fightPower;
                // For unit "%" a value of 0.153 becomes 15.3, rounded to "15%"; other units show
                // the raw value.
                temp.m_mainAttrNum.text = equip.currentMainAttr.unit == "%" ? string.Format("{0}%", Math.Round(equip.currentMainAttr.value * 100)) : string.Format("{0}", equip.currentMainAttr.value );
                temp.m_mainAttrIcon.url = UICommonUtils.GetNewAttrIconUrl(equip.mainAttr.icon);
                temp.m_attrList.numItems     = equip.assistantAttrList.Count;
                // numItems is set just above to the attribute count, so child i lines up with
                // assistantAttrList[i].
                for (int i = 0; i < temp.m_attrList.numChildren; i++)
                {
                    var titem = FairyILRObject.Cast<UI_AttrItem2>(temp.m_attrList.GetChildAt(i));
                    titem.m_attrIcon.url = UICommonUtils.GetNewAttrIconUrl(equip.assistantAttrList[i].icon);
                    titem.m_attrNum.text = equip.assistantAttrList[i].unit == "%" ? string.Format("{0}%", Math.Round(equip.assistantAttrList[i].value  * 100)) : string.Format("{0}", equip.assistantAttrList[i].value );
                }
                

                temp.m_type.selectedIndex = 3;
                temp.SetSize(233, 127);
            }
            else
            {
                temp.m_itemName.text         = data.name;
                XQItemBean xqItemBean = TableManager.GetXQItemData(data.tid);
                if (xqItemBean != null)
                {
                    temp.m_expNum.text = string.Format("+{0}", xqItemBean.effect_param1);
                }

                temp.m_type.selectedIndex = 2;
                temp.SetSize(233,127);
            }

            // The model is stored on both the cell and its inner item, because OnClickItem reads
            // the cell and OnTouchBeginItem reads the inner item.
            temp.data = data;
            temp.onClick.Add(OnClickItem);
            temp.m_item.data = data;
            temp.m_item.onTouchBegin.Add(OnTouchBeginItem);
        }

        /// <summary>
        /// Starts a 500 ms long-press timer for a candidate. Equipment opens the fitter popup with
        /// its DB record and clears the timer after firing; other items open the item info popup,
        /// and their timer is only cleared by the touch-end handler.
        /// </summary>
        private void OnTouchBeginItem(EventContext context)
        {
            var data  = (GObject)context.sender;
            var _data = (NewItemModel)data.data;

            // The item's world position is converted to root-local coordinates so the popup can be
            // placed next to the touched cell.
            Vector2 pos = UIManager.instance.Root.WorldToLocal(data.displayObject.gameObject.transform.position);
            if (_data.type == 3)
            {
                tick = UnityTick.timer.DoLoop(500, () =>
                  {
                      isOnTouch = true;
                      Mvc.Open(game.module.EquipFitter.EquipFitterPopupView.Name,
                          new module.EquipFitter.EquipFitterPopupView.Arg()
                               {
                                data = DB.NewEquipDB.GetEquip(_data.uid),
                                pos  = pos
                               }
                      );
                      UnityTick.timer.ClearTimer(tick);
                  },
                  tick);
                return;

            }
            tick = UnityTick.timer.DoLoop(500, () =>
            {
                isOnTouch = true;
                ItemInfoArg _arg = new ItemInfoArg(_data, pos);
                Mvc.Open(ItemInfoPopupView.Name, _arg);
            },
            tick);
        }

        private void OnClickItem(EventContext context)
        {
            // A click that ends a long press is swallowed here so it does not also select the
            // material.
            if (isOnTouch)
            {
                return;
            }
            NewItemModel data = (NewItemModel)((GObject)context.sender).data;
            // A fresh model with count 1 goes into the slot, so the slot never shares the
            // candidate's count; only equipment keeps its uid.
            NewItemModel itemModel = new NewItemModel();
            itemModel.SetItemLocalData(data.tid, 1, "");
            if (data.type == 3)
            {
                itemModel.uid = data.uid;
            }
            int selectNum = 0;
            for (int i = 0; i < expendItemList.Count; i++)
            {
                if (expendItemList[i] != null)
                {
                    selectNum++;
                }
            }
            // All 12 slots filled means no more materials can be added.
            if (selectNum == 12)
            {
                Mvc.Open(MessagePopupView.Name, "无法继续增加强化材料");
                return;
            }
            // Level 15 acts as the cap, so materials are refused once current level plus addLv
            // reaches it.
            if (equip.intensifyLevel + addLv >= 15)
            {
                Mvc.Open(MessagePopupView.Name, "无法继续强化。");
                return;
            }
            // The first null slot is filled, so slots emptied by OnClickExpendItem are reused
            // before later ones.
            for (int i = 0; i < expendItemList.Count; i++)
            {
                if (expendItemList[i] == null)
                {
                    expendItemList[i] = itemModel;
                    break;
                }
            }
            // The selected candidate is taken from the list by matching uid; equipment loses one
            // from its count, or is removed at count 1, while other entries must also match tid.
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].uid == itemModel.uid)
                {
                    if (itemList[i].type == 3)
                    {
                        if (itemList[i].type == 3)
                        {
                            if (itemList[i].count - 1 == 0)
                            {
                                itemList.RemoveAt(i);
                                break;
                            }
                            else
                            {
                                itemList[i].count--;
                                break;
                            }
                        }
                    }
                    else if (itemList[i].tid == itemModel.tid)
                    {
                        if (itemList[i].count - 1 == 0)
                        {
                            itemList.RemoveAt(i);
                        }
                        else
                        {
                            itemList[i].count--;
                        }
                    }
                }
            }

            // Both lists are redrawn; candidates are re-sorted after the removal.
            container.m_expendList.numItems = expendItemList.Count;
            itemList                        = UICommonUtils.EquipSort(itemList);
            container.m_itemList.numItems   = itemList.Count;
            // Total experience is rebuilt from every filled slot. Equipment at intensify level L
            // gives (exp + exp·L)·0.8 truncated: exp 100 at level 3 gives 320. At level 0 the full
            // exp 100 counts. Items add effect_param1.
            int allExp = 0;
            for (int i = 0; i < expendItemList.Count; i++)
            {
                if (expendItemList[i] != null)
                {
                    if (expendItemList[i].type == 3)
                    {
                        NewEquipModel _newEquipModel = DB.NewEquipDB.GetEquip(expendItemList[i].uid);
                        XQEquipBean   xqEquipBean    = TableManager.GetXQEquipData(_newEquipModel.tid);
                        if (_newEquipModel.intensifyLevel > 0)
                        {
                            allExp += (int) ((xqEquipBean.exp + xqEquipBean.exp * _newEquipModel.intensifyLevel) * 0.8);
                        }
                        else
                        {
                            allExp += xqEquipBean.exp;
                        }
                    }
                    else
                    {
                        XQItemBean xqItemBean = TableManager.GetXQItemData(expendItemList[i].tid);
                        if (xqItemBean != null)
                        {
                            allExp += xqItemBean.effect_param1;
                        }
                    }
                }
            }
            container.m_intensifyBtn.title = $"{allExp * expendItemNum}";
            container.m_expText.text       = $"强化经验：{equip.intensifyExp + allExp}/{expCfg.exp}";
            // Only the lower bar moves; the upper bar stays at the current experience, so their
            // gap is the added experience used for cost and removal.
            container.m_progressBarDown.value = equip.intensifyExp + allExp;
            // The projected level gain is recomputed from quality, level, current and added
            // experience, then the preview follows.
            addLv = DB.NewEquipDB.GetEquipCanLvUpNum(equip.quality, equip.intensifyLevel, equip.intensifyExp, allExp,equip.pos);
            NextLvPreView();
        }

        /// <summary>
        /// Controller index 0 draws an empty slot and 1 draws a filled one with its item icon.
        /// </summary>
        private void ExpendRender(int index, GObject item)
        {
            NewItemModel data = expendItemList[index];
            var        temp   = FairyILRObject.Cast<UI_IntensifyExpendItem>(item);
            if (data == null)
            {
                temp.m_type.selectedIndex = 0;
            }
            else
            {
                temp.m_type.selectedIndex = 1;
                UICommonUtils.SetRewardItem(temp.m_item,data ,true);
            }

            temp.data = data;
            temp.onClick.Add(OnClickExpendItem);
        }

        /// <summary>
        /// Returns a slot's material to the candidates. Equipment is re-added as a new count-1
        /// model keeping its uid. An item increments the existing entry with the same tid or is
        /// appended. The material's experience is then subtracted from the lower bar, and addLv,
        /// cost and preview are recomputed.
        /// </summary>
        private void OnClickExpendItem(EventContext context)
        {
            NewItemModel data = (NewItemModel)((GObject)context.sender).data;
            if (data != null)
            {
                int exp = 0;

                if (data.type == 3)
                {
                    //是装备
                    NewEquipModel _newEquipModel = DB.NewEquipDB.GetEquip(data.uid);
                    NewItemModel itemMode1 =
                        new NewItemModel().SetItemLocalData(_newEquipModel.tid, 1, _newEquipModel.uid);
                    itemList.Add(itemMode1);
                    XQEquipBean cfg = TableManager.GetXQEquipData(_newEquipModel.tid);
                    if (_newEquipModel.intensifyLevel > 0)
                    {
                        exp += (int) ((cfg.exp + cfg.exp * _newEquipModel.intensifyLevel) * 0.8);
                    }
                    else
                    {
                        exp += cfg.exp;
                    }
                }
                else
                {
                    //是道具
                    int tempIndex = -1;
                    // The loop keeps the last entry whose tid matches.
                    for (int i = 0; i < itemList.Count; i++)
                    {
                        if (itemList[i].tid == data.tid)
                        {
                            tempIndex = i;
                        }
                    }

                    if (tempIndex != -1)
                    {
                        itemList[tempIndex].count += 1;
                    }
                    else
                    {
                        itemList.Add(data);
                    }

                    // When the item was appended, the index points at the new last entry so its
                    // experience can be looked up.
                    if (tempIndex == -1)
                    {
                        tempIndex = itemList.Count - 1;
                    }

                    XQItemBean xqItemBean = TableManager.GetXQItemData(itemList[tempIndex].tid);
                    if (xqItemBean != null)
                    {
                        exp += xqItemBean.effect_param1;
                    }
                }

                container.m_progressBarDown.value -= exp;
                container.m_expText.text = $"强化经验：{container.m_progressBarDown.value}/{expCfg.exp}";
                // Added experience is taken as lower bar minus upper bar, which now excludes the
                // removed material.
                addLv                    = DB.NewEquipDB.GetEquipCanLvUpNum(equip.quality, equip.intensifyLevel,equip.intensifyExp,(int)(container.m_progressBarDown.value - container.m_progressBarUp.value),equip.pos);
                int index = expendItemList.IndexOf(data);
                // The slot is set to null rather than removed, keeping the list at 12 entries.
                expendItemList[index] = null;
                itemList = UICommonUtils.EquipSort(itemList);
                container.m_expendList.numItems = expendItemList.Count;
                container.m_itemList.numItems   = itemList.Count;
                container.m_intensifyBtn.title = $"{(container.m_progressBarDown.value - container.m_progressBarUp.value) * expendItemNum}";
                NextLvPreView();
            }
        }

        /// <summary>
        /// Grays the button when no slot is filled. With a positive addLv it shows the level gain
        /// and the main attribute gain. The target is base · (1 + coe[level + addLv − 1]), using
        /// the last coefficient when that index is past the list, minus the current value: base
        /// 100, level 1, addLv 2 and coe[2] = 0.3 give 130; with current 110 the gain shows 20.
        /// </summary>
        private void NextLvPreView()
        {
            int num = 0;
            for (int i = 0; i < expendItemList.Count; i++)
            {
                if (expendItemList[i] != null)
                {
                    num++;
                }
            }
            container.m_intensifyBtn.grayed = num == 0;
            if (addLv > 0)
            {
                container.m_addLv.text = string.Format("+{0}", addLv);
                container.m_addAttrG.visible = true;
                container.m_addLvG.visible = true;
                //下一级主属性变化

                XQEquipBean temp = TableManager.GetXQEquipData(equip.tid);
                if (temp != null)
                {
                    double mainAttrValue = 0;
                    if (equip.intensifyLevel + addLv > temp.IntensifyUp_coe.Count)
                    {
                        mainAttrValue = equip.mainAttr.value + equip.mainAttr.value *
                                        temp.IntensifyUp_coe[temp.IntensifyUp_coe.Count - 1];
                    }
                    else
                    {
                        mainAttrValue = equip.mainAttr.value + equip.mainAttr.value *
                                        temp.IntensifyUp_coe[
                                            equip.intensifyLevel + addLv -
                                            1];
                    }

                    mainAttrValue                     -= equip.currentMainAttr.value;
                    container.m_addMainAttrValue.text = equip.mainAttr.unit == "%" ? string.Format("{0}%", Math.Round(mainAttrValue * 100)) : string.Format("{0}", Math.Round(mainAttrValue));
                }
            }
            else
            {
                container.m_addLvG.visible       = false;
                container.m_addAttrG.visible     = false;
                container.m_addLv.text           = "";
                container.m_addMainAttrValue.text = "";

            }
        }

        /// <summary>
        /// Draws one assistant attribute with a bar; percent values are scaled by 100 for both bar
        /// max and value. When the value exceeds the snapshot in oldAddAttrDic, the difference is
        /// appended in colour and the movie plays once.
        /// </summary>
        private void AttrRender(int index, GObject item)
        {
            AttrModel attr = equip.assistantAttrList[index];
            var       temp = FairyILRObject.Cast<UI_AttrItem>(item);
            temp.m_attrName.text = attr.name;
            temp.m_upBar.max = attr.unit == "%" ? Math.Round(attr.maxValue * 100) : attr.maxValue;
            temp.m_upBar.value = attr.unit == "%" ? Math.Round(attr.value * 100) : attr.value;
            temp.m_currentValue.text = attr.unit == "%" ?  string.Format("{0}%", Math.Round(attr.value * 100)) :  string.Format("{0}", attr.value);
            if (oldAddAttrDic.ContainsKey(attr.tid))
            {
                double oldAttrValue =  this.oldAddAttrDic[attr.tid];
                if (attr.value > oldAttrValue)
                {
                    string value = attr.unit == "%" ? string.Format("{0}%", Math.Round((attr.value - oldAttrValue) * 100)) : string.Format("{0}", (attr.value - oldAttrValue));
                    temp.m_currentValue.text += "[color=#791C19]（+" + value + "）[/color]";
                    UICommonUtils.PlayOnceClip(temp.m_movie, null);
                }
            }
        }

        /// <summary>
        /// param must be a NewEquipModel. The whole intensify table is loaded into expTab. Current
        /// assistant values are recorded as the snapshot, so nothing shows as a gain until an
        /// intensify reply arrives.
        /// </summary>
        public override void OnOpen(object param)
        {
            equip       = (NewEquipModel) param;
            expTab      = TableManager.GetTable<XqEquipIntensifyBean>("XqEquipIntensify").Values.ToList();
            for (int i = 0; i < equip.assistantAttrList.Count; i++)
            {
                oldAddAttrDic.Add(equip.assistantAttrList[i].tid, equip.assistantAttrList[i].value);
            }

            InitEquipUI();
            this.RefreshEquip();
        }

        /// <summary>
        /// Rebuilds the whole view from equip: 12 empty slots, addLv 0, the equipment icon,
        /// attributes, bars and the candidate list.
        /// </summary>
        private void RefreshEquip()
        {
            this.expendItemList.Clear();
            for (int i = 0; i < 12; i++)
            {
                expendItemList.Add(null);
            }

            container.m_expendList.numItems = this.expendItemList.Count;

            //刷新装备数据
            addLv = 0;
            UICommonUtils.SetNewEquipIcon(container.m_equip, equip, true, true);
            container.m_attrList.numItems     = equip.assistantAttrList.Count;
            container.m_gradeText.text        = $"评分：{equip.fightPower}";
            // Here the percent main attribute is multiplied by 100 without rounding, unlike the
            // candidate cells.
            container.m_mainAttrnum.text = equip.currentMainAttr.unit == "%" ? string.Format("{0}%", equip.currentMainAttr.value * 100) :  string.Format("{0}", equip.currentMainAttr.value);
            // At level 15 or above, both bars get their value and max set to the current
            // experience, so they read as full.
            if (equip.intensifyLevel >= 15)
            {
                container.m_expText.text                = "已满级";
                container.m_progressBarDown.value       = container.m_progressBarUp.value = equip.intensifyExp;
                container.m_progressBarDown.max = container.m_progressBarUp.max = equip.intensifyExp;
            }
            else
            {
                // The row for the next level and the equipment's quality is searched linearly; the
                // first match wins.
                for (int i = 0; i < expTab.Count; i++)
                {
                    if (equip.intensifyLevel + 1 == expTab[i].level && equip.quality == expTab[i].quality)
                    {
                        this.expCfg = expTab[i];
                        break;
                    }
                }

                if (expCfg != null)
                {
                    expendItemNum = expCfg.costItem[0].itemnum;
                    container.m_expText.text          = $"强化经验：{equip.intensifyExp}/{expCfg.exp}";
                    container.m_intensifyBtn.icon     = UICommonUtils.GetItemIconUrl(expCfg.costItem[0].itemid);
                    container.m_intensifyBtn.title    = "0";
                    // Both bars start at current experience, so the gap, and with it cost and
                    // added experience, begins at zero.
                    container.m_progressBarDown.value = container.m_progressBarUp.value = equip.intensifyExp;
                    container.m_progressBarDown.max = container.m_progressBarUp.max = expCfg.exp;
                }
            if (equip.intensifyLevel == 15)
                container.m_intensifyBtn.title = "0";
            }


            List<NewEquipModel> equipList = DB.NewEquipDB.GetEquipByPos(equip.partTid, equip.uid);
            int type;
            // Part tids 4 and 5 request intensify items of type 1; every other part requests type
            // 0.
            if (equip.partTid == 4 || equip.partTid == 5)
            {
                type = 1;
            }
            else
            {
                type = 0;
            }
            List<NewItemModel> tempItemList = DB.ItemDB.GetCanIntensifyEquipItem(type); //获取可以消耗的强化道具
            // Equipment of the same part is appended after the stackable items, and the combined
            // list is sorted.
            for (int i = 0; i < equipList.Count; i++)
            {
                tempItemList.Add(equipList[i]);
            }
            itemList = UICommonUtils.EquipSort(tempItemList);
            container.m_itemList.numItems = itemList.Count;
            NextLvPreView();
        }

        /// <summary>
        /// 加载装备基础信息
        /// </summary>
        private void InitEquipUI()
        {
            XQEquipSuitBean suitBean = TableManager.GetXQEquipSuitData(equip.suitTid);
            if (suitBean != null)
            {
                container.m_suitDescribe.text = suitBean.describe;
                container.m_suitName.text     = $"{equip.suitName}  {DB.NewEquipDB.GetThisEquipActivateSuitNum(suitBean, equip)}/{suitBean.piece_num}";
            }

            container.m_equipName.text = equip.name;
            container.m_qualityName.text = UICommonUtils.GetQualityText(equip.quality);
            container.m_mainAttrIcon.url = UICommonUtils.GetNewAttrIconUrl(equip.mainAttr.tid);
            container.m_mainAttrName.text = equip.mainAttr.name;
            container.m_wearImg.visible  = equip.haveWear == 1;
        }

        public override void OnClose()
        {
            // Removes the guide lookup registered in Init.
            MessageManager.RemoveListenFunc("EquipIntensifyViewListItem");
        }
    }
}
