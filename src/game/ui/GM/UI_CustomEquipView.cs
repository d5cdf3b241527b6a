/*
 * Binds the GM package's CustomEquipView component to typed fields, so callers can reach its close
 * and search controls, the equipment list and the inputs for an equipment GM request by name
 * rather than by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.GM
{
    public class UI_CustomEquipView : GComponent
    {
        public GButton m_closeBtn;
        public GList m_equipList;
        public GButton m_searchBtn;
        public GTextInput m_searchText;
        public GGroup m_searchGroup;
        public GButton m_equipGmBtn;
        public GTextInput m_equip_id;
        public GTextInput m_equip_num;
        public GTextInput m_equip_starlv;
        public GTextInput m_equip_lv;
        public GTextInput m_equip_pinzhi;
        public const string URL = "ui://16du06y3oq9vm";

        /// <summary>
        /// The package builds this as UI_CustomEquipView only when URL has been registered
        /// beforehand, as GMBinder.BindAll does.
        /// </summary>
        public static UI_CustomEquipView CreateInstance()
        {
            return FairyILRObject.Cast<UI_CustomEquipView>(UIPackage.CreateObject("GM", "CustomEquipView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call creates the children that the index lookups below read.
            base.ConstructFromXML(xml);

            // Indices follow the child order in the package layout. Gaps such as 3, 5 and 6 are
            // children with no field, so reordering the layout shifts every later binding.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_equipList = FairyILRObject.Cast<GList>(GetChildAt(2));
            m_searchBtn = FairyILRObject.Cast<GButton>(GetChildAt(4));
            m_searchText = FairyILRObject.Cast<GTextInput>(GetChildAt(7));
            m_searchGroup = FairyILRObject.Cast<GGroup>(GetChildAt(8));
            m_equipGmBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            m_equip_id = FairyILRObject.Cast<GTextInput>(GetChildAt(12));
            m_equip_num = FairyILRObject.Cast<GTextInput>(GetChildAt(15));
            m_equip_starlv = FairyILRObject.Cast<GTextInput>(GetChildAt(18));
            m_equip_lv = FairyILRObject.Cast<GTextInput>(GetChildAt(21));
            m_equip_pinzhi = FairyILRObject.Cast<GTextInput>(GetChildAt(24));
        }
    }
}
