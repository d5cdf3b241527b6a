/*
 * Shows a floating detail popup for one equipment model at a screen position passed in Arg, and
 * closes it when a touch on it ends. OnOpen converts the position into the UI's coordinates and
 * picks the side and height for the panel. It then fills score, icon, name, description, main and
 * secondary attributes, and suit progress from the model, the item table and the suit table.
 * SetEquipIconDetail fills the icon component.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.tab;
using game.ui.EquipFitter;
using Script.core.fairy;
using System;
using UnityEngine;

namespace game.module.EquipFitter
{
    public class EquipFitterPopupView : FairyBaseView<UI_EquipFitterPopupView, object, object>
    {
        public static readonly string Name = typeof(EquipFitterPopupView).FullName;

        public class Arg
        {
            public NewEquipModel data;
            public Vector2 pos;
        }

        private Arg _arg;

        public EquipFitterPopupView()
        {
            resPath = "ui/EquipFitter";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            EquipFitterBinder.BindAll();
            InitContainer(UI_EquipFitterPopupView.CreateInstance());
            container.onTouchEnd.Add(OnTouchEnd);
        }

        private void OnTouchEnd(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            _arg = (Arg)param;
            // The y coordinate is flipped against a 1334-high design; e.g. pos (400, 300) becomes
            // (400, 1034), x over 300 puts the panel left at x 45, and y of 760 or more lifts it
            // to y 624.
            NewEquipModel data = _arg.data;
            //弹窗位置(这里适配时记得把原有传过来的y坐标跟客户端的Y窝标系保持一致)
            var posVec = new Vector2(_arg.pos.x, 1334 - _arg.pos.y);
            //弹窗居右居左判断
            container.x = posVec.x > 300 ? posVec.x - 355 : posVec.x + 108;
            //弹窗居上语下判断
            container.y = posVec.y < 760 ? posVec.y : posVec.y - 410;

            //装备评分
            container.m_scoreText.text = data.fightPower.ToString();
            //装备icon
            SetEquipIconDetail(container.m_detailEquipIcon, data);
            container.m_detailEquipName.text = data.name;//装备名称
            XQItemBean itemBean = TableManager.GetXQItemData(data.tid);
            if (itemBean != null)
            {
                container.m_detailEquipDesc.text = itemBean.desc;//装备描述
            }
            container.m_detailMainAttrName.text = data.mainAttr.name;
            // Main attribute percentages are multiplied by 100 without rounding, unlike the
            // secondary list below, which rounds to a whole number.
            container.m_detailMainAttrValue.text = data.currentMainAttr.unit == "%" ? $"{data.currentMainAttr.value * 100}%" : $"{data.currentMainAttr.value}";
            //附属属性
            container.m_detailAttrList.numItems = data.assistantAttrList.Count;
            // numItems is set first so the list holds one child per secondary attribute before
            // GetChildAt reads them by index.
            for (int i = 0; i < data.assistantAttrList.Count; i++)
            {
                UI_EquipDetailAttr item = FairyILRObject.Cast<UI_EquipDetailAttr>(container.m_detailAttrList.GetChildAt(i));
                item.m_attrName.text = data.assistantAttrList[i].name;
                // e.g. value 0.153 with unit "%" becomes 15.3, rounds to 15 and shows "15%".
                item.m_attrValue.text = data.assistantAttrList[i].unit == "%" ? $"{Math.Round(data.assistantAttrList[i].value * 100)}%" : $"{data.assistantAttrList[i].value}";
            }

            //装备套装属性
            XQEquipSuitBean suitBean = TableManager.GetXQEquipSuitData(data.suitTid);
            container.m_detailSuitIcon.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            // Pieces of this suit the owning hero wears; stays 0 when the model has no hero or no
            // matching entry, and the last matching entry wins.
            var num = 0;
            if (data.Hero() != null)
            {
                var suitList = data.Hero().suitList;
                for (int j = 0; j < suitList.Count; j++)
                {
                    if (suitList[j].tid == data.suitTid)
                    {
                        num = suitList[j].value;
                    }
                }
            }
            // e.g. num 2 and piece_num 4 append （2/4） after the suit name.
            container.m_detailSuitName.text = data.suitName + $"（{num}/{suitBean.piece_num}）";//套装名称
            container.m_detailSuitDesc.text = suitBean.describe;
        }

        /// <summary>
        /// Leaves the icon as it is when the cast fails, the model is null, or the equipment table
        /// has no entry for its tid.
        /// </summary>
        private void SetEquipIconDetail(GComponent ui, NewEquipModel data)
        {
            UI_EquipIcon item = FairyILRObject.Cast<UI_EquipIcon>(ui);
            if (item == null || data == null)
            {
                return;
            }
            if (TableManager.GetXQEquipData(data.tid) == null)
            {
                return;
            }

            item.m_quality.url = UICommonUtils.GetEquipFrameUrl(data.quality);//品质框
            item.m_icon.url = UICommonUtils.GetEquipIconUrl(data.tid);//装备图标
            item.m_equipLv.text = data.lv.ToString();//装备等级显示
            item.m_intensifyLv.text = data.intensifyLevel > 0 ? "+" + data.intensifyLevel : ""; //强化等级
            // Levels 1 to 14 show this background and exactly 15 shows the other one; 0 or above
            // 15 shows neither.
            item.m_intensifyBg.visible = data.intensifyLevel > 0 && data.intensifyLevel < 15; //强化等级（+1-+14）
            item.m_intensifyBg15.visible = data.intensifyLevel > 0 && data.intensifyLevel == 15;//强化等级（+15）
            item.m_lock.visible = data.haveLock == 1;
            item.m_new.visible = false;
            item.m_suit.url = UICommonUtils.GetEquipSuitUrl(data.suitTid);//套装
            item.m_heroIcon.visible = false;//英雄图标
        }
    }
}
