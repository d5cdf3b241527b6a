/*
 * Wraps the PropertyContainer component and exposes only its third child, at index 2, as a title
 * text field. Children 0 and 1 get no field.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroInfoPopup;

namespace game.ui.HeroInfoPopup
{
    public class UI_PropertyContainer : GComponent
    {
        public GTextField m_title;
        public const string URL = "ui://ahazx811p1a72";

        public static UI_PropertyContainer CreateInstance()
        {
            return FairyILRObject.Cast<UI_PropertyContainer>(UIPackage.CreateObject("HeroInfoPopup", "PropertyContainer"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
