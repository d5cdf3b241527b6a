/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.PlayerDevice
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Feature menu view. The list is its first child.
    /// </summary>
    public class UI_PlayerDeviceView : GComponent
    {
        public GList m_funList;
        public const string URL = "ui://yla6rywinfok0";


        public new static UI_PlayerDeviceView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PlayerDeviceView>(UIPackage.CreateObject("PlayerDevice", "PlayerDeviceView"));
        }

        /// <summary>
        /// The list field is bound from index 0 after the base construction.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_funList = FairyILRObject.Cast<GList>(GetChildAt(0));
        }
    }
}
