/*
 * Exposes the parts of a BattleArray package view as typed fields: three controllers, nine GGraph
 * cells, a group, save and battle buttons, a title, two power texts, a nested component and an
 * attribute button. During ConstructFromXML, after the base call has created them, controllers are
 * fetched by positions 0 to 2 and children by fixed indices, all in the order defined in the
 * package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArray
{
    public class UI_BattleArrayView : GComponent
    {
        public Controller m_heroFilter;
        public Controller m_haveEnemy;
        public Controller m_mode;
        public GGraph m_grid6;
        public GGraph m_grid0;
        public GGraph m_grid8;
        public GGraph m_grid7;
        public GGraph m_grid3;
        public GGraph m_grid4;
        public GGraph m_grid5;
        public GGraph m_grid1;
        public GGraph m_grid2;
        public GGroup m_enemy;
        public GButton m_saveBtn;
        public GButton m_battleBtn;
        public GTextField m_title;
        public GTextField m_enemyFightingPower;
        public GTextField m_selfFightingPower;
        public GComponent m_arraySetting;
        public GButton m_attrBtn;

        public const string URL = "ui://wq3whevfkxah9c";

        public static UI_BattleArrayView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleArrayView>(UIPackage.CreateObject("BattleArray", "BattleArrayView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_heroFilter = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_haveEnemy = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            m_mode = FairyILRObject.Cast<Controller>(GetControllerAt(2));
            // The grid fields follow package child order, not their numeric suffix: index 4 holds
            // m_grid6 and index 5 holds m_grid0. Code that walks the cells should therefore use
            // the field names rather than child positions.
            m_grid6 = FairyILRObject.Cast<GGraph>(GetChildAt(4));
            m_grid0 = FairyILRObject.Cast<GGraph>(GetChildAt(5));
            m_grid8 = FairyILRObject.Cast<GGraph>(GetChildAt(6));
            m_grid7 = FairyILRObject.Cast<GGraph>(GetChildAt(7));
            m_grid3 = FairyILRObject.Cast<GGraph>(GetChildAt(8));
            m_grid4 = FairyILRObject.Cast<GGraph>(GetChildAt(9));
            m_grid5 = FairyILRObject.Cast<GGraph>(GetChildAt(10));
            m_grid1 = FairyILRObject.Cast<GGraph>(GetChildAt(11));
            m_grid2 = FairyILRObject.Cast<GGraph>(GetChildAt(12));
            m_enemy = FairyILRObject.Cast<GGroup>(GetChildAt(13));
            m_saveBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
            m_battleBtn = FairyILRObject.Cast<GButton>(GetChildAt(15));
            // Indices 17, 18 and 21 to 23 have no fields and are skipped, so m_enemyFightingPower
            // is child 19 and m_arraySetting is child 24.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_enemyFightingPower = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            m_selfFightingPower = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_arraySetting = FairyILRObject.Cast<GComponent>(GetChildAt(24));
            m_attrBtn = FairyILRObject.Cast<GButton>(GetChildAt(25));
        }
    }
}
