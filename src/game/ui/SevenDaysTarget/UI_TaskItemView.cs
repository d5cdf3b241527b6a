/*
 * Binds a SevenDaysTarget task component's title, item list, get button, money icon and count, and
 * red-point image to typed fields when FairyGUI constructs it from XML.
 */
using System.Linq;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.SevenDaysTarget
{
    public class UI_TaskItemView : GComponent
    {
	    public GTextField m_title;
	    public GList m_itemList;
	    public GButton m_getBtn;
	    public GLoader m_moneyIcon;
	    public GTextField m_moneyCount;
	    public GImage m_redPoint;

		public const string URL = "ui://h43ikyp7k8uq6";
	
		public static UI_TaskItemView CreateInstance()
		{
			return FairyILRObject.Cast<UI_TaskItemView>(UIPackage.CreateObject("SevenDaysTarget", "TaskItemView"));
		}

		public override void ConstructFromXML(XML xml)
		{	
			base.ConstructFromXML(xml);
			
			// Indices 2 through 7 are consecutive children. Inserting a child before them in the
			// package shifts every lookup and binds the wrong objects.
			m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
			m_itemList = FairyILRObject.Cast<GList>(GetChildAt(3));
			m_getBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
			m_moneyIcon = FairyILRObject.Cast<GLoader>(GetChildAt(5));
			m_moneyCount = FairyILRObject.Cast<GTextField>(GetChildAt(6));
			m_redPoint = FairyILRObject.Cast<GImage>(GetChildAt(7));
		
		}
	}
}
