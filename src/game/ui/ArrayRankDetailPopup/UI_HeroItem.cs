/*
 * Hero cell for the rank detail popup. It is a plain component whose avatar button and name field
 * are read from its first two children once FairyGUI has constructed it.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.ArrayRankDetailPopup
{ 
    public class UI_HeroItem : GComponent {
        public GButton m_avatar;
        public GTextField m_name;
        public const string URL = "ui://hb5zfp2mpk2k2";

        public static UI_HeroItem CreateInstance() {
            return (UI_HeroItem)FairyGUI.UIPackage.CreateObject("ArrayRankDetailPopup", "HeroItem");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_avatar = (GButton)GetChildAt(0);
            m_name = (GTextField)GetChildAt(1);
        }
    }
}
