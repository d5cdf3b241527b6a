/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Pray
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Rule text component. It has one rich text child at index 0.
    /// </summary>
    public class UI_Rulecontext : GComponent
    {
        public GRichTextField m_title;
        public const string URL = "ui://ovaul24rbhi41y";


        public new static UI_Rulecontext CreateInstance()
        {
            return FairyILRObject.Cast<UI_Rulecontext>(UIPackage.CreateObject("Pray", "Rulecontext"));
        }

        /// <summary>
        /// Once the base construction has run, the title is the first child.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GRichTextField>(GetChildAt(0));
        }
    }
}
