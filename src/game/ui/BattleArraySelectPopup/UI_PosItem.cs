/*
 * Typed wrapper for the PosItem component, exposing one controller, a loader and a description
 * text.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArraySelectPopup
{
    public class UI_PosItem : GComponent
    {
        public const string URL = "ui://0dga4a7iuv54c";
 
        public static UI_PosItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_PosItem>(UIPackage.CreateObject("BattleArraySelectPopup", "PosItem"));
        }

        public Controller m_isOpend;
        public GLoader m_num;
        public GTextField m_desc;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // m_isOpend is the first controller in the component's controller list.
            m_isOpend = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 and 1 are not exposed. The loader and the text are at indices 2 and 3.
            m_num = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_desc = FairyILRObject.Cast<GTextField>(GetChildAt(3));
        }
    }
}
