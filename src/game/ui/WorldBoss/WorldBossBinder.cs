/*
 * Registers the six WorldBoss wrapper classes with FairyGUI's object factory, each under its own
 * URL constant. From then on, creating those package items produces these typed components.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.WorldBoss
{
	public class WorldBossBinder
	{
		/// <summary>
		/// Run this before any of these items is created, including through CreateInstance.
		/// Otherwise the package builds plain components and those casts fail.
		/// </summary>
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () =>
			{
				// The lambda runs on every creation and makes a fresh instance each time. The
				// factory gets whatever FairyILRObject.Collect returns.
				return FairyILRObject.Collect(new UI_Item());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldBossUnopenPopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_WorldBossUnopenPopupView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldBossDropPopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_WorldBossDropPopupView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldBossLimitPopupView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_WorldBossLimitPopupView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_screenComboBox_popup.URL, () =>
			{
				return FairyILRObject.Collect(new UI_screenComboBox_popup());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldBossView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_WorldBossView());
			});
		}
	}
}
