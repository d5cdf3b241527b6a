/*
 * Wraps the JourneyBattle JourneyBattleView component, binding two controllers and ten children by
 * fixed index after the base XML build. Three of those children are the nested UI_Content and two
 * UI_SpeedBtn subclasses, which have those types only if JourneyBattleBinder ran first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.JourneyBattle
{
	public class UI_JourneyBattleView : GComponent
	{
		public Controller m_speedScale;
		public Controller m_haveScore;
		public GTextField m_title;
		public GLoader m_bg;
		public GButton m_surrenderBtn;
		public UI_Content m_fightReport;
		public GButton m_helpBtn;
		public GComponent m_battleScene;
		public GList m_campList;
		public UI_SpeedBtn m_speed1Btn;
		public UI_SpeedBtn m_speed2Btn;
		public GTextField m_score;
		public const string URL = "ui://653sm0vqbyi21";

		public static UI_JourneyBattleView CreateInstance()
		{
			return FairyILRObject.Cast<UI_JourneyBattleView>(UIPackage.CreateObject("JourneyBattle", "JourneyBattleView"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller indices follow the order controllers are defined on the component,
			// separately from child indices.
			m_speedScale = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			m_haveScore = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(1));
			// Children 0 to 2, 6, 13 and 14 are unbound but still counted, so any change to the
			// layout order shifts every index after it.
			m_title = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(3));
			m_bg = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(4));
			m_surrenderBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(5));
			m_fightReport = FairyILRObject.Cast<UI_Content>(GetChildAt(7));
			m_helpBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(8));
			m_battleScene = FairyILRObject.Cast<FairyGUI.GComponent>(GetChildAt(9));
			m_campList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(10));
			m_speed1Btn = FairyILRObject.Cast<UI_SpeedBtn>(GetChildAt(11));
			m_speed2Btn = FairyILRObject.Cast<UI_SpeedBtn>(GetChildAt(12));
			m_score = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(15));
		}
	}
}
