/*
 * Typed wrapper for the BattleOrder view, exposing close and buy buttons, a nested
 * UI_ActivityListView and an item list.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleOrder
{
    public class UI_BattleOrderView : GComponent
    {
        public const string URL = "ui://thhv1v3dp0ok0";
 
        public static UI_BattleOrderView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleOrderView>(UIPackage.CreateObject("BattleOrder", "BattleOrderView"));
        }

        public GButton m_closeBtn;
        public GButton m_buyBtn;
        public UI_ActivityListView m_activityListView;
        public GList m_itemList;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_buyBtn = FairyILRObject.Cast<GButton>(GetChildAt(2));
            // Child 3 is cast to UI_ActivityListView, so the object at that index must have been
            // created as that class.
            m_activityListView = FairyILRObject.Cast<UI_ActivityListView>(GetChildAt(3));
            // Children 4 and 5 are not exposed. The item list is child 6.
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(6));
        }
    }
}
