/*
 * Wraps an avatar made of two loaders and binds them by child index once the base class has built
 * them from package XML.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayCaveDungeon
{
    public class UI_MonsterAvatar : GComponent
    {
        public GLoader m_frame;
        public GLoader m_avatar;
        public const string URL = "ui://7iskhv1tamjo8";

        public static UI_MonsterAvatar CreateInstance()
        {
            return (UI_MonsterAvatar)UIPackage.CreateObject("PlayCaveDungeon", "MonsterAvatar");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 is drawn beneath index 1, so the frame lies under the avatar.
            m_frame = (GLoader)GetChildAt(0);
            m_avatar = (GLoader)GetChildAt(1);
        }
    }
}
