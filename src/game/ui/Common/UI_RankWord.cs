/*
 * Wraps the Common package's RankWord component. It binds controller 0 as m_c_rankNum, a number
 * text field at child 0 and a special-icon loader at child 1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_RankWord : GComponent
    {
        public Controller m_c_rankNum;
        public GTextField m_num;
        public GLoader m_specialIcon;
        public const string URL = "ui://2euksgyiczx51f";

        public static UI_RankWord CreateInstance()
        {
            return FairyILRObject.Cast<UI_RankWord>(UIPackage.CreateObject("Common", "RankWord"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c_rankNum = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(0));
            m_specialIcon = FairyILRObject.Cast<GLoader>(GetChildAt(1));
        }
    }
}
