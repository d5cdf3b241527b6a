/*
 * Binds the Hero package's BattleAttr panel: sixteen UI_BattleAttrItem slots, a help button and a
 * total fight power text. The slot children come out as UI_BattleAttrItem only if
 * HeroBinder.BindAll has registered that item URL before this panel is built. CreateInstance loads
 * the panel by package and item name, and ConstructFromXML then fills every field by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Hero
{
    public class UI_BattleAttr : GComponent
    {
        /// <summary>
        /// The numeric suffixes are not in ascending order, and the code attaches no meaning to
        /// them; each field is tied only to the child index it reads in ConstructFromXML.
        /// </summary>
        public UI_BattleAttrItem m_battleAttr201;
        public UI_BattleAttrItem m_battleAttr202;
        public UI_BattleAttrItem m_battleAttr206;
        public UI_BattleAttrItem m_battleAttr211;
        public UI_BattleAttrItem m_battleAttr204;
        public UI_BattleAttrItem m_battleAttr219;
        public UI_BattleAttrItem m_battleAttr208;
        public UI_BattleAttrItem m_battleAttr212;
        public UI_BattleAttrItem m_battleAttr226;
        public UI_BattleAttrItem m_battleAttr216;
        public UI_BattleAttrItem m_battleAttr215;
        public UI_BattleAttrItem m_battleAttr227;
        public UI_BattleAttrItem m_battleAttr213;
        public UI_BattleAttrItem m_battleAttr228;
        public UI_BattleAttrItem m_battleAttr217;
        public UI_BattleAttrItem m_battleAttr224;
        public GButton m_battleAttrHelpBtn;
        public GTextField m_totalFightPower;
        public const string URL = "ui://rqy0qbcgniux75g";

        public static UI_BattleAttr CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleAttr>(UIPackage.CreateObject("Hero", "BattleAttr"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Must run before the lookups below so that the child list exists.
            base.ConstructFromXML(xml);
            // Children 0 and 1 stay unbound. The sixteen slots take indexes 2 through 17 in field
            // order, so m_battleAttr206, the third field, is child 4.
            m_battleAttr201 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(2));
            m_battleAttr202 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(3));
            m_battleAttr206 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(4));
            m_battleAttr211 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(5));
            m_battleAttr204 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(6));
            m_battleAttr219 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(7));
            m_battleAttr208 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(8));
            m_battleAttr212 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(9));
            m_battleAttr226 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(10));
            m_battleAttr216 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(11));
            m_battleAttr215 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(12));
            m_battleAttr227 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(13));
            m_battleAttr213 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(14));
            m_battleAttr228 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(15));
            m_battleAttr217 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(16));
            m_battleAttr224 = FairyILRObject.Cast<UI_BattleAttrItem>(this.GetChildAt(17));
            // The button and the fight power text sit directly after the last slot, at 18 and 19.
            m_battleAttrHelpBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(18));
            m_totalFightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(19));
        }
    }
}
