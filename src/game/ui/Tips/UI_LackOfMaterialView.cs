/*
 * Wraps the lack-of-material tips window, binding a close button at child 1 and two loaders, for
 * the item frame and the item icon, at children 9 and 10.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_LackOfMaterialView : GComponent
    {
        public GButton m_closeBtn;
        public GLoader m_itemFrameIcon;
        public GLoader m_itemIcon;
        public const string URL = "ui://tiv80oliket66c";

        public static UI_LackOfMaterialView CreateInstance()
        {
            return FairyILRObject.Cast<UI_LackOfMaterialView>(UIPackage.CreateObject("Tips", "LackOfMaterialView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_itemFrameIcon = FairyILRObject.Cast<GLoader>(GetChildAt(9));
            // Children 2 to 8 are left unbound; adding or removing a child before index 9 shifts
            // both loaders.
            m_itemIcon = FairyILRObject.Cast<GLoader>(GetChildAt(10));
        }
    }
}
