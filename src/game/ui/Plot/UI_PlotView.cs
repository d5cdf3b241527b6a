/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Plot
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Plot view wrapper that binds a close button and a typed content component from fixed child
    /// positions.
    /// </summary>
    public class UI_PlotView : GComponent
    {
        public GButton m_closeBtn;
        public UI_PlotContent m_content;
        public const string URL = "ui://ys1clwiaoon70";


        public new static UI_PlotView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PlotView>(UIPackage.CreateObject("Plot", "PlotView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            // Casting child 2 to UI_PlotContent depends on the Plot binder registering that
            // component's URL, so the factory creates it as that subclass. Child 0 is unbound.
            m_content = FairyILRObject.Cast<UI_PlotContent>(GetChildAt(2));
        }
    }
}
