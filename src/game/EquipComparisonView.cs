/*
 * Shows one equipment piece in detail beside a scrolling list of other identified pieces that
 * could replace it, and lets the player swap one into a hero. OnOpen takes the piece from the Arg,
 * fills the detail panel through RefreshDetail, then builds the candidate list with
 * OnEquipFilterChanged. That method sets numItems, which drives EquipItemRender once per candidate
 * row. Each row's button carries its candidate in data, and OnClickItem checks the swap before
 * sending ReplaceHeroEquip. The view closes itself when the S_ReplaceHeroEquip command arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using com.fentavan.mvc;
using game.fairy;
using game.model;
using game.proto;
using game.protocol;
using game.tab;

namespace game
{
    /// <summary>
    /// 装备对比界面
    /// </summary>
    public class EquipComparisonView : FairyBaseView<ui.EquipComparison.UI_EquipComparisonView, EquipDB, EquipModule>
    {
        /// <summary>
        /// Key built from the full type name, the same form this code passes to Mvc.Open for other
        /// views.
        /// </summary>
        public static readonly string Name = typeof(EquipComparisonView).FullName;

        /// <summary>
        /// Open argument; OnOpen casts param straight to this type, so any other param type throws
        /// InvalidCastException.
        /// </summary>
        public class Arg
        {
            public EquipModel equipModel;
        }
        /// <summary>
        /// The piece being compared against: candidates are filtered by its slot and damage type
        /// and ranked against its fightPower2.
        /// </summary>
        private EquipModel equipData;
        /// <summary>
        /// Row i of m_equipList shows equipList[i], so this list must be rebuilt before numItems is
        /// set.
        /// </summary>
        private List<EquipModel> equipList = new List<EquipModel>();
        /// <summary>
        /// Kept so EquipItemRender can read arg.equipModel when choosing the button label.
        /// </summary>
        private Arg arg;
        public EquipComparisonView() : base()
        {
            resPath = "ui/EquipComparison";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            // Binding runs before CreateInstance so the created component exposes its typed
            // children.
            ui.EquipComparison.EquipComparisonBinder.BindAll();
            InitContainer(ui.EquipComparison.UI_EquipComparisonView.CreateInstance());

            showBgMask(0.8f);
            container.m_equipFilter.onChanged.Add(OnEquipFilterChanged);
            // The list calls this renderer for each index whenever numItems is set.
            container.m_equipList.itemRenderer = EquipItemRender;
            container.m_closeBtn.onClick.Add(Close);

        }
        /// <summary>
        /// Keeps identified pieces in the same slot as equipData whose damage type is 0 or equals
        /// equipData's; for example, a viewed piece of damage type 2 admits candidates of type 0 or
        /// 2. The list is cleared first, so each call rebuilds it from scratch.
        /// </summary>
        private void OnEquipFilterChanged()
        {
            equipList.Clear();
            var tempList = DB.EquipDB.GetIsIdentifyList();
            for (int i = 0; i < tempList.Count; i++)
            {
                EquipModel tempEquipData = tempList[i];
                if (equipData.equipConfig.pos == tempEquipData.equipConfig.pos)
                {
                    if (tempEquipData.equipConfig.damageType == 0 || equipData.equipConfig.damageType == tempEquipData.equipConfig.damageType)
                    {
                        // Compared by reference, so only the very object being viewed is dropped.
                        if (tempEquipData != equipData)
                        {
                            equipList.Add(tempEquipData);
                        }
                    }
                }
            }

            // Triggers EquipItemRender for indices 0 to Count-1; a count of 0 leaves the list
            // empty.
            container.m_equipList.numItems = equipList.Count;
        }

        public override void OnOpen(object param)
        {
            // equipData must be set before OnEquipFilterChanged runs, since the filter
            // dereferences it.
            arg = (Arg)param;
            container.m_title.text = "装备对比";
            equipData = arg.equipModel;
            container.m_haveEquip.selectedIndex = 1;
            RefreshDetail(equipData);
            container.m_equipFilter.SetSelectedIndex(1);
            OnEquipFilterChanged();
            container.m_filter.visible = false;

            // Ties the view's lifetime to the server's replace reply, so the request sent by
            // OnClickItem ends with the view closing.
            onCmd(constant.CmdConst.S_ReplaceHeroEquip, CloseView);
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        private void CloseView(object data)
        {
            Close();
        }

        /// <summary>
        /// 刷新详细属性
        /// </summary>
        public void RefreshDetail(EquipModel data)
        {
            // Fills the main panel from one model; text fields are found by name with the
            // attribute index appended.
            container.m_equipName_main.text = ColorQualityUtils.GetStrByQuality(data.severData.quality, data.equipConfig.name);
            container.m_fightingNum_main.SetVar("value", data.fightPower2.ToString()).FlushVars();
            container.m_equipType_main.text = UICommonUtils.GetEquipType(data.equipConfig.pos) + "：";
            container.m_restrictLv_main.text = data.equipConfig.equip_level + "级";
            container.m_quality_main.text = ColorQualityUtils.GetEquipQualityNameByQuality(data.severData.quality);
            container.m_lock.visible = data.severData.haveLock == 1 ? true : false;
            int pos = data.equipConfig.pos;
            // Slot 7 labels its extra attributes differently from all other slots.
            container.m_attrTipsText.text = pos == 7 ? "天赋属性" : "附加属性";
            // Fixed attribute i goes to child "baseAttributeTxt" + i, so the layout must hold at
            // least as many of these as the longest fixedList.
            for (int i = 0; i < data.severData.fixedList.Count; i++)
            {
                EquipAttributeStruct tempData = data.severData.fixedList[i];
                UICommonUtils.SetEquipBaseAttr(container.GetChild("baseAttributeTxt" + i), data, tempData.attributeId, tempData.attributeValue, tempData.attributeType);

            }
            for (int i = 0; i < data.severData.addList.Count; i++)
            {
                // Name lookup in the "Attr" table by attribute id; the name and the value are both
                // coloured with the same string from GetStrByAddAttr.
                AttrBean attrMo = TableManager.getData<AttrBean>("Attr", data.severData.addList[i].attributeId);
                EquipAttributeStruct tmpStruct = data.severData.addList[i];
                string tmpStr = ColorQualityUtils.GetStrByAddAttr(data.itemConfig.id, tmpStruct.attributeId, tmpStruct.attributeValue);
                container.GetChild("additiveAttributeNum" + i).asTextField.text = ColorQualityUtils.GetStrByColor(
                    tmpStr, ColorQualityUtils.GetStrByAttrNum(tmpStruct.attributeId, tmpStruct.attributeValue));
                container.GetChild("additiveAttribute" + i).asTextField.text = ColorQualityUtils.GetStrByColor(tmpStr, attrMo.name + "：");
            }
            // Blanks every further additive pair until a child with index i is missing, so nothing
            // is left over from a piece with more attributes. For example, 2 attributes and 5
            // slots clear indices 2, 3 and 4.
            for (int i = data.severData.addList.Count; container.GetChild("additiveAttributeNum" + i) != null && container.GetChild("additiveAttribute" + i) != null; i++)
            {
                container.GetChild("additiveAttributeNum" + i).asTextField.text = "";
                container.GetChild("additiveAttribute" + i).asTextField.text = "";
            }
            UICommonUtils.SetEquipItemBtn(container.m_currentEquip, data);
        }
        /// <summary>
        /// 滚动框渲染
        /// </summary>
        private void EquipItemRender(int index, FairyGUI.GObject item)
        {
            // Every field in the row is written on each call, so nothing shown depends on what the
            // row held before.
            var ui = FairyILRObject.Cast<ui.EquipComparison.UI_EquipItem>(item);
            EquipModel tempEquipData = equipList[index];
            // The badge can appear only on row 0, and only when that candidate beats equipData in
            // fightPower2; row 0 is simply the first candidate in GetIsIdentifyList order.
            ui.m_recommended.visible = index == 0 && (equipData == null || tempEquipData.fightPower2 > equipData.fightPower2);
            UICommonUtils.SetEquipItemBtn(ui.m_equipItem, tempEquipData);
            // Page 0 of haveHero means no hero wears the candidate; page 1 shows the wearer's
            // avatar.
            HeroUpModel hero = DB.HeroDB.GetHeroByEquipUID(tempEquipData.severData.id);
            if (hero == null)
            {
                ui.m_haveHero.selectedIndex = 0;
            }
            else
            {
                ui.m_haveHero.selectedIndex = 1;
                UICommonUtils.SetHeroAvatar(ui.m_heroAvatar, hero);
            }
            int pos = tempEquipData.equipConfig.pos;
            ui.m_attrTipsText.text = pos == 7 ? "天赋属性" : "附加属性";
            ui.m_onLock.visible = tempEquipData.severData.haveLock == 1 ? true : false;
            ui.m_equipName.text = ColorQualityUtils.GetStrByQuality(tempEquipData.severData.quality, tempEquipData.equipConfig.name);
            ui.m_fightingNum.SetVar("value", tempEquipData.fightPower2.ToString()).FlushVars();
            ui.m_equipType.text = UICommonUtils.GetEquipType(tempEquipData.equipConfig.pos) + "：";
            ui.m_restrictLv.text = tempEquipData.equipConfig.equip_level + "级";
            ui.m_quality.text = ColorQualityUtils.GetEquipQualityNameByQuality(tempEquipData.severData.quality);
            // The model rides on the button so OnClickItem can recover the clicked candidate.
            ui.m_dressBtn.data = tempEquipData;
            // With no equipModel in the argument the button reads as wear, otherwise as replace.
            ui.m_dressBtn.text = arg.equipModel == null ? "穿戴" : "替换";
            ui.m_dressBtn.onClick.Add(OnClickItem);

            // Shown only when a hero wears the candidate, which OnClickItem relies on when it
            // calls GetWearEquipError on that hero.
            ui.m_dressBtn.visible = DB.HeroDB.GetHeroByEquipUID(tempEquipData.severData.id) != null;

            for (int i = 0; i < tempEquipData.severData.fixedList.Count; i++)
            {
                EquipAttributeStruct tempData = tempEquipData.severData.fixedList[i];
                UICommonUtils.SetEquipBaseAttr(ui.GetChild("basicAttribute" + i), tempEquipData, tempData.attributeId, tempData.attributeValue, tempData.attributeType);
            }
            for (int i = 0; i < tempEquipData.severData.addList.Count; i++)
            {
                EquipAttributeStruct tmpStruct = tempEquipData.severData.addList[i];
                // Row children use different names from the detail panel's children, so the two
                // loops cannot share child names.
                FairyGUI.GTextField attributeTxt = ui.GetChild("additive_attribute" + i).asTextField;
                FairyGUI.GTextField attributeNumTxt = ui.GetChild("additiveNum" + i).asTextField;
                AttrBean attrMo = TableManager.GetAttrData(tmpStruct.attributeId);
                string tmpStr = ColorQualityUtils.GetStrByAddAttr(tempEquipData.itemConfig.id, tmpStruct.attributeId, tmpStruct.attributeValue);
                attributeNumTxt.text = ColorQualityUtils.GetStrByColor(tmpStr, ColorQualityUtils.GetStrByAttrNum(tmpStruct.attributeId, tmpStruct.attributeValue));
                attributeTxt.text = ColorQualityUtils.GetStrByColor(tmpStr, attrMo.name);
            }
            // Same trailing clear as in RefreshDetail, using the row's own child names.
            for (int i = tempEquipData.severData.addList.Count; ui.GetChild("additive_attribute" + i) != null && ui.GetChild("additiveNum" + i) != null; i++)
            {
                ui.GetChild("additive_attribute" + i).asTextField.text = "";
                ui.GetChild("additiveNum" + i).asTextField.text = "";
            }
            // Arrow shows the change in power: up when the candidate is higher, hidden when equal
            // or when no piece is worn, down when lower.
            ui.m_fightingChangeImg.visible = equipData != null && tempEquipData.fightPower2 != equipData.fightPower2;
            if (equipData != null)
            {
                if (tempEquipData.fightPower2 > equipData.fightPower2)
                {
                    ui.m_fightingChangeImg.url = UICommonUtils.GetCommonUrl("buff-up");
                }
                else if (tempEquipData.fightPower2 == equipData.fightPower2)
                {
                    ui.m_fightingChangeImg.visible = false;
                }
                else
                {
                    ui.m_fightingChangeImg.url = UICommonUtils.GetCommonUrl("buff-down");
                }
            }
        }
        /// <summary>
        /// 穿戴替换装备
        /// </summary>
        private void OnClickItem(FairyGUI.EventContext context)
        {
            // The local equipData is the clicked candidate; this.equipData is the piece being
            // viewed.
            var equipData = (EquipModel)(context.sender as FairyGUI.GObject).data;
            // Asks the hero who wears the candidate whether it can wear the viewed piece; any
            // non-null error is shown in a popup and stops the swap.
            var error = DB.HeroDB.GetHeroByEquipUID(equipData.severData.id).GetWearEquipError(this.equipData);
            if (error != null)
            {
                Mvc.Open(MessagePopupView.Name, error);
                return;
            }
            // Rejects the swap when the candidate's enhancement table has fewer entries than the
            // viewed piece's enhancement level, e.g. 10 entries against level 12.
            if (equipData.equipConfig.IntensifyUp_coe.Count < this.equipData.severData.equipLv)
            {
                Mvc.Open(MessagePopupView.Name, "当前穿戴的装备强化等级超出了将要替换装备的可强化等级！不可替换。");
                return;
            }
            // Sends the candidate's id, then the viewed piece's id; the reply closes the view
            // through CloseView.
            SocketRequests.ReplaceHeroEquip(equipData.severData.id, this.equipData.severData.id);
        }
    }
}
