/*
 * Typed wrapper for the IpLoginView component, built from the Ip package by CreateInstance. After
 * the base class builds the children from XML, ConstructFromXML caches the first controller, two
 * text inputs, two buttons and three lists into fields for other code.
 */
namespace game.ui.Ip
{
	using FairyGUI;
	using FairyGUI.Utils;
	
	public class UI_IpLoginView : GComponent
	{
		public Controller m_c1;
		public GTextInput m_InputUserNameText;
		public GButton m_ipLoginBtn;
		public GButton m_fastLoginBtn;
		public GList m_IpList;
		public GList m_userNameList;
		public GList m_historyUserList;
		public GTextInput m_InputServerText;
		public const string URL = "ui://rfecggn6hwra0";

		public static UI_IpLoginView CreateInstance()
		{
			return FairyILRObject.Cast<UI_IpLoginView>(UIPackage.CreateObject("Ip", "IpLoginView"));
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = FairyILRObject.Cast<Controller>(GetControllerAt(0));
			// Child indices 3 to 14 match the editor's child order, with gaps for unbound
			// children. Changing that order in the package means updating these numbers.
			m_InputUserNameText = FairyILRObject.Cast<GTextInput>(GetChildAt(3));
			m_ipLoginBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
			m_fastLoginBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
			m_IpList = FairyILRObject.Cast<GList>(GetChildAt(8));
			m_userNameList = FairyILRObject.Cast<GList>(GetChildAt(9));
			m_historyUserList = FairyILRObject.Cast<GList>(GetChildAt(11));
			m_InputServerText = FairyILRObject.Cast<GTextInput>(GetChildAt(14));
		}
	}
}
