/*
 * Binds a hero-type entry: an avatar button, a name, a nested checkbox and a title loader. The
 * component is built by UIPackage.CreateObject, which calls ConstructFromXML to fill these fields
 * by child position. Each member defers entirely to its XLua hotfix delegate when one is assigned.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    /// <summary>
    /// Moving any child in the package layout shifts these positional lookups.
    /// </summary>
    public class UI_HeroTypeItem : GComponent
    {
        public GButton m_avatar;
        public GTextField m_name;
        public UI_CheckboxBtn m_checkboxBtn;
        public GLoader m_title;
        public const string URL = "ui://9g77evkcjwca19";

        private static XLua.__XLua_Gen_Delegate1037 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_HeroTypeItem CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1037 luaFunction = UI_HeroTypeItem.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_HeroTypeItem>(UIPackage.CreateObject("Rank", "HeroTypeItem"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_HeroTypeItem.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                this.m_avatar = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
                this.m_name = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
                // Position 3 is skipped; the checkbox is a UI_CheckboxBtn, so its m_selected image
                // is bound by that class's own ConstructFromXML.
                this.m_checkboxBtn = FairyILRObject.Cast<UI_CheckboxBtn>(this.GetChildAt(4));
                this.m_title = FairyILRObject.Cast<GLoader>(this.GetChildAt(5));
            }
        }

        public UI_HeroTypeItem()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_HeroTypeItem._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
