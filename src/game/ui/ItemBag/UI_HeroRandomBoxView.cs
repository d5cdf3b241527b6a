/*
 * Typed wrapper for HeroRandomBoxView, created from the ItemBag package. ConstructFromXML caches a
 * list and two buttons after the base build.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_HeroRandomBoxView : GComponent
	{
		public GList m_heroList;
		public GButton m_confirmBtn;
		public GButton m_closeBtn;
		public const string URL = "ui://wh8aofs5i31p1e";

		public static UI_HeroRandomBoxView CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroRandomBoxView>(UIPackage.CreateObject("ItemBag", "HeroRandomBoxView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 5 are not bound, and indices 6 to 8 must match the editor's child
			// order.
			m_heroList = FairyILRObject.Cast<GList>(GetChildAt(6));
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
		}
	}
}
