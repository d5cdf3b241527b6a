/*
 * Auction hero cell that derives from GButton, so it keeps click and selection behaviour. It
 * exposes child 0 as the nested hero component.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_HeroItem : GButton {
        public GComponent m_heroItem;
        public const string URL = "ui://v48fgwnfi80gw";

        public static UI_HeroItem CreateInstance() {
            return (UI_HeroItem)FairyGUI.UIPackage.CreateObject("Auction", "HeroItem");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_heroItem = (GComponent)GetChildAt(0);
        }
    }
}
