/*
 * Binds the RuinsView component's title and rule texts, close button, list and a nested component
 * to typed fields during ConstructFromXML.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Ruins
{
    public class UI_RuinsView : GComponent
    {
	    public GTextField m_title;
	    public GTextField m_rule;
	    public GButton m_closeBtn;
	    public GList m_list;
	    public GComponent m_privilegedPlayer;

		public const string URL = "ui://sr9no6y8gyh11";
	
		public static UI_RuinsView CreateInstance()
		{
			return FairyILRObject.Cast<UI_RuinsView>(UIPackage.CreateObject("Ruins", "RuinsView"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			base.ConstructFromXML(xml);
			
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			m_rule = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_list = FairyILRObject.Cast<GList>(GetChildAt(8));
			// The nested component is typed as a plain GComponent, so its own parts are reached
			// through the GComponent API. Children 0, 1, 3, 4 and 6 are not bound.
			m_privilegedPlayer = FairyILRObject.Cast<GComponent>(GetChildAt(9));
		
		}
	}
}
