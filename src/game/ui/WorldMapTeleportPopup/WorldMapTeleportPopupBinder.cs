/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.WorldMapTeleportPopup
{
    /// <summary>
    /// Code class for the teleport popup of the WorldMapTeleportPopup package, holding two
    /// controllers, four text fields and five buttons.
    /// </summary>
    public class UI_WorldMapTeleportPopupView : GComponent
    {
        public Controller m_noCount;
        public Controller m_canChallengeBoss;
        public GTextField m_title;
        public GButton m_closeBtn;
        public GButton m_challengeBossBtn;
        public GButton m_confirmBtn;
        public GButton m_upNobilityBtn;
        public GButton m_leaveBtn;
        public GTextField m_type;
        public GTextField m_content;
        public GTextField m_teleportTip;
        public const string URL = "ui://p4i9soofkc3w0";

        public static UI_WorldMapTeleportPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_WorldMapTeleportPopupView>(UIPackage.CreateObject("WorldMapTeleportPopup", "WorldMapTeleportPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are bound by controller index 0 and 1, a sequence separate from the
            // child indices.
            m_noCount = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_canChallengeBoss = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            // Children bind from index 6 through 14 in one run; indices 0 to 5 have no field, so
            // inserting or removing an earlier child in the layout shifts every binding below.
            m_title = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(7));
            m_challengeBossBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(8));
            m_confirmBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(9));
            m_upNobilityBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(10));
            m_leaveBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(11));
            m_type = FairyILRObject.Cast<GTextField>(this.GetChildAt(12));
            m_content = FairyILRObject.Cast<GTextField>(this.GetChildAt(13));
            m_teleportTip = FairyILRObject.Cast<GTextField>(this.GetChildAt(14));
        }
    }

    public class WorldMapTeleportPopupBinder
    {
        public static void BindAll()
        {
            // Registers the popup class for its package item; it has to run before UIPackage
            // creates that item, or the item is built without this class.
            UIObjectFactory.SetPackageItemExtension("ui://p4i9soofkc3w0", () => { return FairyILRObject.Collect(new UI_WorldMapTeleportPopupView()); });
        }
    }
}
