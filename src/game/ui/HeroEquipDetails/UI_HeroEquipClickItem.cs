/*
 * Typed wrapper for the HeroEquipClickItem button. It holds one controller and eight children,
 * each looked up by index once FairyGUI has built the component from its package XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroEquipDetails
{
    [Hotfix]
    [LuaCallCSharp]
    [ReflectionUse]
    public class UI_HeroEquipClickItem : GButton
    {
        public Controller m_type;
        public GLoader m_frame;
        public GLoader m_texture;
        public GList m_starList;
        public GLoader m_click;
        public GLoader m_sub;
        public GTextField m_num;
        public GLoader m_addClick;
        public GLoader m_subClick;

        public const string URL = "ui://yi8bdx9ehv0te";

		public static UI_HeroEquipClickItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_HeroEquipClickItem>(UIPackage.CreateObject("HeroEquipDetails", "HeroEquipClickItem"));
		}

        public override void ConstructFromXML(XML xml)
        {
            // base.ConstructFromXML creates the children and controllers from the XML. GetChildAt
            // and GetControllerAt only return them after this call.
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_frame = FairyILRObject.Cast<GLoader>(GetChildAt(0));
            m_texture = FairyILRObject.Cast<GLoader>(GetChildAt(1));
            // Index 2 is not bound, so the star list is child 3 and every later field is offset by
            // one from its position in the field list.
            m_starList = FairyILRObject.Cast<GList>(GetChildAt(3));
            m_click = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_sub = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_addClick = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            m_subClick = FairyILRObject.Cast<GLoader>(GetChildAt(8));
        }
    }
}
