/*
 * Typed wrapper for HeroSelectView, built from the ItemBag package. ConstructFromXML runs the base
 * XML build first, so that children and controllers exist. It then caches the first controller and
 * nine children by index: two buttons, two lists, three loaders and a text field.
 */
namespace game.ui.ItemBag
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_HeroSelectView : GComponent
	{
		public Controller m_c1;
		public GButton m_confirmBtn;
		public GButton m_closeBtn;
		public GList m_heroList;
		public GLoader m_icon;
		public GLoader m_frame;
		public GLoader m_jobIcon;
		public GTextField m_heroName;
		public GList m_starList;
		public const string URL = "ui://wh8aofs5nyji17";

		public static UI_HeroSelectView CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroSelectView>(UIPackage.CreateObject("ItemBag", "HeroSelectView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Indices 8 to 16 skip children 0–7 and 11, which stay unbound.
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
			m_heroList = FairyILRObject.Cast<GList>(GetChildAt(10));
			m_icon = FairyILRObject.Cast<GLoader>(GetChildAt(12));
			m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(13));
			m_jobIcon = FairyILRObject.Cast<GLoader>(GetChildAt(14));
			m_heroName = FairyILRObject.Cast<GTextField>(GetChildAt(15));
			m_starList = FairyILRObject.Cast<GList>(GetChildAt(16));
		}
	}
}
