/*
 * Wraps the equipAdvanceItem component, which pairs an equipment name text with a nested
 * UI_RewardItem. Both are bound by child index after the base class builds the layout.
 */
using FairyGUI;

namespace game.ui.Common
{
    public class UI_equipAdvanceItem : GComponent
    {
        public GTextField m_equipName;
        public UI_RewardItem m_item;
        public const string URL = "ui://2euksgyin7ff37";

        public static UI_equipAdvanceItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_equipAdvanceItem>(UIPackage.CreateObject("Common", "equipAdvanceItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_equipName = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            // The cast to UI_RewardItem requires child 2 to be that component in the package.
            m_item = FairyILRObject.Cast<UI_RewardItem>(GetChildAt(2));
        }
    }
}
