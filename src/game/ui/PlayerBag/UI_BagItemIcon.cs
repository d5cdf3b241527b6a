/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.PlayerBag
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Code-side wrapper for the PlayerBag package's BagItemIcon component. The PlayerBag binder
    /// registers URL with the factory, so objects created from that item are built as this
    /// subclass.
    /// </summary>
    public class UI_BagItemIcon : GComponent
    {
        public GComponent m_item;
        public GTextField m_num;
        public const string URL = "ui://wh8aofs5pw5za";


        public new static UI_BagItemIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_BagItemIcon>(UIPackage.CreateObject("PlayerBag", "BagItemIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children are read by display-list position after base construction has created them.
            // Moving layers in the editor changes which object index 0 or 1 returns.
            m_item = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
