/*
 * Attribute entry for the Auction package. It holds an icon loader and a number text field, taken
 * from children 0 and 1 after the base class constructs the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;
using UnityEngine;
using DG.Tweening;
using FairyGUI;

namespace game.ui.Auction
{ 
    public class UI_AttrItem : GComponent {
        public GLoader m_attrIcon;
        public GTextField m_attrNum;
        public const string URL = "ui://v48fgwnfp4pe16";

        public static UI_AttrItem CreateInstance() {
            return (UI_AttrItem)FairyGUI.UIPackage.CreateObject("Auction", "AttrItem");
        }

        public override void ConstructFromXML(XML xml) {
            base.ConstructFromXML(xml);

            m_attrIcon = (GLoader)GetChildAt(0);
            m_attrNum = (GTextField)GetChildAt(1);
        }
    }
}
