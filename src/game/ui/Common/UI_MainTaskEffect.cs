/*
 * Wraps the Common package's MainTaskEffect component and binds its first child, a loader, to
 * m_taskTipsBtn. Despite the field name, that child is a GLoader, not a GButton.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_MainTaskEffect : GComponent
    {
        public GLoader m_taskTipsBtn;
        public const string URL = "ui://2euksgyitisuo9";

        public static UI_MainTaskEffect CreateInstance()
        {
            return FairyILRObject.Cast<UI_MainTaskEffect>(UIPackage.CreateObject("Common", "MainTaskEffect"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_taskTipsBtn = FairyILRObject.Cast<GLoader>(GetChildAt(0));
        }
    }
}
