/*
 * Wraps the SuitIcon component and binds its first child as a loader once the base class has built
 * it from package XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipFitter
{
    public class UI_SuitIcon : GComponent
    {
        public GLoader m_suitIcon;
        public const string URL = "ui://aepic9vjlaelh4d";

        public static UI_SuitIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_SuitIcon>(UIPackage.CreateObject("EquipFitter", "SuitIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Depends on the loader staying at child 0 in the package layout.
            m_suitIcon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
        }
    }
}
