/// @API_NAME: techItem
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Tech
{
    /// <summary>
    /// A button subclass from the Tech package whose first child, a GLoader, is exposed as
    /// m_techImg, so the icon it loads can be set on each instance.
    /// </summary>
    public class UI_techItem : GButton
    {
        public GLoader m_techImg;

        public const string URL = "ui://cncj0my3hiwn1j";

        public static UI_techItem CreateInstance()
        {
            return (UI_techItem)UIPackage.CreateObject("Tech", "techItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_techImg = (GLoader)GetChildAt(0);
        }
    }
}
