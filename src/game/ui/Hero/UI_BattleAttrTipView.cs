/*
 * Typed wrapper for the Hero package's battle attribute tip; it exposes the text field that holds
 * the tip content.
 */
namespace game.ui.Hero
{
    public class UI_BattleAttrTipView : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public const string URL = "ui://rqy0qbcgs1un4h";

        public static UI_BattleAttrTipView CreateInstance()
        {
            return (UI_BattleAttrTipView)FairyGUI.UIPackage.CreateObject("Hero", "BattleAttrTipView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The base call creates the children first, and index 2 must stay a text field.
            m_content = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
