/*
 * Typed view over the OccupyTaskView component of the Task package, exposing a state controller
 * and a task list. ConstructFromXML binds both by index after the base class builds the component.
 * CreateInstance creates the item by name. A set static delegate replaces either method.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Task
{
	public class UI_OccupyTaskView : GComponent
	{
		public Controller m_c_state;
		public GList m_taskList;
		public const string URL = "ui://1i2d4rs9lmrk2k";

		private static __XLua_Gen_Delegate962 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_OccupyTaskView CreateInstance()
		{
			__XLua_Gen_Delegate962 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_OccupyTaskView>(UIPackage.CreateObject("Task", "OccupyTaskView"));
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
			// The task list is the first child, index 0, and the controller is also at index 0.
			this.m_taskList = FairyILRObject.Cast<GList>(base.GetChildAt(0));
		}

		public UI_OccupyTaskView()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_OccupyTaskView._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
