/*
 * Typed view over the NewHero AwakenExpendItem component: a nested component at child 0, plus text
 * fields for name and count at children 1 and 2, bound after the base construction step.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.NewHero
{
    public class UI_AwakenExpendItem : GComponent
    {
        public GComponent m_item;
        public GTextField m_name;
        public GTextField m_num;
        public const string URL = "ui://igdvez7kx7aqs";

        public static UI_AwakenExpendItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_AwakenExpendItem>(FairyGUI.UIPackage.CreateObject("NewHero", "AwakenExpendItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Typed only as a plain GComponent, so none of this child's own children get named
            // fields here.
            m_item = FairyILRObject.Cast<FairyGUI.GComponent>(GetChildAt(0));
            m_name = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(1));
            m_num = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(2));
        }
    }
}
