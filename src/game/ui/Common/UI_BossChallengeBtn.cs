/*
 * Gives a button from the Common package a typed handle to its loader at child index 1; child 0
 * gets no field here.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_BossChallengeBtn : GButton
    {
        public GLoader m_avatar;
        public const string URL = "ui://2euksgyihvyy4i";

        public static UI_BossChallengeBtn CreateInstance()
        {
            return (UI_BossChallengeBtn)UIPackage.CreateObject("Common", "BossChallengeBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_avatar = (GLoader)GetChildAt(1);
        }
    }
}
