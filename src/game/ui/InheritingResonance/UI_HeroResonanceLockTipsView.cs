/*
 * Typed wrapper for the HeroResonanceLockTipsView component. CreateInstance builds it from the
 * InheritingResonance package, and ConstructFromXML then caches four children into public fields
 * by display-list index.
 */
namespace game.ui.InheritingResonance
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_HeroResonanceLockTipsView : GComponent
	{
		public GButton m_closeBtn;
		public GButton m_unLockBtn;
		public GTextField m_tipsText;
		public GRichTextField m_costNum;
		public const string URL = "ui://vwz41relnxtq75g";

		public static UI_HeroResonanceLockTipsView CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroResonanceLockTipsView>(UIPackage.CreateObject("InheritingResonance", "HeroResonanceLockTipsView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Indices 5, 7, 8 and 9 follow the editor's child order, and children 0–4 and 6 stay
			// unbound. Reordering the layout shifts these bindings.
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
			m_unLockBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_tipsText = FairyILRObject.Cast<GTextField>(GetChildAt(8));
			m_costNum = FairyILRObject.Cast<GRichTextField>(GetChildAt(9));
		}
	}
}
