/*
 * A typed wrapper for the resource customs view. It caches two lists and one nested customs item
 * after the base component is built from XML.
 */
using FairyGUI;

namespace game.ui.Ectype
{
    public class UI_ResourceCustomsView : FairyGUI.GComponent
    {
        public FairyGUI.GList m_customsList;
        public UI_CustomsItem m_sweepItem;
        public FairyGUI.GList m_typeList;
        public const string URL = "ui://i84tcsu4b4830";

        public static UI_ResourceCustomsView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ResourceCustomsView>(UIPackage.CreateObject("Ectype", "ResourceCustomsView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0–4 are not bound, so the lookups start at 5.
            m_customsList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(5));
            // This field holds a UI_CustomsItem only when EctypeBinder registered that URL before
            // this view was created; otherwise the factory builds the plain base component.
            m_sweepItem = FairyILRObject.Cast<UI_CustomsItem>(GetChildAt(6));
            m_typeList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(7));
        }
    }
}
