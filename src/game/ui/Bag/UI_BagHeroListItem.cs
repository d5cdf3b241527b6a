/*
 * A button component that exposes its first child only as a generic GComponent, so any component
 * the package places at index 0 fits the field without a specific class.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Bag
{
    public class UI_BagHeroListItem : GButton
    {
        public GComponent m_heroItem;

        public const string URL = "ui://jev4f53ce2qw57";

        public static UI_BagHeroListItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_BagHeroListItem>(UIPackage.CreateObject("Bag", "BagHeroListItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_heroItem = FairyILRObject.Cast<GComponent>(GetChildAt(0));
        }
    }
}
