/*
 * Popup listing every added attribute an equipment piece can carry, each with its maximum value.
 * OnOpen takes an equip id, keeps that equip's good_attribute_type rows and sets the list length.
 * The virtual list then calls ItemRenderer per row, which looks up the attribute's name and unit.
 */
using System.Collections.Generic;
using game.fairy;
using game.ui.EquipShowAddAttr;
using game.ui.Common;
using com.fentavan.mvc;
using com.fentavan.mvc.view;
using game.tab;
using UnityEngine;
using FairyGUI;
using UI_AttrItem = game.ui.EquipShowAddAttr.UI_AttrItem;

namespace game
{
	public class EquipShowAddAttrView : FairyBaseView<UI_EquipShowAddAttrView, object, object>
	{
		public static readonly string Name = typeof(EquipShowAddAttrView).FullName;

		private List<EquipGood_attribute_typeBean> list;

		public EquipShowAddAttrView()
		{
			resPath = "ui/EquipShowAddAttr";
			lv = MvcConst.View_Lv_2;
			layer = MvcConst.Top_Layer;
		}

		public override void Init()
		{
			EquipShowAddAttrBinder.BindAll();
			InitContainer(UI_EquipShowAddAttrView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334); //背景点击事件
            // The renderer is attached once here, before OnOpen sets numItems and rows start to
            // render.
            container.m_content.itemRenderer = ItemRenderer;
		}

		public override void OnOpen(object param)
		{
			base.OnOpen(param);
			UI_PopupFrame uI_PopupFrame = FairyILRObject.Cast<UI_PopupFrame>(container.m_popupFrame);
            OnClick(uI_PopupFrame.m_closeBtn.onClick, OnCloseBtn);
            // The parameter must be a boxed int equip id; anything else makes the unboxing cast
            // throw.
            EquipBean equipsBean = TableManager.GetEquipData((int)param);
			list = equipsBean.good_attribute_type;
			container.m_content.numItems = list.Count;
		}

		private void ItemRenderer(int index, GObject item)
		{
            EquipGood_attribute_typeBean type = list[index];
			UI_AttrItem uI_AttrItem = FairyILRObject.Cast<UI_AttrItem>(item);
			AttrBean attrData = TableManager.GetAttrData(type.attribute);
			// An attribute missing from the attribute table shows a placeholder name and the raw
			// cap.
			if (attrData == null)
			{
				uI_AttrItem.m_name.text = "???";
				uI_AttrItem.m_value.text = string.Format("{0}", type.attr_max);
				return;
			}
			uI_AttrItem.m_name.text = attrData.name;
			// Percent units use the P1 format, so a cap of 0.125 shows as 12.5 with a percent
			// sign, laid out by the current culture.
			uI_AttrItem.m_value.text = (attrData.unit == "%") ? string.Format("{0:P1}", type.attr_max) : string.Format("{0}", type.attr_max);
		}

		private void OnCloseBtn(EventContext context)
		{
			Close();
        }
	}
}
