/*
 * Typed wrapper for the BagItemIcon component. ConstructFromXML binds child 0 as a nested
 * component and child 1 as a text field, so callers fill both without looking them up by name.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_BagItemIcon : GComponent
	{
		public GComponent m_item;
		public GTextField m_num;
		public const string URL = "ui://wh8aofs5pw5za";

		public static UI_BagItemIcon CreateInstance()
		{
			return FairyILRObject.Cast<UI_BagItemIcon>(UIPackage.CreateObject("ItemBag", "BagItemIcon"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
			m_num = FairyILRObject.Cast<GTextField>(GetChildAt(1));
		}
	}
}
