/*
 * Button subclass for the SelectItem component. ConstructFromXML caches its first child as a
 * nested component once the base class has built it.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_SelectItem : GButton
	{
		public GComponent m_item;
		public const string URL = "ui://wh8aofs5pw5zf";

		public static UI_SelectItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_SelectItem>(UIPackage.CreateObject("ItemBag", "SelectItem"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
		}
	}
}
