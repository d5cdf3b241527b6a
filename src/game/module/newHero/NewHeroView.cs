/*
 * Shows one hero's attributes in a closable window. OnOpen stores the hero and sizes the list, and
 * FairyGUI then calls AttrRender once per row to fill it.
 */
using com.fentavan.mvc;
using com.fentavan.utils;
using DG.Tweening;
using FairyGUI;
using game.fairy;
using game.proto;
using game.protocol;
using game.ui.NewHero;
using UnityEngine;
using XLua;

namespace game.module.newHero
{
	public class NewHeroView : FairyBaseView<UI_NewHeroView, object, object>
	{
		public static readonly string Name = typeof(NewHeroView).FullName;

		public NewHeroModel hero;

		public NewHeroView()
		{
			resPath = "ui/NewHero";
			lv = MvcConst.View_Lv_2;
		}

		public override void Init()
		{
			game.ui.NewHero.NewHeroBinder.BindAll();
			InitContainer(UI_NewHeroView.CreateInstance());
			container.m_closeBtn.onClick.Add(Close);
			container.m_lvUp.m_attrList.itemRenderer = AttrRender;
		}

		private void AttrRender(int index, GObject item)
		{
			var model = FairyILRObject.Cast<UI_AttrValue>(item);
			
			var after = hero.panelAttrList[index];
			var before = hero.baseAttrList[index];
			// The row index is used on both panelAttrList and baseAttrList, so baseAttrList must
			// be at least as long. A zero value shows "0" instead of valueStr, and a changed value
			// gets LoseValue of the base value appended.
			model.m_attrNum.text = after.valueOrigin == 0 ? "0" : after.valueStr;
			if (before.valueOrigin != after.valueOrigin)
			{
				model.m_attrNum.text += after.LoseValue(before.valueOrigin);
			}

			model.m_attrName.text = after.name;
		}

		public override void OnOpen(object param)
		{
			hero = (NewHeroModel) param;
			// Setting numItems makes the list render its rows, so hero must be assigned first.
			container.m_lvUp.m_attrList.numItems = hero.panelAttrList.Count;
		}
	}
}
