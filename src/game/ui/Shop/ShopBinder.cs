/*
 * Registers the five Shop package components with FairyGUI's object factory and defines
 * UI_BagItem, an item cell exposing its name text and icon component. Once BindAll has run, any
 * creation of one of these URLs comes back as the matching class with its fields bound, including
 * creation from inside another component's layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace game.ui.Shop
{
	public class ShopBinder
	{
		public static void BindAll()
		{
			// Each call maps one URL to a lambda that returns a new instance per request, passed
			// through FairyILRObject.Collect.
			UIObjectFactory.SetPackageItemExtension(UI_PayHintView.URL, () => { return FairyILRObject.Collect(new UI_PayHintView()); });
			UIObjectFactory.SetPackageItemExtension(UI_ShopView.URL, () => { return FairyILRObject.Collect(new UI_ShopView()); });
			UIObjectFactory.SetPackageItemExtension(UI_ShopItemView.URL, () => { return FairyILRObject.Collect(new UI_ShopItemView()); });
			UIObjectFactory.SetPackageItemExtension(UI_ShopBuyView.URL, () => { return FairyILRObject.Collect(new UI_ShopBuyView()); });
			UIObjectFactory.SetPackageItemExtension(UI_BagItem.URL, () => { return FairyILRObject.Collect(new UI_BagItem()); });
		}
	}

	public class UI_BagItem : GComponent
	{
		public GTextField m_itemName;
		public GComponent m_itemIcon;
		public const string URL = "ui://543utpvkt8hc46";

		public static UI_BagItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_BagItem>(UIPackage.CreateObject("Shop", "BagItem"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Child 0 is taken as the name field and child 1 as the icon; both positions follow
			// the package layout.
			m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(0));
			m_itemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(1));
		}
	}
}
