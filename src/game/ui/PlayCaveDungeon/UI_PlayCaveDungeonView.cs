/*
 * Binds the main cave dungeon view. ConstructFromXML runs the base build, then caches one
 * controller, three transitions and twenty-nine display children by fixed index into public fields
 * for the view logic to fill in. Many indices are skipped and stay unbound. Any insertion or
 * reorder in the package layout shifts these indices, so the casts would throw or bind the wrong
 * child. CreateInstance builds the view from the package, and the nested UI_MonsterAvatar child
 * relies on the binder having registered its class.
 */
namespace game.ui.PlayCaveDungeon
{
    using FairyGUI;
    using FairyGUI.Utils;
    using UnityEngine;

    public class UI_PlayCaveDungeonView : GComponent
    {
        /// <summary>
        /// URL the binder uses to map this package item to UI_PlayCaveDungeonView.
        /// </summary>
        public const string URL = "ui://7iskhv1tamjo0";
        public GTextField m_tips;
        public GButton m_closeBtn;
        public GButton m_bagBtn;
        public GList m_map;
        public GButton m_artifactBtn;
        public GTextField m_restCount;
        public GButton m_helpBtn;
        public GGroup m_contentGroup;
        public GTextField m_levelTip;
        public GTextField m_levelCount;
        public GButton m_memberBtn;
        public Controller m_attackerSelectControl;
        public GTextField m_atkValue;
        public GTextField m_maxScoreValue;
        public GTextField m_currentScoreValue;
        public GTextField m_scoreLabelRight;
        public GTextField m_scoreLabel;
        public GTextField m_maxLayerValue;
        public GTextField m_currentLayerValue;
        public GTextField m_attackRuneValue;
        public GTextField m_winRateValue;
        public GTextField m_layerLabel;
        public GTextField m_attackRuneLabel;
        public GTextField m_hasShareValue;
        public GProgressBar m_bossHpBar;
        public UI_MonsterAvatar m_boss;
        public GLoader m_decreeIcon;
        public GTextField m_decreeName;
        public GRichTextField m_decreeDesc;
        public GList m_attackRuneItem;
        public Transition m_click1;
        public Transition m_show;
        public Transition m_startTween;

        public override void ConstructFromXML(XML xml)
        {
            // The base build has to finish first, since it creates every child, controller and
            // transition the lookups below read by index.
            base.ConstructFromXML(xml);
            // Children 0 to 3 and child 5 are left unbound.
            this.m_tips = (GTextField) base.GetChildAt(4);
            this.m_closeBtn = (GButton) base.GetChildAt(6);
            this.m_bagBtn = (GButton) base.GetChildAt(7);
            this.m_map = (GList) base.GetChildAt(8);
            this.m_artifactBtn = (GButton) base.GetChildAt(9);
            this.m_restCount = (GTextField) base.GetChildAt(10);
            this.m_helpBtn = (GButton) base.GetChildAt(11);
            this.m_contentGroup = (GGroup) base.GetChildAt(12);
            this.m_levelTip = (GTextField) base.GetChildAt(13);
            this.m_levelCount = (GTextField) base.GetChildAt(14);
            this.m_memberBtn = (GButton) base.GetChildAt(15);
            // Controllers have their own index sequence, so controller 0 is unrelated to child 0,
            // and fetching it between child lookups changes nothing.
            this.m_attackerSelectControl = base.GetControllerAt(0);
            // Children 16 and 17 are skipped. From 19 to 37 only odd indices get fields, while the
            // even ones between them, and 39, 40, 43 and 47, stay unbound.
            this.m_atkValue = (GTextField) base.GetChildAt(18);
            this.m_maxScoreValue = (GTextField) base.GetChildAt(19);
            this.m_currentScoreValue = (GTextField) base.GetChildAt(21);
            this.m_scoreLabelRight = (GTextField) base.GetChildAt(23);
            this.m_scoreLabel = (GTextField) base.GetChildAt(25);
            this.m_maxLayerValue = (GTextField) base.GetChildAt(27);
            this.m_currentLayerValue = (GTextField) base.GetChildAt(29);
            this.m_attackRuneValue = (GTextField) base.GetChildAt(31);
            this.m_winRateValue = (GTextField) base.GetChildAt(33);
            this.m_layerLabel = (GTextField) base.GetChildAt(35);
            this.m_attackRuneLabel = (GTextField) base.GetChildAt(37);
            this.m_hasShareValue = (GTextField) base.GetChildAt(38);
            this.m_bossHpBar = (GProgressBar) base.GetChildAt(41);
            // This cast works only if UI_MonsterAvatar was registered before the view was created,
            // because the child object is built during the base call above.
            this.m_boss = (UI_MonsterAvatar) base.GetChildAt(42);
            this.m_decreeIcon = (GLoader) base.GetChildAt(44);
            this.m_decreeName = (GTextField) base.GetChildAt(45);
            this.m_decreeDesc = (GRichTextField) base.GetChildAt(46);
            this.m_attackRuneItem = (GList) base.GetChildAt(48);
            // Transition 0 has no field; only transitions 1 to 3 are cached.
            this.m_click1 = base.GetTransitionAt(1);
            this.m_show = base.GetTransitionAt(2);
            this.m_startTween = base.GetTransitionAt(3);
        }

        public static UI_PlayCaveDungeonView CreateInstance()
        {
            // The cast relies on the binder having registered this URL before the call.
            return (UI_PlayCaveDungeonView) UIPackage.CreateObject("PlayCaveDungeon", "PlayCaveDungeonView");
        }
    }
}
