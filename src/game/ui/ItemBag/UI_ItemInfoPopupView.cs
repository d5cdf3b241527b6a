/*
 * Typed wrapper for ItemInfoPopupView. ConstructFromXML binds a nested component and three text
 * fields by display-list index once the base class has built the children.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_ItemInfoPopupView : GComponent
	{
		public GComponent m_item;
		public GTextField m_itemName;
		public GTextField m_describeText;
		public GTextField m_numText;
		public const string URL = "ui://wh8aofs5pw5z2";

		public static UI_ItemInfoPopupView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ItemInfoPopupView>(UIPackage.CreateObject("ItemBag", "ItemInfoPopupView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 and 4 are not bound, and indices 1, 2, 3 and 5 shift if the layout is
			// reordered.
			m_item = FairyILRObject.Cast<GComponent>(GetChildAt(1));
			m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			m_describeText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			m_numText = FairyILRObject.Cast<GTextField>(GetChildAt(5));
		}
	}
}
