/*
 * Registers nineteen WorldMap wrapper classes with FairyGUI's object factory. Each class's URL is
 * paired with a creator, so building that package item yields the typed component instead of a
 * default one.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.WorldMap
{
	public class WorldMapBinder
	{
		/// <summary>
		/// Call this once, before the WorldMap package creates any of these items, because a
		/// registration affects only objects created after it. Items nested inside other components
		/// also go through the factory, so typed children come out of it as well.
		/// </summary>
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MapBtn.URL, () =>
			{
				// Each creator builds a new instance on every call. The object returned from
				// FairyILRObject.Collect is what the factory hands back, and FairyGUI then runs
				// its ConstructFromXML to bind the fields.
				return FairyILRObject.Collect(new UI_MapBtn());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MapMask.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapMask());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ActivityBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ActivityBtn());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortEnemiesCar.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortEnemiesCar());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortEventTipsView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortEventTipsView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortGoodsHintView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortGoodsHintView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortListView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortListView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortRecordText.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortRecordText());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_EscortTaskAndRecordView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_EscortTaskAndRecordView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PlayerItem.URL, () =>
			{
				return FairyILRObject.Collect(new UI_PlayerItem());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Point.URL, () =>
			{
				return FairyILRObject.Collect(new UI_Point());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_TabBtn.URL, () =>
			{
				return FairyILRObject.Collect(new UI_TabBtn());
			});
			// UI_WorldMapView and UI_NewWorldMapView are separate registrations, each keyed by its
			// own URL constant.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldMapView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_WorldMapView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ItemContext.URL, () =>
			{
				return FairyILRObject.Collect(new UI_ItemContext());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_NewWorldMapView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_NewWorldMapView());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WorldMap.URL, () =>
			{
				return FairyILRObject.Collect(new UI_WorldMap());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MapContent.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapContent());
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_MapInfo.URL, () =>
			{
				return FairyILRObject.Collect(new UI_MapInfo());
			});
		}
	}
}
