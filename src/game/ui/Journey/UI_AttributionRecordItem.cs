/*
 * Wraps the Journey AttributionRecordItem component, exposing its first controller and two nested
 * components as fields after FairyGUI builds it from the package XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Journey
{
	public class UI_AttributionRecordItem : GComponent
	{
		public Controller m_c_Result;
		public GComponent m_owner;
		public GComponent m_challenger;
		public const string URL = "ui://fch8vehux2fc9w";

		public static UI_AttributionRecordItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_AttributionRecordItem>(UIPackage.CreateObject("Journey", "AttributionRecordItem"));
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_c_Result = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
			// Indices count all children in layout order, so children 0 to 5 stay unbound but
			// still fix these positions.
			m_owner = FairyILRObject.Cast<FairyGUI.GComponent>(GetChildAt(6));
			m_challenger = FairyILRObject.Cast<FairyGUI.GComponent>(GetChildAt(7));
		}
	}
}
