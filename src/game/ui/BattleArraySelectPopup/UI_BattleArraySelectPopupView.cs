/*
 * Typed wrapper for the battle array selection popup. It exposes the title, the icon and name of
 * the current array, a close button, a use button and three lists once FairyGUI has built it from
 * the package XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArraySelectPopup
{
    public class UI_BattleArraySelectPopupView : GComponent
    {
        public const string URL = "ui://0dga4a7iotxm0";
 
        public static UI_BattleArraySelectPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleArraySelectPopupView>(UIPackage.CreateObject("BattleArraySelectPopup", "BattleArraySelectPopupView"));
        }

        public GTextField m_title;
        public GLoader m_nowArrayIcon;
        public GTextField m_nowArrayName;
        public GButton m_closeBtn;
        public GList m_allArrayList;
        public GList m_restraintArrayList;
        public GButton m_useBtn;
        public GList m_posList;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 8 and 12 to 14 are not exposed. The indices used here must match the
            // child order in the package layout, or the casts will receive the wrong objects.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_nowArrayIcon = FairyILRObject.Cast<GLoader>(GetChildAt(10));
            m_nowArrayName = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
            // The array list, the restraint list and the position list are separate GList children
            // at indices 16, 17 and 19.
            m_allArrayList = FairyILRObject.Cast<GList>(GetChildAt(16));
            m_restraintArrayList = FairyILRObject.Cast<GList>(GetChildAt(17));
            m_useBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_posList = FairyILRObject.Cast<GList>(GetChildAt(19));
        }
    }
}
