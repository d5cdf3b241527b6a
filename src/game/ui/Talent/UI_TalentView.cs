/*
 * Wraps the Talent screen: five buttons, a UI_Talent tree, a text field and an image.
 * CreateInstance builds it from the Talent package; ConstructFromXML then caches those children by
 * index, and the nested tree has already bound its own fields when the base created it. Each
 * method defers to its static delegate when one is set.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_TalentView : GComponent
	{
		public GButton m_heroInfoBtn;

		public GButton m_talentBtn;

		public GButton m_heroFosterBtn;

		public GButton m_closeBtn;

		public UI_Talent m_talent;

		public GTextField m_talentNumText;

		public GButton m_intimacyBtn;

		public GImage m_FosterRed;

		public const string URL = "ui://idcjf772x7aq0";

		private static global::XLua.__XLua_Gen_Delegate980 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_TalentView CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate980 _hotfix0_ = UI_TalentView.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_TalentView>(UIPackage.CreateObject("Talent", "TalentView"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_TalentView.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			// Child 0 and children 8 to 10 get no field; binding runs from 1 to 7, then jumps to
			// 11 for the image.
			this.m_heroInfoBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
			this.m_talentBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
			this.m_heroFosterBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
			this.m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
			// Child 5 is a UI_Talent only when TalentBinder.BindAll registered its URL before this
			// view was built.
			this.m_talent = FairyILRObject.Cast<UI_Talent>(GetChildAt(5));
			this.m_talentNumText = FairyILRObject.Cast<GTextField>(GetChildAt(6));
			this.m_intimacyBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
			this.m_FosterRed = FairyILRObject.Cast<GImage>(GetChildAt(11));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public UI_TalentView()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TalentView._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
