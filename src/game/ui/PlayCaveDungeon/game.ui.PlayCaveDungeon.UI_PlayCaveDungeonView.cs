/*
 * Typed view of the "PlayCaveDungeonView" item in the PlayCaveDungeon package. After the base
 * build from xml, it binds a title, close button, map list, key image, mask loader, movie clip and
 * description to fields by child position. As with the Pay views, a set static delegate replaces
 * the constructor hook, CreateInstance or ConstructFromXML as a whole.
 */
using FairyGUI;
namespace game.ui.PlayCaveDungeon
{
	public class UI_PlayCaveDungeonView : GComponent
	{
		public GTextField m_title;
		public GButton m_closeBtn;
		public GList m_map;
		public GImage m_key1;
		public GLoader m_mask;
		public GMovieClip m_activeCellClip;
		public GTextField m_desc;
		public const string URL = "ui://7iskhv1tamjo0";
		private static XLua.__XLua_Gen_Delegate1088 __Hotfix0_CreateInstance;
		private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
		private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;
		public UI_PlayCaveDungeonView()
		{
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
		public static UI_PlayCaveDungeonView CreateInstance()
		{
			if (__Hotfix0_CreateInstance != null)
			{
				return __Hotfix0_CreateInstance();
			}
			// This looks in the PlayCaveDungeon package, not Pay. The object is only this class if
			// URL has a registered creator before this call.
			return FairyILRObject.Cast<UI_PlayCaveDungeonView>(UIPackage.CreateObject("PlayCaveDungeon", "PlayCaveDungeonView"));
		}
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// A set delegate skips the base build and the field binding alike.
			if (__Hotfix0_ConstructFromXML != null)
			{
				__Hotfix0_ConstructFromXML(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Children 0 to 4 and 6 to 9 have no field. The title is child 5, and the rest form
			// one run from 10 to 15.
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
			m_map = FairyILRObject.Cast<GList>(GetChildAt(11));
			m_key1 = FairyILRObject.Cast<GImage>(GetChildAt(12));
			m_mask = FairyILRObject.Cast<GLoader>(GetChildAt(13));
			m_activeCellClip = FairyILRObject.Cast<GMovieClip>(GetChildAt(14));
			m_desc = FairyILRObject.Cast<GTextField>(GetChildAt(15));
		}
	}
}
