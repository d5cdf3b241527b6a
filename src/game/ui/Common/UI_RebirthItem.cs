/*
 * Wraps the Common package's RebirthItem component. It holds a UI_BagItem2 at child 0 and a
 * UI_HeroHeadNumBtn at child 1, and the m_type controller from controller index 0.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_RebirthItem : GComponent
    {
        public Controller m_type;
        public UI_BagItem2 m_prop;
        public UI_HeroHeadNumBtn m_hero;
        public const string URL = "ui://2euksgyiffauog";

        public static UI_RebirthItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_RebirthItem>(UIPackage.CreateObject("Common", "RebirthItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_prop = FairyILRObject.Cast<UI_BagItem2>(GetChildAt(0));
            m_hero = FairyILRObject.Cast<UI_HeroHeadNumBtn>(GetChildAt(1));
        }
    }
}
