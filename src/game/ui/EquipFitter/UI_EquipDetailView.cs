/*
 * Typed wrapper for the EquipDetailView package component. After the base class builds the
 * children, ConstructFromXML binds nine of them to m_ fields: an icon component, a suit loader and
 * seven text fields for name, main attribute, suit, description and added attributes.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using FairyGUIEvent = FairyGUI.Event;
using XLua;

namespace game.ui.EquipFitter
{
    public class UI_EquipDetailView : GComponent
    {
        public GComponent m_detailEquipIcon;
        public GTextField m_detailEquipName;
        public GTextField m_detailMainAttrName;
        public GTextField m_detailMainAttrValue;
        public GLoader m_detailSuitIcon;
        public GTextField m_detailSuitName;
        public GTextField m_detailSuitDesc;
        public GTextField m_detailEquipDesc;
        public GTextField m_addAttrText;
        public const string URL = "ui://aepic9vjnyjih4l";

        public static UI_EquipDetailView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipDetailView>(UIPackage.CreateObject("EquipFitter", "EquipDetailView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The icon is bound as a plain GComponent rather than UI_EquipIcon, so callers reach
            // only base component members through m_detailEquipIcon.
            m_detailEquipIcon = FairyILRObject.Cast<GComponent>(this.GetChildAt(1));
            m_detailEquipName = FairyILRObject.Cast<GTextField>(this.GetChildAt(3));
            m_detailMainAttrName = FairyILRObject.Cast<GTextField>(this.GetChildAt(5));
            m_detailMainAttrValue = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
            m_detailSuitIcon = FairyILRObject.Cast<GLoader>(this.GetChildAt(8));
            m_detailSuitName = FairyILRObject.Cast<GTextField>(this.GetChildAt(9));
            m_detailSuitDesc = FairyILRObject.Cast<GTextField>(this.GetChildAt(10));
            // Children 0, 2, 4 and 7 are not bound.
            m_detailEquipDesc = FairyILRObject.Cast<GTextField>(this.GetChildAt(11));
            m_addAttrText = FairyILRObject.Cast<GTextField>(this.GetChildAt(12));
        }
    }
}
