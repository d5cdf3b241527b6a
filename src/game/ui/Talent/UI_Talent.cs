/*
 * Wraps the talent tree component: eleven UI_LineWay connectors, twelve point buttons, a type
 * controller and two groups. FairyGUI creates it as child 5 of UI_TalentView or through
 * CreateInstance, then ConstructFromXML binds every member by index. The typed fields hold
 * UI_LineWay and button subclasses because TalentBinder registered those URLs. Each method runs
 * its static delegate instead of its body when one is set.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_Talent : GComponent
	{
		/// <summary>
		/// Controller 0 of the tree; the only controller this class binds.
		/// </summary>
		public Controller m_type;

		public UI_LineWay m_line1;

		public UI_LineWay m_line2;

		public UI_LineWay m_line3;

		public UI_LineWay m_line4;

		public UI_LineWay m_line5;

		public UI_LineWay m_line6;

		public UI_LineWay m_line7;

		public UI_LineWay m_line8;

		public UI_LineWay m_line9;

		public UI_LineWay m_line10;

		public UI_LineWay m_line11;

		public GGroup m_line;

		/// <summary>
		/// Field order follows child order, not the number in the name: point 11 comes first and
		/// points 10 and 9 come last.
		/// </summary>
		public UI_BtnTalentPointBig m_talentpoint11;

		public UI_BtnTalentPoint m_talentpoint1;

		public UI_BtnTalentPoint m_talentpoint0;

		public UI_BtnTalentPoint m_talentpoint2;

		public UI_BtnTalentPoint m_talentpoint3;

		public UI_BtnTalentPoint m_talentpoint4;

		public UI_BtnTalentPoint m_talentpoint5;

		public UI_BtnTalentPoint m_talentpoint6;

		public UI_BtnTalentPoint m_talentpoint7;

		public UI_BtnTalentPoint m_talentpoint8;

		public UI_BtnTalentPoint m_talentpoint10;

		public UI_BtnTalentPoint m_talentpoint9;

		public GGroup m_point;

		public const string URL = "ui://idcjf772x7aqg";

		private static global::XLua.__XLua_Gen_Delegate977 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_Talent CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate977 _hotfix0_ = UI_Talent.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_Talent>(UIPackage.CreateObject("Talent", "Talent"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_Talent.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Lines bind at index N minus 1: m_line1 is child 0 and m_line11 is child 10.
			this.m_line1 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(0));
			this.m_line2 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(1));
			this.m_line3 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(2));
			this.m_line4 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(3));
			this.m_line5 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(4));
			this.m_line6 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(5));
			this.m_line7 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(6));
			this.m_line8 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(7));
			this.m_line9 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(8));
			this.m_line10 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(9));
			this.m_line11 = FairyILRObject.Cast<UI_LineWay>(GetChildAt(10));
			// Child 11 is the group after the lines, which splits the children into lines at 0 to
			// 10 and points at 12 to 23.
			this.m_line = FairyILRObject.Cast<GGroup>(GetChildAt(11));
			// Point indexes are out of numeric order: point 11 is child 12, point 1 is 13, point 0
			// is 14, points 2 to 8 are 15 to 21, point 10 is 22 and point 9 is 23. Reordering any
			// child in the editor shifts these positions.
			this.m_talentpoint11 = FairyILRObject.Cast<UI_BtnTalentPointBig>(GetChildAt(12));
			this.m_talentpoint1 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(13));
			this.m_talentpoint0 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(14));
			this.m_talentpoint2 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(15));
			this.m_talentpoint3 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(16));
			this.m_talentpoint4 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(17));
			this.m_talentpoint5 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(18));
			this.m_talentpoint6 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(19));
			this.m_talentpoint7 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(20));
			this.m_talentpoint8 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(21));
			this.m_talentpoint10 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(22));
			this.m_talentpoint9 = FairyILRObject.Cast<UI_BtnTalentPoint>(GetChildAt(23));
			// Last bound child; the tree needs at least 25 children, since index 24 is read.
			this.m_point = FairyILRObject.Cast<GGroup>(GetChildAt(24));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_Talent()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_Talent._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
