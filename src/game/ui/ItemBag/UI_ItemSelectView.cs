/*
 * Typed wrapper for ItemSelectView, created from the ItemBag package by CreateInstance.
 * ConstructFromXML lets the base class build the component from XML, then caches two controllers
 * and fourteen children into fields. Those children are a list, a slider, six buttons, four text
 * fields and two nested components. The fields are unset until that build has run.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_ItemSelectView : GComponent
	{
		public Controller m_c1;
		public Controller m_type;
		public GList m_itemList;
		public GTextField m_tipsText;
		public GSlider m_numSlider;
		public GButton m_minBtn;
		public GButton m_subBtn;
		public GButton m_addBtn;
		public GButton m_maxBtn;
		public GButton m_cancelBtn;
		public GButton m_getBtn;
		public GComponent m_itemIcon;
		public GTextField m_itemName;
		public GTextField m_currentHasNum;
		public GTextField m_getNum;
		public GComponent m_equipIcon;
		public const string URL = "ui://wh8aofs5pw5zb";

		public static UI_ItemSelectView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ItemSelectView>(UIPackage.CreateObject("ItemBag", "ItemSelectView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller order in the editor decides which controller lands in each field, so
			// swapping them there swaps their roles here.
			m_c1 = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_type = FairyILRObject.Cast<Controller>(GetControllerAt(1));
			// Children 0–4, 7 and 8 are unbound, and index 9 holds the slider.
			m_itemList = FairyILRObject.Cast<GList>(GetChildAt(5));
			m_tipsText = FairyILRObject.Cast<GTextField>(GetChildAt(6));
			m_numSlider = FairyILRObject.Cast<GSlider>(GetChildAt(9));
			m_minBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
			m_subBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
			m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
			m_maxBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
			m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
			m_getBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
			// Indices jump from 15 to 23 and then to 30, so children 16–22, 24, 28 and 29 stay
			// unbound. Any editor reordering must be mirrored here.
			m_itemIcon = FairyILRObject.Cast<GComponent>(GetChildAt(23));
			m_itemName = FairyILRObject.Cast<GTextField>(GetChildAt(25));
			m_currentHasNum = FairyILRObject.Cast<GTextField>(GetChildAt(26));
			m_getNum = FairyILRObject.Cast<GTextField>(GetChildAt(27));
			m_equipIcon = FairyILRObject.Cast<GComponent>(GetChildAt(30));
		}
	}
}
