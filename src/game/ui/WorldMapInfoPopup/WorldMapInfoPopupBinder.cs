/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.WorldMapInfoPopup
{
    /// <summary>
    /// Code class for the WorldMapInfoPopupView item of the WorldMapInfoPopup package.
    /// </summary>
    public class UI_WorldMapInfoPopupView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_content;
        public GButton m_closeBtn2;
        public const string URL = "ui://7xp1xow67mhe0";

        public static UI_WorldMapInfoPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_WorldMapInfoPopupView>(UIPackage.CreateObject("WorldMapInfoPopup", "WorldMapInfoPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 1, 6 and 7 are bound and the rest have no field; base.ConstructFromXML runs
            // first so the children exist.
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(1));
            m_content = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
            m_closeBtn2 = FairyILRObject.Cast<GButton>(this.GetChildAt(7));
        }
    }

    public class WorldMapInfoPopupBinder
    {
        public static void BindAll()
        {
            // Registers UI_WorldMapInfoPopupView as the extension of its package item, so FairyGUI
            // builds that item with this class; it must run before the item is created.
            UIObjectFactory.SetPackageItemExtension("ui://7xp1xow67mhe0", () => { return FairyILRObject.Collect(new UI_WorldMapInfoPopupView()); });
        }
    }
}
