/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.PlayerDevice
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_FunItem : GComponent
    {
        public GLoader m_funBg;
        public GLoader m_funNameImg;
        public GImage m_mask;
        public GTextField m_lockTIps;
        /// <summary>
        /// URL matches the key the PlayerDevice binder registers for this item, which lets the
        /// factory build this subclass.
        /// </summary>
        public const string URL = "ui://yla6rywip4perv";


        public new static UI_FunItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_FunItem>(UIPackage.CreateObject("PlayerDevice", "FunItem"));
        }

        /// <summary>
        /// The base call has to run first because it creates the children. The four lookups below
        /// then map positions 0 through 3, in order, to the fields.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_funBg = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_funNameImg = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_mask = FairyILRObject.Cast<GImage>(GetChildAt(2));
            m_lockTIps = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
