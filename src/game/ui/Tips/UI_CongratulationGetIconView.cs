/*
 * Typed handle for a single-reward popup. It binds an effect, a scaled item, a name, four
 * attribute texts, tip and skill texts, and the group that contains them.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Tips
{
    public class UI_CongratulationGetIconView : GComponent
    {
        public UI_Effect m_effect;
        public UI_ItemScale m_item;
        public GTextField m_heroName;
        public GTextField m_attrText0;
        public GTextField m_attrText3;
        public GTextField m_attrText2;
        public GTextField m_attrText1;
        public GTextField m_tipText;
        public GTextField m_skillDescribeText;
        public GGroup m_text;
        public const string URL = "ui://tiv80oliket66h";

        public static UI_CongratulationGetIconView CreateInstance()
        {
            return (UI_CongratulationGetIconView)UIPackage.CreateObject("Tips", "CongratulationGetIconView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_effect = (UI_Effect)GetChildAt(0);
            // Requires the UI_ItemScale registration in TipsBinder for the cast to succeed.
            m_item = (UI_ItemScale)GetChildAt(4);
            m_heroName = (GTextField)GetChildAt(5);
            // The attribute field numbers do not follow child order. Children 6, 7, 8 and 9 hold
            // m_attrText0, m_attrText3, m_attrText2 and m_attrText1, so m_attrText3 is child 7,
            // for example.
            m_attrText0 = (GTextField)GetChildAt(6);
            m_attrText3 = (GTextField)GetChildAt(7);
            m_attrText2 = (GTextField)GetChildAt(8);
            m_attrText1 = (GTextField)GetChildAt(9);
            m_tipText = (GTextField)GetChildAt(10);
            m_skillDescribeText = (GTextField)GetChildAt(11);
            m_text = (GGroup)GetChildAt(12);
        }
    }
}
