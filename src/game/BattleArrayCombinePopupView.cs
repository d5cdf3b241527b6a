/*
 * Shows a popup about camp bonuses for the current lineup. One list holds the bonuses the lineup
 * has earned, and the other holds every camp with all its bonus tiers. OnOpen takes a
 * BattleArrayModel, reads the earned bonuses from it and sets both list sizes, which makes
 * FairyGUI call the two item renderers. The detail renderer asks the model how many heroes of each
 * camp are placed, and asks selfDB which tier that count reaches. Both config tables are read once
 * in Init and kept for the life of the view.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.constant;
using game.fairy;
using game.model;
using game.tab;
using game.ui.BattleArrayCombinePopup;

namespace game
{
    public class BattleArrayCombinePopupView : FairyBaseView<UI_BattleArrayCombinePopupView, BattleArrayDB, BattleArrayModule>
    {
        public static readonly string Name = typeof(BattleArrayCombinePopupView).FullName;

        private CampBean[] allCampCfg;
        private List<CampBonusBean> campBonusCfgs;
        private List<CampBonusBean> activeCfgs;
        private BattleArrayModel battleArrayModel;

        public BattleArrayCombinePopupView()
        {
            resPath = "ui/BattleArrayCombinePopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }
        
        public override void Init()
        {
            BattleArrayCombinePopupBinder.BindAll();
            InitContainer(UI_BattleArrayCombinePopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            // Kept in table order, because GetCampDesc relies on that order to number the tiers of
            // each camp.
            campBonusCfgs = TableManagerExt.GetCampBonusTable().Values.ToList();
            allCampCfg = TableManagerExt.GetCampTable().Values.ToArray();
            container.m_addList.itemRenderer = AddItemRenderer;
            container.m_detailList.itemRenderer = DetailItemRenderer;
            // The list is virtual, so only visible rows are rendered, and a row can be rendered
            // again when it scrolls back into view.
            container.m_detailList.SetVirtual();
        }
        
        private void AddItemRenderer(int index, GObject item)
        {
            var cell = FairyILRObject.Cast<UI_AddItem>(item);
            var data = activeCfgs[index];
            cell.m_camp.url = UICommonUtils.GetCampIconUrl(data.type);
            string desc = "";
            for (int i = 0; i < data.attribute.Count; i++)
            {
                CampBonusAttributeBean campBonusAttributeBean = data.attribute[i];
                var attrCfg = TableManager.GetAttrData(campBonusAttributeBean.attribute);
                if (i > 0)
                {
                    desc += "，";
                }
                // Percent attributes use the P0 format, so a num of 0.1 reads as +10%; other units
                // print num as is. Entries after the first are joined by a full-width comma.
                desc += attrCfg.unit == "%" ? string.Format("{0}+{1:P0}", attrCfg.name, campBonusAttributeBean.num) : string.Format("{0}+{1}", attrCfg.name, campBonusAttributeBean.num);
            }

            cell.m_content.text = desc;
        }

        private void DetailItemRenderer(int index, GObject item)
        {
            var cell = FairyILRObject.Cast<UI_DetailItem>(item);
            var data = allCampCfg[index];
            int count = battleArrayModel.GetUpCountOfCamp(data.id);
            cell.m_camp.url = UICommonUtils.GetCampIconUrl(data.id);
            cell.m_content.text = GetCampDesc(data, count);
            cell.m_active.visible = selfDB.IsActiveCamp(data.id, count);
        }
        
        /// <summary>
        /// Builds the text for one camp: a lead-in, then one line per bonus row of that camp in
        /// table order. The counter i numbers only the rows whose type matches, and the row whose
        /// ordinal equals index gets the color tag. For example, rows for 2, 4 and 6 heroes with
        /// index 1 color the 4-hero line. If index equals no ordinal, such as a negative value,
        /// nothing is colored. The highlight is right only while selfDB's list for the camp has the
        /// same order as these rows.
        /// </summary>
        private string GetCampDesc(CampBean campBean, int upCount)
        {
            var list = selfDB.GetCampBonusCfgs(campBean.id);
            int index = selfDB.GetActiveCampIndex(list, upCount);
            var desc = "上阵" + campBean.camp + "数量达到";
            int i = 0;
            for (int j = 0; j < campBonusCfgs.Count; j++)
            {
                var bonus = campBonusCfgs[j];
                if (bonus.type == campBean.id)
                {
                    var str = string.Format("\n{0}个，{1}可激活属性：", bonus.camphero, campBean.camp);
                    for (int k = 0; k < bonus.attribute.Count; k++)
                    {
                        var campBonusAttributeBean = bonus.attribute[k];
                        var attrCfg = TableManager.GetAttrData(campBonusAttributeBean.attribute);
                        if (k > 0)
                        {
                            str += "，";
                        }
                        str += attrCfg.unit == "%" ? string.Format("{0}+{1:P0}", attrCfg.name, campBonusAttributeBean.num) : string.Format("{0}+{1}", attrCfg.name, campBonusAttributeBean.num);
                    }
                    if (i++ == index)
                    {
                        desc += "[color=#0E8621]" + str + "[/color]";
                    }
                    else
                    {
                        desc += str;
                    }
                }
            }

            return desc;
        }

        public override void OnOpen(object param)
        {
            // These fields must be set before numItems below, because setting numItems runs the
            // renderers, and those read battleArrayModel and activeCfgs.
            battleArrayModel = (BattleArrayModel)param;
            activeCfgs = battleArrayModel.GetCampExtraAttrList();
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            container.m_detailList.numItems = allCampCfg.Length;
            container.m_addList.numItems = activeCfgs.Count;
        }
        
        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
