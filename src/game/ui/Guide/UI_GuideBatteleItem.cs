/*
 * A Guide package button whose first child is itself a button, bound to m_Hero after the base
 * GButton construction. UI_GuideView holds five of these as hero slots.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Guide
{
    public class UI_GuideBatteleItem : GButton
    {
        public GButton m_Hero;
        public const string URL = "ui://66010ds2whh81k";

        public static UI_GuideBatteleItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_GuideBatteleItem>(UIPackage.CreateObject("Guide", "GuideBatteleItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_Hero = FairyILRObject.Cast<GButton>(GetChildAt(0));
        }
    }
}
