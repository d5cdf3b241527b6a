/*
 * A typed wrapper for the World package's MessageLittleBox. ConstructFromXML binds its fold
 * controller, two buttons and the message list by position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.World
{
	public partial class UI_MessageLittleBox : GComponent
	{
		public Controller m_isUnfold;
		public GButton m_unfoldBtn;
		public GButton m_messageBtn;
		public GList m_messageList;
		public const string URL = "ui://yqgrwex9wh773d";

		public static UI_MessageLittleBox CreateInstance()
		{
			return (UI_MessageLittleBox)UIPackage.CreateObject("World", "MessageLittleBox");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isUnfold = GetControllerAt(0);
			// Child 0 is left unbound. Lookups go by position, so reordering children in the
			// package breaks these casts.
			m_unfoldBtn = (GButton)GetChildAt(1);
			m_messageBtn = (GButton)GetChildAt(2);
			m_messageList = (GList)GetChildAt(3);
		}
	}
}
