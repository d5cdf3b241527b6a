/*
 * Typed view over the TaskView component of the Task package. It holds a selection controller, a
 * return button and title, main and daily tab buttons, main and daily task lists, a liveness
 * progress bar, text and list, a group, two red-dot images and a generic component.
 * ConstructFromXML binds these by index after the base class has built the component.
 * CreateInstance creates the item by name. A set static delegate replaces either method's body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Task
{
	public class UI_TaskView : GComponent
	{
		public Controller m_selectIndex;
		public GButton m_returnBtn;
		public GTextField m_taskTitleText;
		public GList m_mainTaskList;
		public UI_MainTaskInfoItem m_mainTask;
		public GButton m_mainTaskBtn;
		public GButton m_dailyTaskBtn;
		public GProgressBar m_dailyTaskProgress;
		public GTextField m_livenessText;
		public GList m_dailyTaskList;
		public GList m_livenessList;
		public GGroup m_up;
		public GImage m_dailyTaskRedPoint;
		public GImage m_mainTaskRedPoint;
		public GComponent m_privilegedPlayer;
		public const string URL = "ui://1i2d4rs9pksm13";

		private static __XLua_Gen_Delegate964 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_TaskView CreateInstance()
		{
			__XLua_Gen_Delegate964 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_TaskView>(UIPackage.CreateObject("Task", "TaskView"));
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
			this.m_selectIndex = FairyILRObject.Cast<Controller>(base.GetControllerAt(0));
			// Children 0, 1, 3, 4, 6, 9, 12 to 14 and 16 are not exposed. The fields below follow
			// child index order.
			this.m_returnBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(2));
			this.m_taskTitleText = FairyILRObject.Cast<GTextField>(base.GetChildAt(5));
			this.m_mainTaskList = FairyILRObject.Cast<GList>(base.GetChildAt(7));
			// The cast expects child 8 to have been created as UI_MainTaskInfoItem.
			this.m_mainTask = FairyILRObject.Cast<UI_MainTaskInfoItem>(base.GetChildAt(8));
			this.m_mainTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(10));
			this.m_dailyTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(11));
			this.m_dailyTaskProgress = FairyILRObject.Cast<GProgressBar>(base.GetChildAt(15));
			this.m_livenessText = FairyILRObject.Cast<GTextField>(base.GetChildAt(17));
			this.m_dailyTaskList = FairyILRObject.Cast<GList>(base.GetChildAt(18));
			this.m_livenessList = FairyILRObject.Cast<GList>(base.GetChildAt(19));
			// In FairyGUI a group is itself a child of the component, so m_up takes an index slot
			// like any other child.
			this.m_up = FairyILRObject.Cast<GGroup>(base.GetChildAt(20));
			this.m_dailyTaskRedPoint = FairyILRObject.Cast<GImage>(base.GetChildAt(21));
			this.m_mainTaskRedPoint = FairyILRObject.Cast<GImage>(base.GetChildAt(22));
			// Typed only as GComponent, so this field offers just the base component API.
			this.m_privilegedPlayer = FairyILRObject.Cast<GComponent>(base.GetChildAt(23));
		}

		public UI_TaskView()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TaskView._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
