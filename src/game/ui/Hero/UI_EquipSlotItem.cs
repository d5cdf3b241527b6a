/*
 * Button component for one equipment slot in the Hero package. It exposes an avatar button, a wing
 * button, and two images for the red mark and the wing lock.
 */
namespace game.ui.Hero
{
    public class UI_EquipSlotItem : FairyGUI.GButton
    {
        public FairyGUI.GButton m_avatar;
        public FairyGUI.GButton m_wing;
        public FairyGUI.GImage m_red;
        public FairyGUI.GImage m_wingLock;
        public const string URL = "ui://rqy0qbcgns2a2j";

        public static UI_EquipSlotItem CreateInstance()
        {
            return (UI_EquipSlotItem)FairyGUI.UIPackage.CreateObject("Hero", "EquipSlotItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 1 to 4 are bound in display order and child 0 is left unbound. If the
            // children are reordered in the editor, these casts break.
            m_avatar = (FairyGUI.GButton)GetChildAt(1);
            m_wing = (FairyGUI.GButton)GetChildAt(2);
            m_red = (FairyGUI.GImage)GetChildAt(3);
            m_wingLock = (FairyGUI.GImage)GetChildAt(4);
        }
    }
}
