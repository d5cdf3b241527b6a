/*
 * Wraps the Common package's PlayerHeadIcon component. It binds controller 0 as m_c_type, an
 * embedded UI_Hero at child 0, a loader at child 1, and the name text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_PlayerHeadIcon : GComponent
    {
        public Controller m_c_type;
        public UI_Hero m_headIcon;
        public GLoader m_headI;
        public GTextField m_playerName;
        public const string URL = "ui://2euksgyisrkaxzz";

        public static UI_PlayerHeadIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_PlayerHeadIcon>(UIPackage.CreateObject("Common", "PlayerHeadIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_headIcon = FairyILRObject.Cast<UI_Hero>(GetChildAt(0));
            m_headI = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            // The name text is at child 3 because index 2 is a layout child with no field.
            m_playerName = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
