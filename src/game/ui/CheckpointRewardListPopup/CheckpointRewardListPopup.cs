/*
 * Defines the checkpoint reward list popup's FairyGUI classes and the binder that registers them
 * by package URL. After BindAll, creating the view or a reward row from the package yields these
 * subclasses. ConstructFromXML then caches the named children by index once the base class has
 * built them.
 */
using FairyGUI;

namespace game.ui.CheckpointRewardListPopup
{
    public class CheckpointRewardListPopupBinder
    {
        public static void BindAll()
        {
            UIObjectFactory.SetPackageItemExtension(UI_CheckpointRewardListPopupView.URL, () => { return new UI_CheckpointRewardListPopupView(); });
            UIObjectFactory.SetPackageItemExtension(UI_RewardItem.URL, () => { return new UI_RewardItem(); });
        }
    }
}

namespace game.ui.CheckpointRewardListPopup
{
    public class UI_CheckpointRewardListPopupView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_title;
        public GList m_list;
        public const string URL = "ui://fh4u3pw8hvyy0";

        public static UI_CheckpointRewardListPopupView CreateInstance()
        {
            // This throws an invalid cast if BindAll has not run, because the factory would then
            // build a plain GComponent.
            return (UI_CheckpointRewardListPopupView)UIPackage.CreateObject("CheckpointRewardListPopup", "CheckpointRewardListPopupView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_closeBtn = (GButton)GetChildAt(5);
            m_title = (GTextField)GetChildAt(6);
            m_list = (GList)GetChildAt(7);
        }
    }
}

namespace game.ui.CheckpointRewardListPopup
{
    public class UI_RewardItem : GComponent
    {
        public Controller m_state;
        public GTextField m_num;
        public GTextField m_progress;
        public GList m_items;
        public GButton m_getBtn;
        public const string URL = "ui://fh4u3pw8hvyy2";

        public static UI_RewardItem CreateInstance()
        {
            return (UI_RewardItem)UIPackage.CreateObject("CheckpointRewardListPopup", "RewardItem");
        }

        /// <summary>
        /// The state controller is the row's first controller; children 0 and 3 are skipped, so
        /// index 4 is the nested item list and index 5 the get button.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_state = (Controller)GetControllerAt(0);
            m_num = (GTextField)GetChildAt(1);
            m_progress = (GTextField)GetChildAt(2);
            m_items = (GList)GetChildAt(4);
            m_getBtn = (GButton)GetChildAt(5);
        }
    }
}
