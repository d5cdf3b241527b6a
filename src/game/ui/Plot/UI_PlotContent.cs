/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Plot
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Body of the story text. It holds a single rich text child at index 0.
    /// </summary>
    public class UI_PlotContent : GComponent
    {
        public GRichTextField m_content;
        public const string URL = "ui://ys1clwiaoon73";


        public new static UI_PlotContent CreateInstance()
        {
            return FairyILRObject.Cast<UI_PlotContent>(UIPackage.CreateObject("Plot", "PlotContent"));
        }

        /// <summary>
        /// The content field is bound only after the base construction has built the children.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_content = FairyILRObject.Cast<GRichTextField>(GetChildAt(0));
        }
    }
}
