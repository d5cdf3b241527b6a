/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Pray
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Hero slot wrapper. The button it binds is the second child.
    /// </summary>
    public class UI_battleArrayHero : GComponent
    {
        public GButton m_hero;
        public const string URL = "ui://ovaul24rqif0e";


        public new static UI_battleArrayHero CreateInstance()
        {
            return FairyILRObject.Cast<UI_battleArrayHero>(UIPackage.CreateObject("Pray", "battleArrayHero"));
        }

        /// <summary>
        /// Child 0 is left unbound. Only index 1 is stored as m_hero.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_hero = FairyILRObject.Cast<GButton>(GetChildAt(1));
        }
    }
}
