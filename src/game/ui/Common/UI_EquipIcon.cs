/*
 * Binds the EquipIcon component from the Common package to typed fields. CreateInstance builds it
 * through UIPackage.CreateObject, and during that build FairyGUI calls ConstructFromXML, which
 * looks up one controller and nine children by their position in the component's display list.
 * Callers then set the loaders, text fields and the m_type controller through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Common
{
    public class UI_EquipIcon : GComponent
    {
        public Controller m_type;
        public GLoader m_quality;
        public GMovieClip m_movie;
        public GLoader m_equip;
        public GTextField m_lv;
        public GImage m_lock;
        public GLoader m_suitIcon;
        public GImage m_usePoint;
        public GLoader m_numBg;
        public GTextField m_intensifyLv;
        public const string URL = "ui://2euksgyix7aqxzk";

        public static UI_EquipIcon CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipIcon>(UIPackage.CreateObject("Common", "EquipIcon"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call has to run first because it creates the controllers and children that
            // the index lookups below read; before it, the component has no children to find.
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Indices 0 to 8 follow the child order in the package layout. Reordering children
            // there silently shifts every binding below, with no compile error.
            m_quality = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_movie = FairyILRObject.Cast<GMovieClip>(GetChildAt(1));
            m_equip = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_lv = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_lock = FairyILRObject.Cast<GImage>(GetChildAt(4));
            m_suitIcon = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_usePoint = FairyILRObject.Cast<GImage>(GetChildAt(6));
            m_numBg = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            m_intensifyLv = FairyILRObject.Cast<GTextField>(GetChildAt(8));
        }
    }
}
