/*
 * Wraps a Talent connector piece whose only bound member is the controller stored as m_isLight.
 * UIPackage.CreateObject builds it and ConstructFromXML caches controller 0 after the base setup;
 * with a static delegate set, that delegate runs instead of the method body.
 */
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Talent
{
	public class UI_LineWay : GComponent
	{
		public Controller m_isLight;

		public const string URL = "ui://idcjf772xa58u";

		private static global::XLua.__XLua_Gen_Delegate976 __Hotfix0_CreateInstance;

		private static global::XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;

		public static UI_LineWay CreateInstance()
		{
			global::XLua.__XLua_Gen_Delegate976 _hotfix0_ = UI_LineWay.__Hotfix0_CreateInstance;
			if (_hotfix0_ != null)
			{
				return _hotfix0_();
			}
			return FairyILRObject.Cast<UI_LineWay>(UIPackage.CreateObject("Talent", "LineWay"));
		}

		public override void ConstructFromXML(global::FairyGUI.Utils.XML xml)
		{
			global::XLua.__XLua_Gen_Delegate1 _hotfix0_ = UI_LineWay.__Hotfix0_ConstructFromXML;
			if (_hotfix0_ != null)
			{
				_hotfix0_(this, xml);
				return;
			}
			base.ConstructFromXML(xml);
			this.m_isLight = FairyILRObject.Cast<Controller>(GetControllerAt(0));
		}

		private static global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

		/// <summary>
		/// GComponent's constructor has already run when this body starts, so the delegate receives
		/// an object whose base part is initialised.
		/// </summary>
		public UI_LineWay()
		{
			global::XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor = UI_LineWay._c__Hotfix0_ctor;
			_c__Hotfix0_ctor?.Invoke(this);
		}

		private void __callBase_ConstructFromXML(global::FairyGUI.Utils.XML P_0)
		{
			base.ConstructFromXML(P_0);
		}
	}
}
