/*
 * Wraps a "Rank" package button and exposes its selected-state image. CreateInstance builds the
 * object through UIPackage.CreateObject, which calls ConstructFromXML. An assigned XLua hotfix
 * delegate takes the place of each C# body.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.Rank
{
    public class UI_CheckboxBtn : GButton
    {
        public GImage m_selected;
        public const string URL = "ui://9g77evkcfxyd1f";

        private static XLua.__XLua_Gen_Delegate1034 __Hotfix0_CreateInstance;
        private static XLua.__XLua_Gen_Delegate1 __Hotfix0_ConstructFromXML;
        private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

        public static UI_CheckboxBtn CreateInstance()
        {
            XLua.__XLua_Gen_Delegate1034 luaFunction = UI_CheckboxBtn.__Hotfix0_CreateInstance;
            if (luaFunction != null)
                return luaFunction.Invoke();
            return FairyILRObject.Cast<UI_CheckboxBtn>(UIPackage.CreateObject("Rank", "CheckboxBtn"));
        }

        public override void ConstructFromXML(XML xml)
        {
            XLua.__XLua_Gen_Delegate1 luaFunction = UI_CheckboxBtn.__Hotfix0_ConstructFromXML;
            if (luaFunction != null)
            {
                luaFunction.Invoke(this, xml);
            }
            else
            {
                base.ConstructFromXML(xml);
                // Child 0 is skipped and the image is read from position 1, so this index must
                // follow the button's layout in the package.
                this.m_selected = FairyILRObject.Cast<GImage>(this.GetChildAt(1));
            }
        }

        public UI_CheckboxBtn()
        {
            XLua.__XLua_Gen_Delegate0 luaFunction = UI_CheckboxBtn._c__Hotfix0_ctor;
            if (luaFunction == null)
                return;
            luaFunction.Invoke(this);
        }
    }
}
