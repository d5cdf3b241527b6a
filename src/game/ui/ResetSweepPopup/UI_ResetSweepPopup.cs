/*
 * Exposes the parts of the ResetSweepPopup component as typed fields. CreateInstance builds the
 * component from the package, and during that build FairyGUI calls ConstructFromXML, which looks
 * up one controller and five children by index.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.ResetSweepPopup
{
    public class UI_ResetSweepPopup : GComponent
    {
	    public Controller m_type;
	    public GButton m_closeBtn;
	    public GTextField m_title;
	    public GButton m_cancelBtn;
	    public GButton m_confirmBtn;
	    public GTextField m_content;

		public const string URL = "ui://ltofniy2rc3t0";
	
		public static UI_ResetSweepPopup CreateInstance()
		{
			return FairyILRObject.Cast<UI_ResetSweepPopup>(UIPackage.CreateObject("ResetSweepPopup", "ResetSweepPopup"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			// The base call must come first because it creates the children and controllers that
			// the index lookups below read. Children 0, 2, 4 and 5 are left unbound.
			base.ConstructFromXML(xml);
			
			m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_content = FairyILRObject.Cast<GTextField>(GetChildAt(8));
		
		}
	}
}
