/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Popup
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Popup dialog wrapper that binds a close button, title and hint text, an award list and two
    /// action buttons by child position.
    /// </summary>
    public class UI_PopupView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_titleText;
        public GTextField m_hintText;
        public GList m_awardList;
        public GButton m_returnBtn;
        public GButton m_confirmBtn;
        public const string URL = "ui://s94yvt8wtd21i";


        public new static UI_PopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PopupView>(UIPackage.CreateObject("Popup", "PopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Positions 0, 2 to 4 and 7 are unnamed children left unbound. If a child is inserted
            // or moved ahead of index 10 in the editor, the later casts read the wrong object.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_titleText = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_hintText = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(8));
            m_returnBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
        }
    }
}
