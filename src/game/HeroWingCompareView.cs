/*
 * Shows a wing-comparison panel for one hero slot: the wing currently in that slot, if any, and a
 * list of other wings the hero may wear there. OnOpen stores the Arg and sets wingData, which
 * every later step reads. It then builds wingList through OnEquipFilterChanged; the list's item
 * renderer fills each row from wingList and compares its power against wingData. A row's button
 * goes to OnClickItem, which validates through the hero model and then sends either a wear request
 * or a replace request before closing. Init wires the filter and renderer that this flow depends
 * on.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.model;
using game.module;
using game.protocol;

using game.tab;
using game.ui.WingCompare;
using UnityEngine;
using Script.game.constant;

namespace game
{
    

    /// <summary>
    /// <para>英雄面板－神脉对比界面</para>
    /// </summary>
    public class HeroWingCompareView : FairyBaseView<UI_WingCompareView,object,object>
    {
        /// <summary>
        /// Hides the base Name with this type's full name, the form these files pass to Mvc.Open as
        /// a view key.
        /// </summary>
        public new static readonly string Name = typeof(HeroWingCompareView).FullName;
        
        /// <summary>
        /// Candidate wings, rebuilt on each filter change; a row index in m_wingList is an index
        /// into this list.
        /// </summary>
        private List<EquipModel> wingList = new List<EquipModel>();
        /// <summary>
        /// Wing now in the slot, or null when the slot is empty; it is left out of the candidates
        /// and is the baseline for power arrows.
        /// </summary>
        private EquipModel wingData;

        /// <summary>
        /// Passed to OnOpen as its object parameter and cast directly, so any other type throws
        /// InvalidCastException.
        /// </summary>
        public class Arg
        {
            public int part; //若没有替换项 根据部位筛选
            public EquipModel equipModel; //替换项神脉（如果为null 则为穿戴）
            public HeroUpModel heroUpModel;
        }

        /// <summary>
        /// Set in OnOpen and read by the filter, renderer and click handler, so those run only
        /// correctly after OnOpen.
        /// </summary>
        private Arg arg;
        /// <summary>
        /// 显示界面
        /// </summary>
        public HeroWingCompareView()
        {
            resPath = "ui/WingCompare";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public override void Init()
        {
            // Binders are registered before CreateInstance so the package's components are created
            // as their generated types.
            WingCompareBinder.BindAll();
            InitContainer(UI_WingCompareView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            // A tab change rebuilds wingList; setting numItems then makes the list call
            // EquipItemRender once per row.
            container.m_wingFilter.onChanged.Add(OnEquipFilterChanged);
            container.m_wingList.itemRenderer = EquipItemRender;

        }

        
        /// <summary>
        /// Rebuilds wingList for the current tab. Since &amp;&amp; binds tighter than ||, the test
        /// is (tab 0 and no hero wears it) or (tab 1 and some hero wears it). Any other tab index
        /// keeps nothing.
        /// </summary>
        private void OnEquipFilterChanged()
        {
            wingList.Clear();
            var wing_list = DB.EquipDB.GetWingList();
            for (int i = 0; i < wing_list.Count; i++)
            {
                var wing = wing_list[i];
                // Keeps only wings of arg.part that the hero's level allows; with heroLv 30,
                // equip_level 30 passes and 31 does not.
                if (arg.part == wing.equipConfig.pos && arg.heroUpModel.netData.heroLv >= wing.equipConfig.equip_level)
                {
                    // Reference comparison, so only the exact wingData object is excluded.
                    if (wing != wingData)
                    {
                        if (container.m_wingFilter.selectedIndex == 0 &&
                            DB.HeroDB.GetHeroByEquipUID(wing.severData.id) == null ||
                            container.m_wingFilter.selectedIndex == 1 &&
                            DB.HeroDB.GetHeroByEquipUID(wing.severData.id) != null
                        )
                        {
                            wingList.Add(wing);
                        }
                    }
                }
            }
            
            // Sorting comes before numItems because the renderer treats row 0 as the top candidate
            // for the recommended mark.
            wingList.Sort(SortConst.WingModelSort2);
            
            container.m_wingList.numItems = wingList.Count;
        }
        
        /// <summary>
        /// 打开改界面
        /// </summary>
        /// <param name="param">part(根据站位排序), equipModel("穿戴"可以为空, 若选中"替换"则不为空)</param>
        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            GameLog.WenDebug("部位：" + arg.part.ToString());
            container.m_title.text = "当前穿戴";
            OnClick(container.m_closeBtn.onClick,OnClickCloseBtn);

            // A null equipModel means the slot is empty: haveWing goes to 0 and the detail panel
            // is not filled, since RefreshDetail would dereference null.
            if (arg.equipModel == null)
            {
                wingData = null;
                container.m_haveWing.selectedIndex = 0;
            }
            else
            {
                container.m_haveWing.selectedIndex = 1;
                wingData = arg.equipModel;
                RefreshDetail(wingData);
            }

            // FairyGUI's SetSelectedIndex changes the tab without raising onChanged, so the list
            // is built explicitly on the next line.
            container.m_wingFilter.SetSelectedIndex(0);
            OnEquipFilterChanged();
            container.m_filter.visible = true;
        }

        /// <summary>
        /// Fills the main panel from one wing. Fixed attributes go to baseAttributeTxt0, 1 and so
        /// on in list order. Talent slots 0 to 3 are filled from addList and the rest marked
        /// inactive; with two entries, slots 0 and 1 are filled and slots 2 and 3 are inactive.
        /// </summary>
        public void RefreshDetail(EquipModel data)
        {
            container.m_equipName_main.text =
                ColorQualityUtils.GetEquipNameByQuality(data.GetQuality(), data.GetEquipName());
            container.m_fightingNum_main.SetVar("value", data.fightPower1.ToString()).FlushVars();
            
            container.m_equipType_main.SetVar("type", data.posName)
                .SetVar("lv", data.equipConfig.equip_level.ToString()).FlushVars();
            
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
                // An addList attributeId is a wing-skill id; the skill gives the real attribute id
                // and a level, and that level picks the tint color.
                var bean = TableManager.GetWingsSkillData(attr.attributeId);
                var attrBean = TableManager.GetAttrData(bean.attr_id);
                var color = TableManager.GetEquipQualityTinctData(bean.level).color_value;
                container.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color={color}]{attrBean.name}+{ColorQualityUtils.GetStrByAttrNum(bean.attr_id, attr.attributeValue)}";
            }

            for (int i = data.severData.addList.Count; i < 4; i++)
            {
                container.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color=#846B5F]未激活";
            }
            UICommonUtils.SetWingItemBtn(container.m_currentWing, data);
        }

        
        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
        

        private void EquipItemRender(int index, GObject item)
        {
            var compareItem = FairyILRObject.Cast<UI_WingCompareItem>(item);
            // Only row 0, the top of the sorted list, can carry the recommended mark: always when
            // the slot is empty, otherwise only if its power beats wingData's.
            EquipModel equipModel = wingList[index];

            //空位的时候没得比
            compareItem.m_recommended.visible = index == 0 && (wingData == null || equipModel.fightPower1 > wingData.fightPower1);
            
            UICommonUtils.SetWingItemBtn(compareItem.m_wingBtn, equipModel);
            // The wearer, if any, decides whether the row shows a hero avatar.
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

            // The model is stored on the button so OnClickItem can recover it from the event
            // sender.
            compareItem.m_dressBtn.data = equipModel;
            // The button label follows whether the view opened with a wing to replace.
            compareItem.m_dressBtn.text = arg.equipModel == null ? "穿戴" : "替换";
            
            compareItem.m_dressBtn.onClick.Add(OnClickItem);
            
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
                GameLog.WenDebug("神脉");
                var attr = equipModel.severData.addList[i];
                var bean = TableManager.GetWingsSkillData(attr.attributeId);
                var attrBean = TableManager.GetAttrData(bean.attr_id);
                var color = TableManager.GetEquipQualityTinctData(bean.level).color_value;
                compareItem.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color={color}]{attrBean.name}+{ColorQualityUtils.GetStrByAttrNum2(attr.attributeId, attr.attributeValue)}";
            }

            for (int i = equipModel.severData.addList.Count; i < 4; i++)
            {
                compareItem.GetChild($"additiveAttribute{i}").asTextField.text =
                    $"天赋{i + 1}：[color=#846B5F]未激活";
            }

            // With no current item, or when the powers are equal, the arrow is hidden; otherwise it
            // is shown with the up or down image.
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
        /// Handles a row button. If GetWearEquipError returns a message, it is shown in a popup and
        /// the view stays open. Otherwise an empty slot sends WearHeroEquip with the hero id and
        /// the new wing, and a filled slot sends ReplaceHeroEquip with the old wing then the new
        /// one. The view then closes without waiting for a reply.
        /// </summary>
        private void OnClickItem(EventContext context)
        {
            //穿戴的情况
            var equipModel = (EquipModel) (((GObject) context.sender).data);
            HeroUpModel heroUpModel = arg.heroUpModel;
            var heroMessage = heroUpModel.GetWearEquipError(equipModel);
            if (heroMessage != null)
            {
                Mvc.Open(MessagePopupView.Name, heroMessage);
            }
            else
            {
                if (arg.equipModel == null)
                {
                    SocketRequests.WearHeroEquip(heroUpModel.netData.id, equipModel.severData.id);
                }
                else
                {
                    SocketRequests.ReplaceHeroEquip(wingData.severData.id, equipModel.severData.id);
                }
                
                // Stores "1" under the chosen wing's id, then sends NC.WorldBag_RedPoint.
                PlayerPrefs.SetString(equipModel.severData.id, "1");
                Mvc.Send(NC.WorldBag_RedPoint);
                Close();
            }
        }
        
    }
}
