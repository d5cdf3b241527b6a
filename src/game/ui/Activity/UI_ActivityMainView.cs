/*
 * Typed wrapper for ActivityMainView in the Activity package that exposes its first child as a
 * UI_ModuleLiat.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Activity
{
	public class UI_ActivityMainView : GComponent
	{
		public UI_ModuleLiat m_module;
		public const string URL = "ui://wdg7amh8wbj9v";

		public static UI_ActivityMainView CreateInstance()
		{
			return FairyILRObject.Cast<UI_ActivityMainView>(UIPackage.CreateObject("Activity", "ActivityMainView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// This cast relies on BindAll having registered UI_ModuleLiat for that child's URL.
			m_module = FairyILRObject.Cast<UI_ModuleLiat>(GetChildAt(0));
		}
	}
}
