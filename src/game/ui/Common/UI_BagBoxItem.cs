/*
 * Binds the BagBoxItem button from the Common package, which nests a UI_AwardItem and adds two
 * selection images and a name text field.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_BagBoxItem : GButton
    {
        public UI_AwardItem m_bagBoxItem;
        public GImage m_selectBg;
        public GImage m_select;
        public GTextField m_propName;
        public const string URL = "ui://2euksgyij6nrn2";

        public static UI_BagBoxItem CreateInstance() => 
            (UI_BagBoxItem) UIPackage.CreateObject("Common", "BagBoxItem");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Child 0 is unbound. The cast at index 1 succeeds only if that child was created as
            // UI_AwardItem.
            this.m_bagBoxItem = (UI_AwardItem) base.GetChildAt(1);
            this.m_selectBg = (GImage) base.GetChildAt(2);
            this.m_select = (GImage) base.GetChildAt(3);
            this.m_propName = (GTextField) base.GetChildAt(4);
        }
    }
}
