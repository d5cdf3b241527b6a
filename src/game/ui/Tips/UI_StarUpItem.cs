/*
 * Wraps the star-up item embedded in UI_HeroStarUpTipsView, exposing two lists at children 0 and 1
 * named for the current and next star counts.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_StarUpItem : GComponent
    {
        public GList m_currentStarList;
        public GList m_nextStarList;
        public const string URL = "ui://tiv80olipw5z8x";

        public static UI_StarUpItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_StarUpItem>(UIPackage.CreateObject("Tips", "StarUpItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_currentStarList = FairyILRObject.Cast<GList>(GetChildAt(0));
            // Both lists are fetched purely by position, so swapping them in the package swaps
            // current and next.
            m_nextStarList = FairyILRObject.Cast<GList>(GetChildAt(1));
        }
    }
}
