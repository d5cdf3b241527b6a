/*
 * Wraps the WingUp breakthrough button and, once its children are built, keeps four of them in
 * typed fields chosen by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.WingUp
{
    public class UI_BreakthroughBtn : GButton
    {
        public GButton m_wingItem;
        public GTextField m_name;
        public GTextField m_decText;
        public GTextField m_fightNumText;
        public const string URL = "ui://s3973qsffz0b9";

        public static UI_BreakthroughBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_BreakthroughBtn>(UIPackage.CreateObject("WingUp", "BreakthroughBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 4 and 5 are left unbound; the indices follow the package layout, so
            // reordering children there shifts these bindings.
            m_wingItem = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_decText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_fightNumText = FairyILRObject.Cast<GTextField>(GetChildAt(6));
        }
    }
}
