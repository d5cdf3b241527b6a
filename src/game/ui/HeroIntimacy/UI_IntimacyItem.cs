/*
 * Wraps the IntimacyItem component, binding its first controller and the text children at indices
 * 1 and 3. Children 0 and 2 get no field.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroIntimacy;

namespace game.ui.HeroIntimacy
{
    public class UI_IntimacyItem : GComponent
    {
        public Controller m_lockState;
        public GTextField m_content;
        public GTextField m_lv;
        public const string URL = "ui://w6fk92f0t3frb";

        public static UI_IntimacyItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_IntimacyItem>(UIPackage.CreateObject("HeroIntimacy", "IntimacyItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_lockState is read by controller index, independently of the child indices used on
            // the next lines.
            m_lockState = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_content = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_lv = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
