/*
 * Compares one given wing against every other wing of the same position whose damageType is 0 or
 * equals the given wing's. The filter tab is forced to 1 and hidden, and the list ignores the tab
 * anyway. Only rows whose wing some hero wears show a replace button. A click asks that hero
 * whether it can wear the given wing; if so it sends a replace request. The view closes when the
 * S_ReplaceHeroEquip command arrives, through the handler registered in OnOpen.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.module;
using game.tab;
using game.ui.WingCompare;
using game.protocol;
using UnityEngine;
using Script.game.constant;

namespace game
{
    /// <summary>
    /// <para>装备选择界面</para>
    /// </summary>
    public class WingCompareView : FairyBaseView<UI_WingCompareView,EquipDB,EquipModule>
    {
        /// <summary>
        /// Hides the base Name with this type's full name, used as the view key.
        /// </summary>
        public new static readonly string Name = typeof(WingCompareView).FullName;
        
        /// <summary>
        /// Candidates for the given wing, rebuilt by OnWingFilterChanged; row indices index into
        /// it.
        /// </summary>
        private List<EquipModel> wingList = new List<EquipModel>();
        /// <summary>
        /// The given wing, set in OnOpen; OnWingFilterChanged dereferences it, so the list can only
        /// be built after OnOpen.
        /// </summary>
        private EquipModel wingData;

        /// <summary>
        /// Passed to OnOpen and cast directly; equipModel must be non-null because OnOpen renders
        /// it at once.
        /// </summary>
        public class Arg
        {
            public EquipModel equipModel;
        }

        private Arg arg;
        /// <summary>
        /// 显示界面
        /// </summary>
        public WingCompareView()
        {
            resPath = "ui/WingCompare";
            layer = MvcConst.Top_Layer;
            lv = MvcConst.View_Lv_2; //将对比界面的层级降低到第二层去
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public override void Init()
        {
            WingCompareBinder.BindAll();
            InitContainer(UI_WingCompareView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            container.m_wingFilter.onChanged.Add(OnWingFilterChanged);
            container.m_wingList.itemRenderer = EquipItemRender;
            // The close button is wired once here, so reopening the view adds no second handler.
            container.m_closeBtn.onClick.Add(Close);
        }

        
        /// <summary>
        /// Builds the list without reading the selected tab. Example: if wingData has damageType 2,
        /// same-position wings with damageType 0 or 2 are kept, damageType 1 is dropped, and
        /// wingData itself is excluded by reference.
        /// </summary>
        private void OnWingFilterChanged()
        {
            wingList.Clear();
            var wing_list = DB.EquipDB.GetWingList();
            for (int i = 0; i < wing_list.Count; i++)
            {
                var wing = wing_list[i];
                if (wingData.equipConfig.pos == wing.equipConfig.pos)
                {
                    if (wing.equipConfig.damageType == 0 || wingData.equipConfig.damageType == wing.equipConfig.damageType)
                    {
                        if (wing != wingData)
                        {
                            wingList.Add(wing);
                        }
                    }
                }
            }
            // WingModelSort1 orders this list, while the hero panel uses WingModelSort2.
            wingList.Sort(SortConst.WingModelSort1);
            container.m_wingList.numItems = wingList.Count;
        }
        
        /// <summary>
        /// 打开改界面
        /// </summary>
        /// <param name="param">equipModel(当前用于对比的神脉)</param>
        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            container.m_title.text = "装备对比";
            wingData = arg.equipModel;
            // A given wing always exists here, so the detail state is always 1.
            container.m_haveWing.selectedIndex = 1;
            RefreshDetail(wingData);

            // The tab is set silently and the list built by hand; the filter is then hidden so the
            // tab cannot be changed.
            container.m_wingFilter.SetSelectedIndex(1);
            OnWingFilterChanged();
            container.m_filter.visible = false;

            // Closing is tied to the replace command arriving, not to the click.
            onCmd(CmdConst.S_ReplaceHeroEquip,CloseView);
        }

        void CloseView(object data)
        {
            Close();
        }

        public void RefreshDetail(EquipModel data)
        {
            // Showing a wing's detail also stores "1" under its id in PlayerPrefs.
            PlayerPrefs.SetString(data.severData.id, "1");
            container.m_equipName_main.text =
                ColorQualityUtils.GetEquipNameByQuality(data.GetQuality(), data.GetEquipName());
            container.m_fightingNum_main.SetVar("value", data.fightPower1.ToString()).FlushVars();
            container.m_equipType_main.SetVar("type", data.posName).FlushVars();

            var pos = data.equipConfig.pos;
            // Position 7 takes one header text; every other position takes the other.
            container.m_attrTipsText.text = pos == 7 ? "天赋属性" : "附加属性";
            for (int i = 0; i < data.severData.fixedList.Count; i++)
            {
                var attr = data.severData.fixedList[i];
                var label = container.GetChild($"baseAttributeTxt{i}").asTextField;
                var bean = TableManager.GetAttrData(attr.attributeId);
                label.text =
                    $"{bean.name}：{ColorQualityUtils.GetStrByAttrNum(attr.attributeId, attr.attributeValue)}";
            }

            for (int i = 0; i < data.severData.addList.Count; i++)
            {
                var attr = data.severData.addList[i];
                var bean = TableManager.GetWingsSkillData(attr.attributeId);
                var attrBean = TableManager.GetAttrData(bean.attr_id);
                var color = TableManager.GetEquipQualityTinctData(bean.level).color_value;
                container.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color={color}]{attrBean.name}+{ColorQualityUtils.GetStrByAttrNum(bean.attr_id, attr.attributeValue)}";
            }

            // Talent slots from addList.Count up to 3 are shown as inactive.
            for (int i = data.severData.addList.Count; i < 4; i++)
            {
                container.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color=#846B5F]未激活";
            }
            UICommonUtils.SetWingItemBtn(container.m_currentWing, data);
        }
        
        private void EquipItemRender(int index, GObject item)
        {
            var compareItem = FairyILRObject.Cast<UI_WingCompareItem>(item);
            EquipModel equipModel = wingList[index];

            // This view never marks a row as recommended.
            compareItem.m_recommended.visible = false;

            UICommonUtils.SetWingItemBtn(compareItem.m_wingBtn, equipModel);
            var hero = DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id);

            if (hero == null)
            {
                compareItem.m_haveHero.selectedIndex = 0;
            }
            else
            {
                compareItem.m_haveHero.selectedIndex = 1;
                UICommonUtils.SetHeroAvatar(compareItem.m_heroAvatar, hero);
            }

            compareItem.m_equipName.text =
                ColorQualityUtils.GetEquipNameByQuality(equipModel.GetQuality(), equipModel.GetEquipName());
            compareItem.m_fightingNum.SetVar("value", equipModel.fightPower1.ToString()).FlushVars();
            compareItem.m_restrictLv.SetVar("type", equipModel.posName)
                .SetVar("lv", equipModel.equipConfig.equip_level.ToString()).FlushVars();

            compareItem.m_dressBtn.data = equipModel;
            compareItem.m_dressBtn.text = "替换";
            compareItem.m_dressBtn.onClick.Add(OnClickItem);
            // The button is shown only for wings a hero wears, because OnClickItem looks up that
            // hero and calls it without a null check.
            compareItem.m_dressBtn.visible = DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id) != null;
            for (int i = 0; i < equipModel.severData.fixedList.Count; i++)
            {
                var attr = equipModel.severData.fixedList[i];
                var label = compareItem.GetChild($"baseAttributeTxt{i}").asTextField;
                var bean = TableManager.GetAttrData(attr.attributeId);
                label.text =
                    $"{bean.name}：{ColorQualityUtils.GetStrByAttrNum(attr.attributeId, attr.attributeValue)}";
            }

            for (int i = 0; i < equipModel.severData.addList.Count; i++)
            {
                var attr = equipModel.severData.addList[i];
                string color = "";
                var bean = TableManager.GetWingsSkillData(attr.attributeId);
                var attrBean = TableManager.GetAttrData(bean.attr_id);
                color = TableManager.GetEquipQualityTinctData(bean.level).color_value;
                compareItem.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color={color}]{attrBean.name}+{ColorQualityUtils.GetStrByAttrNum(bean.attr_id, attr.attributeValue)}";
            }

            for (int i = equipModel.severData.addList.Count; i < 4; i++)
            {
                compareItem.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color=#846B5F]未激活";
            }

            // wingData is always set here, so the arrow shows whenever powers differ; a row with
            // 1200 against 1000 gets the up image, and one with 800 gets the down image.
            compareItem.m_fightingChangeImg.visible = wingData != null && equipModel.fightPower1 != wingData.fightPower1;
            if (wingData != null)
            {
                if (equipModel.fightPower1 > wingData.fightPower1)
                {
                    compareItem.m_fightingChangeImg.url = UICommonUtils.GetCommonUrl("buff-up");
                }
                else if (equipModel.fightPower1 == wingData.fightPower1)
                {
                    compareItem.m_fightingChangeImg.visible = false;
                }
                else
                {
                    compareItem.m_fightingChangeImg.url = UICommonUtils.GetCommonUrl("buff-down");
                }
            }
        }

        /// <summary>
        /// The row's wing belongs to a hero, and that hero is asked whether it can wear wingData.
        /// If an error message comes back it is shown in a popup. Otherwise ReplaceHeroEquip sends
        /// the worn row wing first and wingData second, the same worn-then-new order the hero panel
        /// uses.
        /// </summary>
        private void OnClickItem(EventContext context)
        {
            //穿戴的情况
            var equipModel = (EquipModel) (((GObject) context.sender).data);
            string equip_info = DB.HeroDB.GetHeroByEquipUID(equipModel.severData.id).GetWearEquipError(wingData);
            if (equip_info != null)
            {
                Mvc.Open(MessagePopupView.Name, equip_info);
            }
            else
            {
                SocketRequests.ReplaceHeroEquip(equipModel.severData.id, wingData.severData.id);
            }
        }
    }
}
