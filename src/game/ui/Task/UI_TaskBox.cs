/*
 * Typed wrapper for the TaskBox component of the Task package. It exposes a state controller, an
 * image loader, a number text, a video image, a get text and a red-dot image. ConstructFromXML
 * binds them by index once the base class has built the component. CreateInstance creates the item
 * by name. A set static delegate replaces either method's body.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.Task
{
	public class UI_TaskBox : GComponent
	{
		public Controller m_c_state;
		public GLoader m_img;
		public GTextField m_num;
		public GImage m_videoImg;
		public GTextField m_getText;
		public GImage m_red;
		public const string URL = "ui://1i2d4rs9dekfw";

		private static __XLua_Gen_Delegate963 __Hotfix0_CreateInstance;

		private static __XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		public static UI_TaskBox CreateInstance()
		{
			__XLua_Gen_Delegate963 __XLua_Gen_Delegate = __Hotfix0_CreateInstance;
			if (__XLua_Gen_Delegate != null)
			{
				return __XLua_Gen_Delegate();
			}
			return FairyILRObject.Cast<UI_TaskBox>(UIPackage.CreateObject("Task", "TaskBox"));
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
			// Children 0 to 4 are bound consecutively. Inserting a child before any of them in the
			// package layout shifts every later field.
			this.m_img = FairyILRObject.Cast<GLoader>(base.GetChildAt(0));
			this.m_num = FairyILRObject.Cast<GTextField>(base.GetChildAt(1));
			this.m_videoImg = FairyILRObject.Cast<GImage>(base.GetChildAt(2));
			this.m_getText = FairyILRObject.Cast<GTextField>(base.GetChildAt(3));
			this.m_red = FairyILRObject.Cast<GImage>(base.GetChildAt(4));
		}

		public UI_TaskBox()
		{
			__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_TaskBox._c__Hotfix0_ctor;
			if (_c__Hotfix0_ctor != null)
			{
				_c__Hotfix0_ctor(this);
			}
		}
	}
}
