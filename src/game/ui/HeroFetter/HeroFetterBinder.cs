/*
 * Registers the custom classes for the HeroFetter package with FairyGUI's UIObjectFactory. Each
 * registration uses that class's URL constant, so creating an item by URL builds the matching
 * class through FairyILRObject.Collect.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroFetter
{
	[Hotfix]
	[LuaCallCSharp]
	[ReflectionUse]
	public class HeroFetterBinder
	{
		/// <summary>
		/// Must run before any HeroFetter item is created; otherwise those items skip the field
		/// binding in ConstructFromXML.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_AttrText.URL, () => {return FairyILRObject.Collect(new UI_AttrText());});
			UIObjectFactory.SetPackageItemExtension(UI_HeroFetterTipsView.URL, () => {return FairyILRObject.Collect(new UI_HeroFetterTipsView());});
			UIObjectFactory.SetPackageItemExtension(UI_HeroFetterView.URL, () => {return FairyILRObject.Collect(new UI_HeroFetterView());});
			UIObjectFactory.SetPackageItemExtension(UI_FetterItem.URL, () => {return FairyILRObject.Collect(new UI_FetterItem());});
			UIObjectFactory.SetPackageItemExtension(UI_HeroItem.URL, () => {return FairyILRObject.Collect(new UI_HeroItem());});
		}
	}
}
