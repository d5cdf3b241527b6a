/*
 * Wraps one property container item of the detail popup and exposes only its title text field. The
 * title is read from the third child after the base component has built its children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.HeroRankDetailPopup
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_PropertyContainer : GComponent
    {
        public GTextField m_title;
        public const string URL = "ui://h40y341ksd791";
        public static UI_PropertyContainer CreateInstance()
        {
            return FairyILRObject.Cast<UI_PropertyContainer>(UIPackage.CreateObject("HeroRankDetailPopup", "PropertyContainer"));
        }

        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(2));
        }
    }
}
