/*
 * Registers extension creators with FairyGUI's UIObjectFactory so that the CampHelpTipView and
 * UI_Item package URLs build these classes. After the base layout is read, UI_CampHelpTipView
 * keeps its first controller and the child at index 2 in fields.
 */
using XLua;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.CampHelpTip
{
	public class CampHelpTipBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_Item.URL, () =>
			{
				return FairyILRObject.Collect(new UI_Item());
			});
			UIObjectFactory.SetPackageItemExtension(UI_CampHelpTipView.URL, () =>
			{
				return FairyILRObject.Collect(new UI_CampHelpTipView());
			});
        }
    }
	public class UI_CampHelpTipView : GComponent
	{
		public FairyGUI.Controller m_clickIndex;
		public FairyGUI.GList m_list;

		public const string URL = "ui://l6d87w1gqep70";

		public static UI_CampHelpTipView CreateInstance()
		{
            return FairyILRObject.Cast<UI_CampHelpTipView>(UIPackage.CreateObject("CampHelpTip", "CampHelpTipView"));

        }

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_clickIndex = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			// Index 2 must keep matching the child order saved in the package; children 0 and 1
			// get no field.
			m_list = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(2));
		}
	}
}
