/*
 * Typed wrapper for ItemBagView. After the base build, ConstructFromXML caches the first
 * controller as m_tab, along with two buttons and a list.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_ItemBagView : GComponent
	{
		public Controller m_tab;
		public GButton m_equipBtn;
		public GButton m_artifactBtn;
		public GList m_itemList;
		public const string URL = "ui://wh8aofs5pw5z0";

		public static UI_ItemBagView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ItemBagView>(UIPackage.CreateObject("ItemBag", "ItemBagView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_tab = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Indices 4, 6 and 14 leave the other children unbound and must track the editor's
			// child order.
			m_equipBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
			m_artifactBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
			m_itemList = FairyILRObject.Cast<GList>(GetChildAt(14));
		}
	}
}
