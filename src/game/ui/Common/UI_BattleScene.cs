/*
 * Binds the Common package's BattleScene component. It takes nine graph placeholders per side and
 * five UI_BattleUnit children per side, each by fixed child index. Enemy positions are children 0
 * to 8, self positions 9 to 17, self units 18 to 22 and enemy units 23 to 27, with no gaps. The
 * self position fields are not assigned in numeric order, so their names do not follow child
 * order.
 */
namespace game.ui.Common
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_BattleScene : GComponent
    {
        public GGraph m_enemyPos0;
        public GGraph m_enemyPos1;
        public GGraph m_enemyPos2;
        public GGraph m_enemyPos3;
        public GGraph m_enemyPos4;
        public GGraph m_enemyPos5;
        public GGraph m_enemyPos6;
        public GGraph m_enemyPos7;
        public GGraph m_enemyPos8;
        public GGraph m_selfPos6;
        public GGraph m_selfPos7;
        public GGraph m_selfPos8;
        public GGraph m_selfPos3;
        public GGraph m_selfPos4;
        public GGraph m_selfPos5;
        public GGraph m_selfPos0;
        public GGraph m_selfPos1;
        public GGraph m_selfPos2;
        public UI_BattleUnit m_selfUnit0;
        public UI_BattleUnit m_selfUnit1;
        public UI_BattleUnit m_selfUnit2;
        public UI_BattleUnit m_selfUnit3;
        public UI_BattleUnit m_selfUnit4;
        public UI_BattleUnit m_enemyUnit0;
        public UI_BattleUnit m_enemyUnit1;
        public UI_BattleUnit m_enemyUnit2;
        public UI_BattleUnit m_enemyUnit3;
        public UI_BattleUnit m_enemyUnit4;
        public const string URL = "ui://2euksgyippcpa";

        public static UI_BattleScene CreateInstance() => 
            (UI_BattleScene) UIPackage.CreateObject("Common", "BattleScene");

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Enemy positions map directly: m_enemyPosN is child N.
            this.m_enemyPos0 = (GGraph) base.GetChildAt(0);
            this.m_enemyPos1 = (GGraph) base.GetChildAt(1);
            this.m_enemyPos2 = (GGraph) base.GetChildAt(2);
            this.m_enemyPos3 = (GGraph) base.GetChildAt(3);
            this.m_enemyPos4 = (GGraph) base.GetChildAt(4);
            this.m_enemyPos5 = (GGraph) base.GetChildAt(5);
            this.m_enemyPos6 = (GGraph) base.GetChildAt(6);
            this.m_enemyPos7 = (GGraph) base.GetChildAt(7);
            this.m_enemyPos8 = (GGraph) base.GetChildAt(8);
            // Self positions come in runs of three, taking the highest numbers first. Children 9
            // to 11 are positions 6 to 8, children 12 to 14 are positions 3 to 5, and children 15
            // to 17 are positions 0 to 2. So m_selfPos0 is child 15.
            this.m_selfPos6 = (GGraph) base.GetChildAt(9);
            this.m_selfPos7 = (GGraph) base.GetChildAt(10);
            this.m_selfPos8 = (GGraph) base.GetChildAt(11);
            this.m_selfPos3 = (GGraph) base.GetChildAt(12);
            this.m_selfPos4 = (GGraph) base.GetChildAt(13);
            this.m_selfPos5 = (GGraph) base.GetChildAt(14);
            this.m_selfPos0 = (GGraph) base.GetChildAt(15);
            this.m_selfPos1 = (GGraph) base.GetChildAt(0x10);
            this.m_selfPos2 = (GGraph) base.GetChildAt(0x11);
            // The units follow all eighteen position graphs in the child order. m_selfUnitN is
            // child N+18: 0x12 (18) is unit 0 and 20 is unit 2.
            this.m_selfUnit0 = (UI_BattleUnit) base.GetChildAt(0x12);
            this.m_selfUnit1 = (UI_BattleUnit) base.GetChildAt(0x13);
            this.m_selfUnit2 = (UI_BattleUnit) base.GetChildAt(20);
            this.m_selfUnit3 = (UI_BattleUnit) base.GetChildAt(0x15);
            this.m_selfUnit4 = (UI_BattleUnit) base.GetChildAt(0x16);
            // m_enemyUnitN is child N+23: 0x17 (23) is unit 0 and 0x1b (27) is unit 4.
            this.m_enemyUnit0 = (UI_BattleUnit) base.GetChildAt(0x17);
            this.m_enemyUnit1 = (UI_BattleUnit) base.GetChildAt(0x18);
            this.m_enemyUnit2 = (UI_BattleUnit) base.GetChildAt(0x19);
            this.m_enemyUnit3 = (UI_BattleUnit) base.GetChildAt(0x1a);
            this.m_enemyUnit4 = (UI_BattleUnit) base.GetChildAt(0x1b);
        }
    }
}
