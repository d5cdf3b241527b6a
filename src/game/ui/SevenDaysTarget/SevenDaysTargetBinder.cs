/*
 * Registers factories so FairyGUI builds three SevenDaysTarget package items as the classes here,
 * each wrapped by FairyILRObject.Collect. It also gives the main view typed fields bound to its
 * children by index. BindAll must run before CreateInstance or any other creation of these URLs,
 * because the factory is looked up by URL at the moment the object is built.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Stack;

namespace game.ui.SevenDaysTarget
{
	public class SevenDaysTargetBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_SevenDaysTargetView.URL, () => { return FairyILRObject.Collect(new UI_SevenDaysTargetView()); });
			// These two entries are keyed by literal URL strings rather than a URL constant, so a
			// renamed or moved package item needs this text updated by hand.
			UIObjectFactory.SetPackageItemExtension("ui://h43ikyp7k8uq6", () => { return FairyILRObject.Collect(new UI_TaskItemView()); });
			UIObjectFactory.SetPackageItemExtension("ui://h43ikyp7oav9a", () => { return FairyILRObject.Collect(new UI_dayItem()); });
		}
	}

	public class UI_SevenDaysTargetView : GComponent
	{
		public GList m_chapterList;
		public GList m_taskList;
		public GButton m_closeBtn;
		public const string URL = "ui://h43ikyp7k8uq1";

		public static UI_SevenDaysTargetView CreateInstance()
		{
			return FairyILRObject.Cast<UI_SevenDaysTargetView>(UIPackage.CreateObject("SevenDaysTarget", "SevenDaysTargetView"));
		}
		
		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			
			// Indices 2, 4 and 5 are positions in the component's display list; children 0, 1 and
			// 3 stay unbound, and any reordering in the package layout shifts these bindings.
			m_chapterList = FairyILRObject.Cast<GList>(GetChildAt(2));
			m_taskList = FairyILRObject.Cast<GList>(GetChildAt(4));
			m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
		}
	}
}
