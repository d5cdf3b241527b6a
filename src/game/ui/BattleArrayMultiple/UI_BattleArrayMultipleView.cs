/*
 * Typed wrapper for the BattleArrayMultiple view, exposing two controllers, a title, close and
 * challenge buttons and a nested component once FairyGUI has built the view from the package XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayMultiple
{
    public class UI_BattleArrayMultipleView : GComponent
    {
        public const string URL = "ui://s8gk9r7sgyh10";
 
        public static UI_BattleArrayMultipleView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleArrayMultipleView>(UIPackage.CreateObject("BattleArrayMultiple", "BattleArrayMultipleView"));
        }

        public Controller m_heroFilter;
        public Controller m_tab;
        public GTextField m_title;
        public GButton m_closeBtn;
        public GButton m_challengeBtn;
        public GComponent m_battleArray;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are looked up by their index in the controller list, which is separate
            // from child indices. Here m_heroFilter is controller 0 and m_tab is controller 1.
            m_heroFilter = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_tab = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_challengeBtn = FairyILRObject.Cast<GButton>(GetChildAt(7));
            // m_battleArray is kept as a plain GComponent, so callers have to look up its inner
            // children themselves.
            m_battleArray = FairyILRObject.Cast<GComponent>(GetChildAt(8));
        }
    }
}
