/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.encounterBattle
{
    /// <summary>
    /// Code class for EncounterBattleView; its child 8 is itself an Item component, bound here as
    /// UI_Item.
    /// </summary>
    public class UI_EncounterBattleView : GComponent
    {
        public GTextField m_title;
        public GTextField m_rule;
        public GButton m_closeBtn;
        public UI_Item m_checkPoint;
        public GTextField m_countDownText;
        public const string URL = "ui://8c3vyat8fjub0";

        public static UI_EncounterBattleView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EncounterBattleView>(UIPackage.CreateObject("encounterBattle", "EncounterBattleView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
            m_rule = FairyILRObject.Cast<GTextField>(this.GetChildAt(5));
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(7));
            // The UI_Item cast relies on BindAll having registered the Item extension before this
            // view was created, so the nested child is built as UI_Item.
            m_checkPoint = FairyILRObject.Cast<UI_Item>(this.GetChildAt(8));
            m_countDownText = FairyILRObject.Cast<GTextField>(this.GetChildAt(9));
        }
    }

    /// <summary>
    /// Code class for the package's Item component, with two controllers, a reward list, a button
    /// and two text fields; it is created on its own through CreateInstance or nested as child 8 of
    /// the view.
    /// </summary>
    public class UI_Item : GComponent
    {
        public Controller m_isLock;
        public Controller m_isPass;
        public GTextField m_title;
        public GList m_rewardsList;
        public GButton m_challengeBtn;
        public GTextField m_lockTip;
        public const string URL = "ui://8c3vyat8fjub1";

        public static UI_Item CreateInstance()
        {
            return FairyILRObject.Cast<UI_Item>(UIPackage.CreateObject("encounterBattle", "Item"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers 0 and 1 bind m_isLock and m_isPass; children 0, 1 and 5 have no field.
            m_isLock = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            m_isPass = FairyILRObject.Cast<Controller>(this.GetControllerAt(1));
            m_title = FairyILRObject.Cast<GTextField>(this.GetChildAt(2));
            m_rewardsList = FairyILRObject.Cast<GList>(this.GetChildAt(3));
            m_challengeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(4));
            m_lockTip = FairyILRObject.Cast<GTextField>(this.GetChildAt(6));
        }
    }

    public class encounterBattleBinder
    {
        public static void BindAll()
        {
            // Both package items are registered in the same call, so a view created afterwards
            // gets its nested Item child as UI_Item as well.
            UIObjectFactory.SetPackageItemExtension("ui://8c3vyat8fjub0", () => { return FairyILRObject.Collect(new UI_EncounterBattleView()); });
            UIObjectFactory.SetPackageItemExtension("ui://8c3vyat8fjub1", () => { return FairyILRObject.Collect(new UI_Item()); });
        }
    }
}
