/*
 * Typed view over the Shop package's buy dialog that exposes seventeen children: eight buttons,
 * four plain text fields, a rich text field, an editable text input, a graph, a loader and a
 * nested item component. The fields are filled once, in ConstructFromXML, and stay null until
 * FairyGUI constructs the component from the package. CreateInstance returns this class only after
 * ShopBinder.BindAll has registered the URL.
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
	public class UI_ShopBuyView : GComponent
	{
		public GButton m_closeBtn;
		public GComponent m_shopItem;
		public GTextField m_itemName;
		public GTextField m_originalText;
		public GButton m_addBtn;
		public GButton m_subBtn;
		public GButton m_buyBtn;
		/// <summary>
		/// A GTextInput is editable, so the player can change its text directly as well as through
		/// any buttons.
		/// </summary>
		public GTextInput m_selectNumText;
		public GGraph m_discountImg;
		public GTextField m_orginalPriceText;
		/// <summary>
		/// Unlike the other price texts this is a GRichTextField, so its text can carry markup.
		/// </summary>
		public GRichTextField m_priceText;
		public GButton m_maximumBtn;
		public GButton m_minimumBtn;
		public GButton m_minusTenBtn;
		public GButton m_addTenBtn;
		public GLoader m_expendIcon;
		public GTextField m_priceText1;
		public const string URL = "ui://543utpvkrbb074j";

		public static UI_ShopBuyView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ShopBuyView>(UIPackage.CreateObject("Shop", "ShopBuyView"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Indices 0, 1, 3, 4, 5 and 13 are skipped, and the rest run from 2 to 22; inserting a
			// child before index 22 in the layout shifts every later binding.
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
			m_shopItem = FairyILRObject.Cast<GComponent>(GetChildAt(6));
			m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(7));
			m_originalText = FairyILRObject.Cast<GTextField>(GetChildAt(8));
			m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
			m_subBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
			m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
			m_selectNumText = FairyILRObject.Cast<GTextInput>(GetChildAt(12));
			m_discountImg = FairyILRObject.Cast<GGraph>(GetChildAt(14));
			m_orginalPriceText = FairyILRObject.Cast<GTextField>(GetChildAt(15));
			m_priceText = FairyILRObject.Cast<GRichTextField>(GetChildAt(16));
			m_maximumBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
			m_minimumBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
			m_minusTenBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
			m_addTenBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
			m_expendIcon = FairyILRObject.Cast<GLoader>(GetChildAt(21));
			m_priceText1 = FairyILRObject.Cast<GTextField>(GetChildAt(22));
		}
	}
}
