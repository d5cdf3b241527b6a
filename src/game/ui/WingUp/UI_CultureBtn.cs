/*
 * Wraps the WingUp culture button and exposes its name and description texts, an item button, a
 * count text and four loaders as typed fields, filled from child indices after the base class has
 * built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.WingUp
{
    public class UI_CultureBtn : GButton
    {
        public GTextField m_name;
        public GTextField m_decText;
        public GButton m_itemBtn;
        public GLoader m_click;
        public GLoader m_sub;
        public GLoader m_subClick;
        public GLoader m_addClick;
        public GTextField m_num;
        public const string URL = "ui://s3973qsffz0b7";

        public static UI_CultureBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_CultureBtn>(UIPackage.CreateObject("WingUp", "CultureBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // This has to run first because it builds the children that the GetChildAt lookups
            // below read; child 0 is skipped and children 1 to 8 are bound in order.
            base.ConstructFromXML(xml);

            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_decText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_itemBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
            m_click = FairyILRObject.Cast<GLoader>(GetChildAt(4));
            m_sub = FairyILRObject.Cast<GLoader>(GetChildAt(5));
            m_subClick = FairyILRObject.Cast<GLoader>(GetChildAt(6));
            m_addClick = FairyILRObject.Cast<GLoader>(GetChildAt(7));
            m_num = FairyILRObject.Cast<GTextField>(GetChildAt(8));
        }
    }
}
