/*
 * Extends GButton so the component keeps button behaviour, and binds its background graph,
 * red-point image and m_lcok image after the button base has built its children.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.SevenDaysTarget
{
    public class UI_dayItem : GButton
    {
	    public GGraph m_black_bg;
	    public GImage m_redPoint;
	    public GImage m_lcok;

		public const string URL = "ui://h43ikyp7oav9a";
	
		public static UI_dayItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_dayItem>(UIPackage.CreateObject("SevenDaysTarget", "dayItem"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			// GButton's base construction also sets up the button's own parts before these
			// lookups. Children 0, 2 and 3 stay unbound here.
			base.ConstructFromXML(xml);
			
			m_black_bg = FairyILRObject.Cast<GGraph>(GetChildAt(1));
			m_redPoint = FairyILRObject.Cast<GImage>(GetChildAt(4));
			m_lcok = FairyILRObject.Cast<GImage>(GetChildAt(5));
		
		}
	}
}
