/*
 * Typed view over the NewTaskView component of the Task package. It holds a type controller, a
 * title, four tab buttons, four nested task panels and three red-dot images. ConstructFromXML
 * first lets the base class build the whole child tree, then stores each part by index. The nested
 * panels are UI_MainTaskView, UI_DailyTaskView, UI_AchieveTaskView and UI_OccupyTaskView objects.
 * CreateInstance creates the item by name. A set static delegate replaces either method.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Task
{
	public class UI_NewTaskView : GComponent
	{
		public Controller m_c_type;
		public GTextField m_taskTitleText;
		public GButton m_mainTaskBtn;
		public GButton m_dailyTaskBtn;
		public GButton m_achieveTaskBtn;
		public GButton m_brilTaskBtn;
		public UI_MainTaskView m_mainTaskPanel;
		public UI_DailyTaskView m_dailyTaskPanel;
		public UI_AchieveTaskView m_achieveTaskPanel;
		public UI_OccupyTaskView m_occupyTaskPanel;
		public GImage m_dailyRed;
		public GImage m_achieveRed;
		public GImage m_occupyRed;
		public const string URL = "ui://1i2d4rs9f02k1r";

		private static __XLua_Gen_Delegate961 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_NewTaskView CreateInstance()
		{
			__XLua_Gen_Delegate961 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_NewTaskView>(UIPackage.CreateObject("Task", "NewTaskView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			__XLua_Gen_Delegate1 __XLua_Gen_Delegate = __Hotfix0_ConstructFromXML;
			if (__XLua_Gen_Delegate != null)
			{
				__XLua_Gen_Delegate(this, xml);
				return;
			}
			// The base call builds every child, including the nested panels bound below, so it has
			// to run before any GetChildAt.
			base.ConstructFromXML(xml);
			this.m_c_type = FairyILRObject.Cast<Controller>(base.GetControllerAt(0));
			this.m_taskTitleText = FairyILRObject.Cast<GTextField>(base.GetChildAt(4));
			this.m_mainTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(5));
			this.m_dailyTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(6));
			this.m_achieveTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(7));
			this.m_brilTaskBtn = FairyILRObject.Cast<GButton>(base.GetChildAt(8));
			// Children 9 to 12 are cast to their panel classes, so each must have been created as
			// that class during the base call above.
			this.m_mainTaskPanel = FairyILRObject.Cast<UI_MainTaskView>(base.GetChildAt(9));
			this.m_dailyTaskPanel = FairyILRObject.Cast<UI_DailyTaskView>(base.GetChildAt(10));
			this.m_achieveTaskPanel = FairyILRObject.Cast<UI_AchieveTaskView>(base.GetChildAt(11));
			this.m_occupyTaskPanel = FairyILRObject.Cast<UI_OccupyTaskView>(base.GetChildAt(12));
			// Child 13 is skipped. The red-dot images at 14 to 16 belong to the daily, achieve and
			// occupy panels. The main and bril buttons have no red-dot field here.
			this.m_dailyRed = FairyILRObject.Cast<GImage>(base.GetChildAt(14));
			this.m_achieveRed = FairyILRObject.Cast<GImage>(base.GetChildAt(15));
			this.m_occupyRed = FairyILRObject.Cast<GImage>(base.GetChildAt(16));
		}

		public UI_NewTaskView()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_NewTaskView._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
