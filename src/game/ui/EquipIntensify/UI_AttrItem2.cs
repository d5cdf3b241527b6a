/*
 * Typed compact attribute entry with an icon loader and a number text. ConstructFromXML binds them
 * by child index after FairyGUI builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipIntensify
{
    public class UI_AttrItem2 : GComponent
    {
        public GLoader m_attrIcon;
        public GTextField m_attrNum;
        public const string URL = "ui://ytczd1n0qqxrg";
        public static UI_AttrItem2 CreateInstance()
        {
            return FairyILRObject.Cast<UI_AttrItem2>(UIPackage.CreateObject("EquipIntensify","AttrItem2"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The icon must stay child 0 and the number child 1; any reordering in the package
            // breaks these casts.
            m_attrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_attrNum = FairyILRObject.Cast<GTextField>(GetChildAt(1));
        }
    }
}
