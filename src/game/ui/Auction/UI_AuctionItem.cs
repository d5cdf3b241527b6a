/*
 * Auction list cell that derives from GButton, so it keeps button behaviour. It exposes its first
 * child as the nested sell-equipment component.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_AuctionItem : GButton {
        public GComponent m_sellEquipItem;
        public const string URL = "ui://v48fgwnflbw9i";

        public static UI_AuctionItem CreateInstance() {
            return (UI_AuctionItem)FairyGUI.UIPackage.CreateObject("Auction", "AuctionItem");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_sellEquipItem = (GComponent)GetChildAt(0);
        }
    }
}
