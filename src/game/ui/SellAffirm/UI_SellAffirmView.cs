/*
 * Binds the SellAffirmView component's title and content texts, confirm and close buttons and
 * reward list to typed fields. CreateInstance builds the component by package and item name, and
 * ConstructFromXML fills the fields.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.SellAffirm
{
    public class UI_SellAffirmView : GComponent
    {
	    public GTextField m_titleText;
	    public GTextField m_content;
	    public GButton m_confirmBtn;
	    public GButton m_closeBtn;
	    public GList m_rewardList;

		public const string URL = "ui://yu3awd4kqqxr0";
	
		public static UI_SellAffirmView CreateInstance()
		{
			return FairyILRObject.Cast<UI_SellAffirmView>(UIPackage.CreateObject("SellAffirm", "SellAffirmView"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			base.ConstructFromXML(xml);
			
			// Lookups start at child 3 because children 0 to 2 and 4 are not bound. Each position
			// must match the package layout exactly.
			m_titleText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
			m_content = FairyILRObject.Cast<GTextField>(GetChildAt(5));
			m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			m_rewardList = FairyILRObject.Cast<GList>(GetChildAt(8));
		
		}
	}
}
