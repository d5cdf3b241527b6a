/*
 * Typed wrapper for the ipItem component. After the base build, ConstructFromXML binds its first
 * child as a text field and its second as a button, by index.
 */
namespace game.ui.Ip
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_ipItem : GComponent
	{
		public GTextField m_IpText;
		public GButton m_selectBtn;
		public const string URL = "ui://rfecggn6hwra4";

		public static UI_ipItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_ipItem>(UIPackage.CreateObject("Ip", "ipItem"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_IpText = FairyILRObject.Cast<GTextField>(GetChildAt(0));
			m_selectBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
		}
	}
}
