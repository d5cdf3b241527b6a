/*
 * Wraps one BattleAttrItem from the Hero package: a value text and two movie clips, which
 * UI_BattleAttr holds sixteen of.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Hero
{
    public class UI_BattleAttrItem : GComponent
    {
        public GTextField m_value;
        public GMovieClip m_floatClip;
        public GMovieClip m_upClip;
        public const string URL = "ui://rqy0qbcgf3y975l";

        public static UI_BattleAttrItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleAttrItem>(UIPackage.CreateObject("Hero", "BattleAttrItem"));
        }

        /// <summary>
        /// The three children are read in package order 0, 1, 2 after the base builds them.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_value = FairyILRObject.Cast<GTextField>(this.GetChildAt(0));
            m_floatClip = FairyILRObject.Cast<GMovieClip>(this.GetChildAt(1));
            m_upClip = FairyILRObject.Cast<GMovieClip>(this.GetChildAt(2));
        }
    }
}
