/*
 * Wraps the WingUp talent button and binds its two texts and its item button from children 1 to 3
 * once the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using XLua;

namespace game.ui.WingUp
{
    public class UI_TalentBtn : GButton
    {
        public GTextField m_name;
        public GTextField m_decText;
        public GButton m_itemBtn;
        public const string URL = "ui://s3973qsffz0bb";

        /// <summary>
        /// Yields this subclass only after WingUpBinder.BindAll has registered URL.
        /// </summary>
        public static UI_TalentBtn CreateInstance()
        {
            return FairyILRObject.Cast<UI_TalentBtn>(UIPackage.CreateObject("WingUp", "TalentBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_decText = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_itemBtn = FairyILRObject.Cast<GButton>(GetChildAt(3));
        }
    }
}
