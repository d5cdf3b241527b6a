/*
 * Typed view over one shop item cell, covering prices, name, icon, buy button and texts, a
 * discount badge and several overlay images. The fields are bound by child position when FairyGUI
 * constructs the component. Because ShopBinder registers this URL, items built from it, for
 * example by a list, come back as this class.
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
	public class UI_ShopItemView : GComponent
	{
		public GTextField m_originalPrice;
		public GGraph m_line;
		public GButton m_buyBtn;
		public GComponent m_itemIcon;
		public GTextField m_itemName;
		public GImage m_mask1;
		public GTextField m_buyText;
		public GTextField m_buyNumText;
		/// <summary>
		/// A GGroup is itself an entry in the display list, which is why it takes its own index,
		/// 10, like any other child.
		/// </summary>
		public GGroup m_buyGroup;
		public GImage m_disCountImg;
		public GTextField m_discountText;
		public GImage m_mask;
		public GImage m_sell_out_img;
		public const string URL = "ui://543utpvka92zh";

		public static UI_ShopItemView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ShopItemView>(UIPackage.CreateObject("Shop", "ShopItemView"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Children 0 and 6 are not bound, and every index from 1 onward must match the package
			// layout exactly.
			m_originalPrice = FairyILRObject.Cast<GTextField>(GetChildAt(1));
			m_line = FairyILRObject.Cast<GGraph>(GetChildAt(2));
			m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
			m_itemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(4));
			m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_mask1 = FairyILRObject.Cast<GImage>(GetChildAt(7));
			m_buyText = FairyILRObject.Cast<GTextField>(GetChildAt(8));
			m_buyNumText = FairyILRObject.Cast<GTextField>(GetChildAt(9));
			m_buyGroup = FairyILRObject.Cast<GGroup>(GetChildAt(10));
			m_disCountImg = FairyILRObject.Cast<GImage>(GetChildAt(11));
			m_discountText = FairyILRObject.Cast<GTextField>(GetChildAt(12));
			m_mask = FairyILRObject.Cast<GImage>(GetChildAt(13));
			m_sell_out_img = FairyILRObject.Cast<GImage>(GetChildAt(14));
		}
	}
}
