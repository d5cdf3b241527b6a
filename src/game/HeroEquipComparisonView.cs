/*
 * Opens a popup that compares the item a hero wears in one equipment slot with other identified
 * items that could go in that slot. OnOpen stores the Arg, shows the worn item's details or an
 * empty state, and builds the candidate list. OnEquipFilterChanged filters and sorts the
 * candidates into equipList, and setting numItems makes the list call EquipItemRender for each
 * row. Each row's button carries its EquipModel, and OnClickItem checks it, sends a wear or
 * replace request, then closes. Every handler reads arg and equipData, so OnOpen must run before
 * any of them.
 */
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.utils;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui;
using game.ui.EquipComparison;
using Script.game.constant;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class HeroEquipComparisonView : FairyBaseView<UI_EquipComparisonView, EquipDB, EquipModule>
    {
        /// <summary>
        /// Full type name, used as the view's key in the same way MessagePopupView.Name is passed
        /// to Mvc.Open.
        /// </summary>
        public static readonly string Name = typeof(HeroEquipComparisonView).FullName;

        /// <summary>
        /// The item worn in the slot, or null when the slot is empty. It is the fight-power
        /// baseline for every row and the item that a replace request swaps out.
        /// </summary>
        private EquipModel equipData;
        /// <summary>
        /// Filtered, sorted candidates. The list renderer indexes into it, so it must stay in step
        /// with numItems.
        /// </summary>
        private List<EquipModel> equipList = new List<EquipModel>();
        private Arg arg;

        public HeroEquipComparisonView()
        {
            resPath = "ui/EquipComparison";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            // Binding runs before CreateInstance so that created components and list items are the
            // generated classes; the UI_EquipItem cast in EquipItemRender depends on it.
            EquipComparisonBinder.BindAll();
            this.InitContainer(UI_EquipComparisonView.CreateInstance());
            this.showBgMask(0.8f, 0, 0, 750, 1334);

            this.container.m_equipFilter.onChanged.Add(OnEquipFilterChanged);

            this.container.m_equipList.itemRenderer = EquipItemRender;
        }

        private void OnEquipFilterChanged()
        {
            this.equipList.Clear();
            List<EquipModel> tmp = DB.EquipDB.GetIsIdentifyList();
            for (int i = 0; i < tmp.Count; i++)
            {
                EquipModel equip = tmp[i];

                // Keeps only items for the requested slot that the hero's level allows; a level 30
                // hero skips an item whose equip_level is 40.
                if (arg.part != equip.equipConfig.pos || arg.heroUpModel.netData.heroLv < equip.equipConfig.equip_level)
                    continue;

                // A damageType of 0 on the item means any hero may use it; otherwise it must match
                // the hero's damageType.
                if (equip.equipConfig.damageType != 0 && arg.heroUpModel.cfgData.damageType != equip.equipConfig.damageType)
                    continue;

                // Reference equality drops the worn item so it is not offered as its own
                // replacement.
                if (equip == this.equipData)
                    continue;

                // && binds tighter than ||, so filter index 0 keeps items no hero wears and index
                // 1 keeps items some hero wears; any other index keeps nothing.
                if (container.m_equipFilter.selectedIndex == 0 && DB.HeroDB.GetHeroByEquipUID(equip.severData.id) == null ||
                    container.m_equipFilter.selectedIndex == 1 && DB.HeroDB.GetHeroByEquipUID(equip.severData.id) != null)
                {
                    this.equipList.Add(equip);
                }
            }

            // Sorting happens before numItems is set, so row 0 is the first item under EquipSort1,
            // which the recommended badge relies on.
            equipList.Sort(SortConst.EquipSort1);
            container.m_equipList.numItems = this.equipList.Count;
        }

        public override void OnOpen(object param)
        {
            // A param that is not an Arg throws here.
            this.arg = (Arg)param;

            this.container.m_title.text = "当前穿戴";
            UICommonUtils.SetButton(container.m_closeBtn, OnClickCloseBtn);

            if (arg.equipModel == null)
            {
                equipData = null;
                this.container.m_haveEquip.selectedIndex = 0;
            }
            else
            {
                this.container.m_haveEquip.selectedIndex = 1;
                equipData = arg.equipModel;

                this.RefreshDetail(equipData);
            }

            // SetSelectedIndex changes the controller without raising onChanged, so the list is
            // rebuilt by the explicit call below.
            this.container.m_equipFilter.SetSelectedIndex(0);
            this.OnEquipFilterChanged();
            container.m_filter.visible = true;
        }

        /// <summary>
        /// Fills the main panel for the worn item; data must not be null.
        /// </summary>
        public void RefreshDetail(EquipModel data)
        {
            this.container.m_equipName_main.text = data.equipConfig.name;
            container.m_fightingNum_main.SetVar("value", data.fightPower2.ToString()).FlushVars();
            this.container.m_equipType_main.text = UICommonUtils.GetEquipType(data.equipConfig.pos) + "：";
            this.container.m_restrictLv_main.text = data.equipConfig.equip_level + "级";
            this.container.m_quality_main.text = ColorQualityUtils.GetEquipQualityNameByQuality(data.severData.quality);
            this.container.m_lock.visible = data.severData.haveLock == 1;

            //固定属性
            for (int i = 0; i < data.severData.fixedList.Count; i++)
            {
                EquipAttributeStruct attr = data.severData.fixedList[i];
                // Fixed attribute i goes to the child named baseAttributeTxt plus i, so the layout
                // needs one such child per fixed attribute.
                UICommonUtils.SetEquipBaseAttr(container.GetChild("baseAttributeTxt" + i), data, attr.attributeId, attr.attributeValue, attr.attributeType);
            }


            //附加属性
            for (int i = 0; i < data.severData.addList.Count; i++)
            {
                AttrBean attrData = TableManager.getData<AttrBean>("Attr", data.severData.addList[i].attributeId);

                EquipAttributeStruct addAttr = data.severData.addList[i];

                string color = ColorQualityUtils.GetStrByAddAttr(data.itemConfig.id, addAttr.attributeId, addAttr.attributeValue);

                container.GetChild("additiveAttributeNum" + i).asTextField.text = ColorQualityUtils.GetStrByColor(color, ColorQualityUtils.GetStrByAttrNum(addAttr.attributeId, addAttr.attributeValue));
                container.GetChild("additiveAttribute" + i).asTextField.text = ColorQualityUtils.GetStrByColor(color, attrData.name + "：");
            }
            // Blanks the leftover additive slots until a name is missing; with 2 attributes and 4
            // slots, slots 2 and 3 are cleared.
            for (int i = data.severData.addList.Count; container.GetChild("additiveAttributeNum" + i) != null && container.GetChild("additiveAttribute" + i) != null; i++)
            {
                container.GetChild("additiveAttributeNum" + i).asTextField.text = "";
                container.GetChild("additiveAttribute" + i).asTextField.text = "";
            }

            //设置装备item装备按钮
            UICommonUtils.SetEquipItemBtn(container.m_currentEquip, data);
        }


        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Called by the list for each visible index, after numItems is set from equipList.
        /// </summary>
        private void EquipItemRender(int index, GObject item)
        {
            UI_EquipItem temp = (UI_EquipItem)item;

            EquipModel equip = equipList[index];
            // Only the first row can be recommended, and only when the slot is empty or it beats
            // the worn item. With a worn item at 1200, a top row at 1500 shows the badge and one
            // at 1200 does not.
            temp.m_recommended.visible = index == 0 && (equipData == null || equip.fightPower2 > equipData.fightPower2);

            UICommonUtils.SetEquipItemBtn(temp.m_equipItem, equip);

            HeroUpModel upModel = DB.HeroDB.GetHeroByEquipUID(equip.severData.id);
            if (upModel == null)
            {
                temp.m_haveHero.selectedIndex = 0;
            }
            else
            {
                temp.m_haveHero.selectedIndex = 1;
                UICommonUtils.SetHeroAvatar(temp.m_heroAvatar, upModel);
            }
            temp.m_onLock.visible = equip.severData.haveLock == 1;

            temp.m_equipName.text = equip.itemConfig.name;
            temp.m_fightingNum.SetVar("value", equip.fightPower2.ToString()).FlushVars();
            temp.m_equipType.text = UICommonUtils.GetEquipType(equip.equipConfig.pos) + "：";
            temp.m_restrictLv.text = equip.equipConfig.equip_level + "级";
            temp.m_quality.text = ColorQualityUtils.GetEquipQualityNameByQuality(equip.severData.quality);
            // The button's data holds the candidate so OnClickItem can read it back from the
            // sender.
            temp.m_dressBtn.data = equip;
            // The label depends on whether the slot had an item when the view opened.
            temp.m_dressBtn.text = arg.equipModel == null ? "穿戴" : "替换";

            temp.m_dressBtn.onClick.Add(OnClickItem);

            //基础属性
            for (int i = 0; i < equip.severData.fixedList.Count; i++)
            {
                EquipAttributeStruct attr = equip.severData.fixedList[i];
                UICommonUtils.SetEquipBaseAttr(temp.GetChild("basicAttribute" + i), equip, attr.attributeId, attr.attributeValue, attr.attributeType);
            }

            //附加属性
            for (int i = 0; i < equip.severData.addList.Count; i++)
            {
                EquipAttributeStruct keyValue = equip.severData.addList[i];
                GTextField field = temp.GetChild("additive_attribute" + i).asTextField;
                GTextField field2 = temp.GetChild("additiveNum" + i).asTextField;
                AttrBean property = TableManager.GetAttrData(keyValue.attributeId);

                string color = ColorQualityUtils.GetStrByAddAttr(equip.itemConfig.id, keyValue.attributeId, keyValue.attributeValue);

                field2.text = ColorQualityUtils.GetStrByColor(color, ColorQualityUtils.GetStrByAttrNum(keyValue.attributeId, keyValue.attributeValue));
                field.text = ColorQualityUtils.GetStrByColor(color, property.name);
            }
            // Clears unused additive slots on recycled rows so values from an earlier item do not
            // linger.
            for (int i = equip.severData.addList.Count; temp.GetChild("additive_attribute" + i) != null && temp.GetChild("additiveNum" + i) != null; i++)
            {
                temp.GetChild("additive_attribute" + i).asTextField.text = "";
                temp.GetChild("additiveNum" + i).asTextField.text = "";
            }

            // When the slot is empty there is no baseline, so the up/down arrow is hidden.
            temp.m_fightingChangeImg.visible = equipData != null && equip.fightPower2 != equipData.fightPower2;
            // Chooses the arrow: buff-up for higher power, buff-down for lower, hidden when equal.
            if (equipData != null)
            {
                if (equip.fightPower2 > equipData.fightPower2)
                {
                    temp.m_fightingChangeImg.visible = true;
                    temp.m_fightingChangeImg.url = UICommonUtils.GetCommonUrl("buff-up");
                }
                else if (equip.fightPower2 == equipData.fightPower2)
                {
                    temp.m_fightingChangeImg.visible = false;
                }
                else
                {
                    temp.m_fightingChangeImg.visible = true;
                    temp.m_fightingChangeImg.url = UICommonUtils.GetCommonUrl("buff-down");
                }
            }
        }

        private void OnClickItem(EventContext context)
        {
            // The sender is the row's dress button, whose data was set in EquipItemRender.
            EquipModel equip = (EquipModel)((GObject)context.sender).data;

            HeroUpModel hero = arg.heroUpModel;

            DotManager.PlayerDot(DotConst.equipment_replace_bottomBtn);

            // A non-null error is shown in a popup and the view stays open.
            string error = hero.GetWearEquipError(equip);
            if (error != null)
            {
                Mvc.Open(MessagePopupView.Name, error);
            }
            else
            {
                if (arg.equipModel == null)
                {
                    SocketRequests.WearHeroEquip(hero.netData.id, equip.severData.id);
                }
                else
                {
                    // The number of IntensifyUp_coe entries on the candidate is compared with the
                    // worn item's equipLv. With 10 entries and a worn level of 12, the swap is
                    // refused.
                    if (equip.equipConfig.IntensifyUp_coe.Count < equipData.severData.equipLv)
                    {
                        Mvc.Open(MessagePopupView.Name, "当前穿戴的装备强化等级超出了将要替换装备的可强化等级！不可替换");
                        return;
                    }

                    // A replace request is keyed by the worn item's id, while a wear request uses
                    // the hero's id.
                    SocketRequests.ReplaceHeroEquip(equipData.severData.id, equip.severData.id);//替换装备
                }

                // Closes right after sending the request, without waiting for a reply.
                Close();
            }
        }

        /** 界面打开的参数 **/
        public class Arg
        {
            public int part;
            public EquipModel equipModel;
            public HeroUpModel heroUpModel;
        }
    }
}
