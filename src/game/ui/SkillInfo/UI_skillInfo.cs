/*
 * Typed view of one skill entry, with a lock controller and the content and lock texts bound from
 * children 0 and 1 during construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace game.ui.SkillInfo
{
	public class UI_skillInfo : GComponent
	{
		public Controller m_lock;
		public GTextField m_content;
		public GTextField m_lockText;
		public const string URL = "ui://wg8t9za1t3fr3";

		public static UI_skillInfo CreateInstance()
		{
			return FairyILRObject.Cast<UI_skillInfo>(UIPackage.CreateObject("SkillInfo", "skillInfo"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Controller indices are separate from child indices, so both this controller and the
			// first text field use index 0 without conflict.
			m_lock = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			m_content = FairyILRObject.Cast<GTextField>(GetChildAt(0));
			m_lockText = FairyILRObject.Cast<GTextField>(GetChildAt(1));
		}
	}
}
