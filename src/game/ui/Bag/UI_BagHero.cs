/*
 * A component that exposes a text field and two loaders as typed fields, looked up by child
 * position right after FairyGUI constructs it from the Bag package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Bag
{
    public class UI_BagHero : GComponent
    {
        public GTextField m_heroName;
        public GLoader m_heroFrame;
        public GLoader m_heroImg;

        public const string URL = "ui://jev4f53cmjjfn";

        public static UI_BagHero CreateInstance()
        {
            return FairyILRObject.Cast<UI_BagHero>(UIPackage.CreateObject("Bag", "BagHero"));
        }

        /// <summary>
        /// The base call must come first because it creates the children. Indices 0 to 2 follow the
        /// child order set in the package, so reordering those children breaks these casts.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_heroName = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_heroFrame = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            m_heroImg = FairyILRObject.Cast<GLoader>(GetChildAt(2));
        }
    }
}
