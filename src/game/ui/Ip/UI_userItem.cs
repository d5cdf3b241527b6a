/*
 * Button subclass for the userItem component that caches its first child as a text field once the
 * base class has built it from XML.
 */
namespace game.ui.Ip
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_userItem : GButton
	{
		public GTextField m_userText;
		public const string URL = "ui://rfecggn6mp627";

		public static UI_userItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_userItem>(UIPackage.CreateObject("Ip", "userItem"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_userText = FairyILRObject.Cast<GTextField>(GetChildAt(0));
		}
	}
}
