/*
 * Detail popup for one equipment model, placed next to a screen point. OnOpen takes an
 * EquipFitterPopupView.Arg and flips its y into a 1334-high layout. It then puts the container
 * left or right of that point, and above or below it. Name and icon come from the model, the
 * description from the item table, the primary attribute's minimum from the equip table, and the
 * suit from the suit table. Each section is left untouched when its table row is missing.
 * SetEquipIconDetail fills a separate equip icon component from a model and its equip table row.
 */
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.module.EquipFitter;
using game.tab;
using UnityEngine;
using game.ui.EquipFitter;

namespace game
{


    public class EquipDetailView : FairyBaseView<UI_EquipDetailView, object, object>
    {
        public new static readonly string Name = typeof(EquipDetailView).FullName;

        public EquipDetailView()
        {
            resPath = "ui/EquipFitter";
            lv      = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            EquipFitterBinder.BindAll();
            InitContainer(UI_EquipDetailView.CreateInstance());
        }

        public override void OnOpen(object param)
        {
            var arg = (EquipFitterPopupView.Arg) param;

            var            newEquipModel = arg.data;
            // The y axis is flipped against the 1334 layout height. For example, pos.y 1000
            // becomes 334.
            var            position      = new Vector2(arg.pos.x, 1334 - arg.pos.y);
            // Points right of 300 put the panel 355 to the left, and other points put it 100 to
            // the right. For example, x 400 gives 45 and x 200 gives 300.
            container.x = position.x > 300 ? position.x - 355f : position.x + 100;
            // Points below 760 keep their y, and lower ones move the panel up by 367. For example,
            // y 900 gives 533.
            container.y = position.y < 760 ? position.y : position.y - 367f;

            UICommonUtils.SetNewEquipIcon(container.m_detailEquipIcon, newEquipModel);
            container.m_detailEquipName.text = newEquipModel.name;
            var     xqItemBean = TableManager.GetXQItemData(newEquipModel.tid);
            if (xqItemBean != null)
            {
                container.m_detailEquipDesc.text = xqItemBean.desc;
            }

            var     equipData = TableManager.GetXQEquipData(newEquipModel.tid);
            if (equipData != null && equipData.basics_att_primary != null)
            {
                // Only the first primary attribute entry is shown; its attribute field is
                // converted to the int id the attribute table is keyed by.
                var mainAttr = TableManager.GetXQAttrData(System.Convert.ToInt32(equipData.basics_att_primary[0].attribute));
                if (mainAttr != null)
                {
                    container.m_detailMainAttrName.text = mainAttr.name;
                    // Percent units are multiplied by 100 without rounding, so attr_min 0.05 shows
                    // as "5%".
                    container.m_detailMainAttrValue.text = mainAttr.unit == "%"
                            ? $"{equipData.basics_att_primary[0].attr_min * 100}%" : $"{equipData.basics_att_primary[0].attr_min}";
                }
            }

            container.m_addAttrText.text = "随机赋予4点能力值。";
            // Like the primary attribute, this uses equipData and its first suit entry only when
            // they are present.
            var xqEquipSuitData        = equipData != null && equipData.suit != null && equipData.suit.Any()
                    ? TableManager.GetXQEquipSuitData(equipData.suit[0]) : null;
            if (xqEquipSuitData != null)
            {
                container.m_detailSuitIcon.url = UICommonUtils.GetEquipSuitUrl(xqEquipSuitData.id);
                container.m_detailSuitName.text = xqEquipSuitData.name;
                container.m_detailSuitDesc.text = xqEquipSuitData.describe;
            }
        }

        private void SetEquipIconDetail(GComponent ui, NewEquipModel data)
        {
            // If the cast yields no UI_EquipIcon, or the model is null, nothing is changed.
            var item = FairyILRObject.Cast<UI_EquipIcon>(ui);
            if (item == null || data == null)
            {
                return;
            }

            var xqEquipData = TableManager.GetXQEquipData(data.tid);
            if (xqEquipData == null)
            {
                return;
            }

            item.m_quality.url           = UICommonUtils.GetEquipFrameUrl(data.quality);
            item.m_icon.url              = UICommonUtils.GetEquipIconUrl(data.tid);
            item.m_equipLv.text          = $"{data.lv}";
            // Levels 1–14 show m_intensifyBg and level 15 shows m_intensifyBg15. Level 0 shows
            // neither background and an empty level text.
            item.m_intensifyLv.text      = data.intensifyLevel > 0 ? $"+{data.intensifyLevel}" : "";
            item.m_intensifyBg.visible   = data.intensifyLevel > 0 && data.intensifyLevel < 15;
            item.m_intensifyBg15.visible = data.intensifyLevel > 0 && data.intensifyLevel == 15;
            // Only haveLock 1 counts as locked.
            item.m_lock.visible          = data.haveLock == 1;
            item.m_new.visible           = false;
            item.m_suit.url              = UICommonUtils.GetEquipSuitUrl(data.suitTid);
            item.m_heroIcon.visible = false;
        }
    }
}
