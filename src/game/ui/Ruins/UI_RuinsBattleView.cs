/*
 * Binds the RuinsBattleView component's controller, loader, challenge button and first transition
 * to typed fields when FairyGUI constructs it from package XML.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Ruins
{
    public class UI_RuinsBattleView : GComponent
    {
	    public Controller m_closeMask;
	    public GLoader m_tipBg;
	    public GButton m_challengeBtn;
	    public Transition m_tween;

		public const string URL = "ui://sr9no6y8hf9s5";
	
		public static UI_RuinsBattleView CreateInstance()
		{
			return FairyILRObject.Cast<UI_RuinsBattleView>(UIPackage.CreateObject("Ruins", "RuinsBattleView"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			base.ConstructFromXML(xml);
			
			m_closeMask = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_tipBg = FairyILRObject.Cast<GLoader>(GetChildAt(1));
			m_challengeBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
			// Transitions have their own index list, and 0 is the first transition defined on the
			// component. This class only stores it and never plays it.
			m_tween = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
		
		}
	}
}
