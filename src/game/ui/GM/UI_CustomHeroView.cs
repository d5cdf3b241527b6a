/*
 * Binds the GM package's CustomHeroView component to typed fields. These cover a hero list with
 * search, a set of text inputs sent with the hero GM button, and a skill id and child-skill input
 * used with the skill button. ConstructFromXML fills every field from a fixed child index after
 * the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_CustomHeroView : GComponent
    {
        public GButton m_closeBtn;
        public GList m_heroList;
        public GButton m_searchBtn;
        public GTextInput m_searchText;
        public GGroup m_searchGroup;
        public GTextInput m_hero_zizhi;
        public GTextInput m_hero_jingshen;
        public GTextInput m_hero_zhuansheng;
        public GTextInput m_hero_juexing;
        public GButton m_heroGmBtn;
        public GTextInput m_hero_id;
        public GTextInput m_hero_liliang;
        public GTextInput m_hero_dengji;
        public GTextInput m_hero_tizhi;
        public GTextInput m_hero_xisui;
        public GTextInput m_hero_Id;
        public GButton m_heroSkillBtn;
        public GTextInput m_skill_id;
        public GTextInput m_childSkillsText;
        public const string URL = "ui://16du06y3oq9vl";

        /// <summary>
        /// The result is of this class only when GMBinder.BindAll has registered URL before the
        /// call.
        /// </summary>
        public static UI_CustomHeroView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CustomHeroView>(UIPackage.CreateObject("GM", "CustomHeroView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Children must exist before GetChildAt can reach them, so this call comes first.
            base.ConstructFromXML(xml);

            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_heroList = FairyILRObject.Cast<GList>(GetChildAt(2));
            m_searchBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_searchText = FairyILRObject.Cast<GTextInput>(GetChildAt(7));
            m_searchGroup = FairyILRObject.Cast<GGroup>(GetChildAt(8));
            // Indices jump from 8 to 13 and from 22 to 29. The skipped children have no field, and
            // any change to the layout order must be mirrored here.
            m_hero_zizhi = FairyILRObject.Cast<GTextInput>(GetChildAt(13));
            m_hero_jingshen = FairyILRObject.Cast<GTextInput>(GetChildAt(16));
            m_hero_zhuansheng = FairyILRObject.Cast<GTextInput>(GetChildAt(19));
            m_hero_juexing = FairyILRObject.Cast<GTextInput>(GetChildAt(22));
            m_heroGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(29));
            // m_hero_id (child 30) and m_hero_Id (child 39) are separate inputs whose names differ
            // only by case.
            m_hero_id = FairyILRObject.Cast<GTextInput>(GetChildAt(30));
            m_hero_liliang = FairyILRObject.Cast<GTextInput>(GetChildAt(31));
            m_hero_dengji = FairyILRObject.Cast<GTextInput>(GetChildAt(32));
            m_hero_tizhi = FairyILRObject.Cast<GTextInput>(GetChildAt(33));
            m_hero_xisui = FairyILRObject.Cast<GTextInput>(GetChildAt(36));
            m_hero_Id = FairyILRObject.Cast<GTextInput>(GetChildAt(39));
            m_heroSkillBtn = FairyILRObject.Cast<GButton>(GetChildAt(40));
            m_skill_id = FairyILRObject.Cast<GTextInput>(GetChildAt(43));
            m_childSkillsText = FairyILRObject.Cast<GTextInput>(GetChildAt(46));
        }
    }
}
