/*
 * Wraps the Common package's RecycleEquipmentView component. It binds a close button, the tips
 * text, a list of items and the confirm and cancel buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_RecycleEquipmentView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_recycelTips;
        public GList m_getItemList;
        public GButton m_confirmBtn;
        public GButton m_cancelBtn;
        public const string URL = "ui://2euksgyiy2y268";

        public static UI_RecycleEquipmentView CreateInstance()
        {
            return FairyILRObject.Cast<UI_RecycleEquipmentView>(UIPackage.CreateObject("Common", "RecycleEquipmentView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Only children 1, 5, 8, 9 and 10 are bound. The remaining layout children have no
            // fields, so these indices must match the package layout exactly.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_recycelTips = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_getItemList = FairyILRObject.Cast<GList>(GetChildAt(8));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_cancelBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
        }
    }
}
