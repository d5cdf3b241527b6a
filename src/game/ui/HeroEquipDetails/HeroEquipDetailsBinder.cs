/*
 * Registers the custom classes for this package's items with FairyGUI's UIObjectFactory. When one
 * of these items is later created by its URL, the factory callback builds the matching class and
 * passes it through FairyILRObject.Collect.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroEquipDetails
{
	[Hotfix]
	[LuaCallCSharp]
	[ReflectionUse]
	public class HeroEquipDetailsBinder
	{
		/// <summary>
		/// Call this before any of these items is created. Objects built earlier keep their plain
		/// FairyGUI type and never run these classes' ConstructFromXML overrides.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension("ui://yi8bdx9ebcfh1", () => {return FairyILRObject.Collect(new UI_HeroEquipDetailsView());});
			UIObjectFactory.SetPackageItemExtension(UI_HeroEquipClickItem.URL, () => {return FairyILRObject.Collect(new UI_HeroEquipClickItem());});
			UIObjectFactory.SetPackageItemExtension("ui://yi8bdx9ehv0tf", () => {return FairyILRObject.Collect(new UI_HeroEquipWashItemBtn());});
			UIObjectFactory.SetPackageItemExtension(UI_EquipWashAttrItem.URL, () => {return FairyILRObject.Collect(new UI_EquipWashAttrItem());});
			UIObjectFactory.SetPackageItemExtension("ui://yi8bdx9eq3dzl", () => {return FairyILRObject.Collect(new UI_HeroEquipProgressBar());});
		}
	}
}
