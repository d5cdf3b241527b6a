/*
 * Holds typed references to an item component's parts: two controllers, a title, a reward list, a
 * challenge button and a lock tip. ConstructFromXML fills them once FairyGUI has built the
 * component.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Ruins
{
    public class UI_Item : GComponent
    {
	    public Controller m_isLock;
	    public Controller m_isPass;
	    public GTextField m_title;
	    public GList m_rewardsList;
	    public GButton m_challengeBtn;
	    public GTextField m_lockTip;

		public const string URL = "ui://sr9no6y8gyh12";
	
		public static UI_Item CreateInstance()
		{
			return FairyILRObject.Cast<UI_Item>(UIPackage.CreateObject("Ruins", "Item"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			base.ConstructFromXML(xml);
			
			// Controllers are indexed separately from children, so controller 0 and child 0 are
			// unrelated. Children 0 and 4 are not bound, and every index must match the package
			// layout.
			m_isLock = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_isPass = FairyILRObject.Cast<Controller>(GetControllerAt(1));
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(1));
			m_rewardsList = FairyILRObject.Cast<GList>(GetChildAt(2));
			m_challengeBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
			m_lockTip = FairyILRObject.Cast<GTextField>(GetChildAt(5));
		
		}
	}
}
