/*
 * Typed wrapper for Item4, a shop entry with a name, a text named m_astrictTimeText, a nested
 * UI_ItemShop, a discount image and loader, an icon, a price, a buy button and a background
 * loader, plus an m_isBought controller. ConstructFromXML binds the controller and children 2
 * through 10 in order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_Item4 : GComponent
	{
		public Controller m_isBought;
		public GTextField m_astrictTimeText;
		public GTextField m_itemName;
		public UI_ItemShop m_item;
		public GImage m_discountBg;
		public GLoader m_discountText;
		public GLoader m_icon;
		public GTextField m_price;
		public GButton m_buyBtn;
		public GLoader m_mask_Bg;
		public const string URL = "ui://wdg7amh8wqc9l";

		public static UI_Item4 CreateInstance()
		{
			return FairyILRObject.Cast<UI_Item4>(UIPackage.CreateObject("Activity", "Item4"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isBought = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_astrictTimeText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			// UI_ItemShop is registered in BindAll under a literal URL, so this cast depends on
			// that literal matching this child's item.
			m_item = FairyILRObject.Cast<UI_ItemShop>(GetChildAt(4));
			m_discountBg = FairyILRObject.Cast<GImage>(GetChildAt(5));
			// Despite its name, this field is typed GLoader to match the package child, not a text
			// field.
			m_discountText = FairyILRObject.Cast<GLoader>(GetChildAt(6));
			m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(7));
			m_price = FairyILRObject.Cast<GTextField>(GetChildAt(8));
			m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
			m_mask_Bg = FairyILRObject.Cast<GLoader>(GetChildAt(10));
		}
	}
}
