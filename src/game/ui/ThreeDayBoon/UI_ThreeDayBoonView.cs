/*
 * Wraps the ThreeDayBoonView component, binding three item components, three buttons and a close
 * button by child position after the base class has constructed the component from the package
 * XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.ThreeDayBoon
{
    public class UI_ThreeDayBoonView : GComponent
    {
        public GComponent m_item0;
        public GComponent m_item1;
        public GComponent m_item2;
        public GButton m_btn0;
        public GButton m_btn2;
        public GButton m_btn1;
        public GButton m_closeBtn;
        public const string URL = "ui://ztcjwzpnh1gi1";

        public static UI_ThreeDayBoonView CreateInstance()
        {
            return FairyILRObject.Cast<UI_ThreeDayBoonView>(UIPackage.CreateObject("ThreeDayBoon", "ThreeDayBoonView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Children 0 to 5 are not bound; the items sit at 6 to 8 and the buttons at 9 to 12.
            m_item0 = FairyILRObject.Cast<GComponent>(GetChildAt(6));
            m_item1 = FairyILRObject.Cast<GComponent>(GetChildAt(7));
            m_item2 = FairyILRObject.Cast<GComponent>(GetChildAt(8));
            m_btn0 = FairyILRObject.Cast<GButton>(GetChildAt(9));
            // Index 10 holds m_btn2 and index 11 holds m_btn1, so the field order differs from the
            // child order.
            m_btn2 = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_btn1 = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
        }
    }
}
