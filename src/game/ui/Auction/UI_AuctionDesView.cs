/*
 * Typed view of the auction description dialog. It exposes one controller, m_textSelect, along
 * with title, buy, sell and my-goods description fields and close and confirm buttons, all looked
 * up by index once the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_AuctionDesView : GComponent {
        public Controller m_textSelect;
        public GTextField m_titleText;
        public GButton m_closeBtn;
        public GTextField m_buyDesText;
        public GTextField m_sellDesText;
        public GTextField m_myGoodsDesText;
        public GButton m_confirmBtn;
        public const string URL = "ui://v48fgwnfj3jex";

        public static UI_AuctionDesView CreateInstance() {
            return (UI_AuctionDesView)FairyGUI.UIPackage.CreateObject("Auction", "AuctionDesView");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            // Controller index 0 is the component's first controller. Fields must be read after
            // base.ConstructFromXML, which creates the children and controllers.
            m_textSelect = GetControllerAt(0);
            m_titleText = (GTextField)GetChildAt(3);
            m_closeBtn = (GButton)GetChildAt(5);
            m_buyDesText = (GTextField)GetChildAt(6);
            m_sellDesText = (GTextField)GetChildAt(7);
            m_myGoodsDesText = (GTextField)GetChildAt(8);
            m_confirmBtn = (GButton)GetChildAt(9);
        }
    }
}
