/*
 * Gives typed access to the children of the hero rank detail popup. ConstructFromXML runs after
 * the base class has built the children from package data, then caches each needed child by its
 * display-list index. Callers create the view through CreateInstance, which needs two things done
 * first: the package must be loaded, and HeroRankDetailPopupBinder.BindAll must have registered
 * this class for URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using game.ui;

namespace game.ui.HeroRankDetailPopup
{
    /// <summary>
    /// Generated from FairyGUI
    /// </summary>   
    public class UI_HeroRankDetailPopupView : GComponent
    {
        public GComponent m_window;
        public GButton m_avatar;
        public GTextField m_heroName;
        public GTextField m_job;
        public GTextField m_attr0;
        public GTextField m_attr1;
        public GTextField m_attr2;
        public GTextField m_attr3;
        public GTextField m_attr4;
        public GTextField m_skillDesc;
        public GTextField m_story;
        public GTextField m_aptitude;
        public GTextField m_fightPower;
        public GTextField m_ownerName;
        public GTextField m_level;
        public GTextField m_awaken;
        public GTextField m_reincarnate;
        /// <summary>
        /// Package item URL that the binder registers this class under; it has to match the item's
        /// URL in the package.
        /// </summary>
        public const string URL = "ui://h40y341ksd790";
        public static UI_HeroRankDetailPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroRankDetailPopupView>(UIPackage.CreateObject("HeroRankDetailPopup", "HeroRankDetailPopupView"));
        }

        /// <summary>
        /// Children are looked up by position, so reordering or inserting children in the layout
        /// shifts these indexes and binds the wrong objects.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {

            base.ConstructFromXML(xml);

            m_window = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            // Indexes 1 to 4 and 17 are children with no field here; only the listed positions are
            // cached.
            m_avatar = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_heroName = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_job = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_attr0 = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_attr1 = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            m_attr2 = FairyILRObject.Cast<GTextField>(GetChildAt(10));
            m_attr3 = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_attr4 = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_skillDesc = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_story = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_aptitude = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_fightPower = FairyILRObject.Cast<GTextField>(GetChildAt(16));
            m_ownerName = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_level = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            m_awaken = FairyILRObject.Cast<GTextField>(GetChildAt(20));
            m_reincarnate = FairyILRObject.Cast<GTextField>(GetChildAt(21));
        }
    }
}
