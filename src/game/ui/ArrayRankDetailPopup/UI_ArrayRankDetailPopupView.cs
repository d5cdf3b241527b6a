/*
 * Typed wrapper for the rank detail popup. After FairyGUI builds the component's children from
 * package data, ConstructFromXML caches the close button, avatar loader, text fields and hero list
 * by child index so callers can reach them directly.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.ArrayRankDetailPopup
{ 
    public class UI_ArrayRankDetailPopupView : GComponent {
        public GButton m_closeBtn;
        public GLoader m_avatar;
        public GTextField m_name;
        public GTextField m_fightPower;
        public GTextField m_score;
        public GTextField m_defendArrayfightPower;
        public GList m_defendArrayHeros;
        public const string URL = "ui://hb5zfp2mpk2k1";

        public static UI_ArrayRankDetailPopupView CreateInstance() {
            return (UI_ArrayRankDetailPopupView)FairyGUI.UIPackage.CreateObject("ArrayRankDetailPopup", "ArrayRankDetailPopupView");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            // Indices follow the published child order. Skipped indices are children with no
            // field, and if a child has a different type, its cast throws.
            m_closeBtn = (GButton)GetChildAt(5);
            m_avatar = (GLoader)GetChildAt(7);
            m_name = (GTextField)GetChildAt(8);
            m_fightPower = (GTextField)GetChildAt(9);
            m_score = (GTextField)GetChildAt(11);
            m_defendArrayfightPower = (GTextField)GetChildAt(15);
            m_defendArrayHeros = (GList)GetChildAt(17);
        }
    }
}
