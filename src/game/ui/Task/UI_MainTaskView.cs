/*
 * Typed view over the MainTaskView component of the Task package. It exposes a state controller,
 * an award list, four task text labels, a go button and a UI_GetAwardBtn. ConstructFromXML binds
 * them by index after the base class builds the component. CreateInstance creates the item by
 * package and item name. A set static delegate replaces either method's body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Task
{
	public class UI_MainTaskView : GComponent
	{
		public Controller m_c_state;
		public GList m_awardList;
		public GTextField m_taskNameLabel;
		public GTextField m_taskGoalLabel;
		public GTextField m_taskDescLabel;
		public GTextField m_taskGuideLabel;
		public GButton m_goTaskBtn;
		public UI_GetAwardBtn m_awardBtn;
		public const string URL = "ui://1i2d4rs9f02k1s";

		private static __XLua_Gen_Delegate960 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_MainTaskView CreateInstance()
		{
			__XLua_Gen_Delegate960 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_MainTaskView>(UIPackage.CreateObject("Task", "MainTaskView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			__XLua_Gen_Delegate1 __XLua_Gen_Delegate = __Hotfix0_ConstructFromXML;
			if (__XLua_Gen_Delegate != null)
			{
				__XLua_Gen_Delegate(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_c_state = FairyILRObject.Cast<Controller>(base.GetControllerAt(0));
			// Children 0 through 10 are not exposed. Binding starts at the award list at index 11
			// and runs consecutively to 17.
			this.m_awardList = FairyILRObject.Cast<GList>(base.GetChildAt(11));
			this.m_taskNameLabel = FairyILRObject.Cast<GTextField>(base.GetChildAt(12));
			this.m_taskGoalLabel = FairyILRObject.Cast<GTextField>(base.GetChildAt(13));
			this.m_taskDescLabel = FairyILRObject.Cast<GTextField>(base.GetChildAt(14));
			this.m_taskGuideLabel = FairyILRObject.Cast<GTextField>(base.GetChildAt(15));
			this.m_goTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(16));
			// The cast expects this child to have been created as UI_GetAwardBtn rather than a
			// plain button.
			this.m_awardBtn = FairyILRObject.Cast<UI_GetAwardBtn>(base.GetChildAt(17));
		}

		public UI_MainTaskView()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_MainTaskView._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
