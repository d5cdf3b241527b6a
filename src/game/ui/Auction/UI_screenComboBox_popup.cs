/*
 * Popup for the Auction package's screen combo box. It binds child 1, not child 0, as the list, so
 * the popup's first child stays unnamed.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_screenComboBox_popup : GComponent {
        public GList m_list;
        public const string URL = "ui://v48fgwnflbw98";

        public static UI_screenComboBox_popup CreateInstance() {
            return (UI_screenComboBox_popup)FairyGUI.UIPackage.CreateObject("Auction", "screenComboBox_popup");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_list = (GList)GetChildAt(1);
        }
    }
}
