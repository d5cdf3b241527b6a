/*
 * Typed wrapper for one map cell. The base class first builds the component from package XML.
 * ConstructFromXML then caches its controller, display children and transitions in fields by
 * index, so callers can drive the cell without looking children up.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.PlayCaveDungeon
{
    public class UI_MapItem : GComponent
    {
        public Controller m_tweenType;
        public GLoader m_bg;
        public UI_MonsterAvatar m_monsterAvatar;
        public GTextField m_tip;
        public GProgressBar m_hpBar;
        public GImage m_boss;
        public GLoader m_icon;
        public GImage m_recoveryIcon;
        public GMovieClip m_lightningStrikeClip;
        public GMovieClip m_secKillClip;
        public GMovieClip m_exportYeskeyClip;
        public Transition m_scoreTween;
        public Transition m_randomBuffTween;
        public Transition m_debuffTween;
        /// <summary>
        /// Key that the binder registers, so objects created from this package item come back as
        /// UI_MapItem.
        /// </summary>
        public const string URL = "ui://7iskhv1tamjo7";

        public static UI_MapItem CreateInstance()
        {
            // The cast succeeds only once the binder has registered this class; otherwise
            // CreateObject builds a default object and the cast throws.
            return (UI_MapItem)UIPackage.CreateObject("PlayCaveDungeon", "MapItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must come first, because the base call builds the children, controllers and
            // transitions that the indexed lookups below read.
            base.ConstructFromXML(xml);

            m_tweenType = GetControllerAt(0);
            m_bg = (GLoader)GetChildAt(0);
            m_monsterAvatar = (UI_MonsterAvatar)GetChildAt(1);
            m_tip = (GTextField)GetChildAt(2);
            m_hpBar = (GProgressBar)GetChildAt(3);
            m_boss = (GImage)GetChildAt(4);
            m_icon = (GLoader)GetChildAt(5);
            // Children 6 to 8 get no field and stay reachable only through GetChildAt.
            m_recoveryIcon = (GImage)GetChildAt(9);
            m_lightningStrikeClip = (GMovieClip)GetChildAt(10);
            m_secKillClip = (GMovieClip)GetChildAt(11);
            m_exportYeskeyClip = (GMovieClip)GetChildAt(12);
            m_scoreTween = GetTransitionAt(0);
            m_randomBuffTween = GetTransitionAt(1);
            m_debuffTween = GetTransitionAt(2);
        }
    }
}
