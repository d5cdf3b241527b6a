/*
 * Typed wrapper for the FetterItem component. After the base build, it binds rich text fields, an
 * activation button, a hero list and an image by child index, which ties each field to the child
 * order in the package.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using XLua;

namespace game.ui.HeroFetter
{
    [Hotfix]
    [LuaCallCSharp]
    [ReflectionUse]
    public class UI_FetterItem : GComponent
    {
        public GRichTextField m_fetterName;
        public GRichTextField m_currentRequireText;
        public GButton m_activationBtn;
        public GRichTextField m_currentPropertyText;
        public GRichTextField m_nextRequireText;
        public GRichTextField m_nextPropertyText;
        public GList m_heroList;
        public GImage m_red;

        public const string URL = "ui://wrjhuvcere7c3";

		public static UI_FetterItem CreateInstance()
		{
			return FairyILRObject.Cast<UI_FetterItem>(UIPackage.CreateObject("HeroFetter", "FetterItem"));
		}

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Child 0 is not bound, so the first field starts at index 1.
            m_fetterName = FairyILRObject.Cast<GRichTextField>(GetChildAt(1));
            m_currentRequireText = FairyILRObject.Cast<GRichTextField>(GetChildAt(2));
            m_activationBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_currentPropertyText = FairyILRObject.Cast<GRichTextField>(GetChildAt(4));
            m_nextRequireText = FairyILRObject.Cast<GRichTextField>(GetChildAt(5));
            m_nextPropertyText = FairyILRObject.Cast<GRichTextField>(GetChildAt(6));
            m_heroList = FairyILRObject.Cast<GList>(GetChildAt(7));
            // Index 8 is skipped, so the image is child 9. If a child is inserted or removed
            // before it in the editor, this lookup shifts and the cast may receive a different
            // object.
            m_red = FairyILRObject.Cast<GImage>(GetChildAt(9));
        }
    }
}
