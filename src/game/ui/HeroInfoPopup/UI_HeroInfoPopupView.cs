/*
 * Binds the HeroInfoPopupView layout to typed fields after FairyGUI constructs it: one controller
 * and most children by display-list index. The base attribute block is cast to
 * UI_PropertyContainer. This relies on HeroInfoPopupBinder.BindAll having registered that URL
 * beforehand, so the container's title field is already bound.
 */
using FairyGUI;
using FairyGUI.Utils;
using game.ui.HeroInfoPopup;

namespace game.ui.HeroInfoPopup
{
    public class UI_HeroInfoPopupView : GComponent
    {
        public Controller m_type;
        public GComponent m_window;
        public GButton m_avatar;
        public GTextField m_name;
        public GTextField m_job;
        public UI_PropertyContainer m_baseAttr;
        public GTextField m_attr1;
        public GTextField m_attr3;
        public GTextField m_attr5;
        public GTextField m_attr2;
        public GTextField m_attr4;
        public GButton m_rewardItem;
        public GImage m_rewardItemRed;
        public GTextField m_skillDesc;
        public GTextField m_story;
        public GButton m_btn;
        public GButton m_comparisonBtn;
        public GButton m_recycleBtn;
        public GGroup m_upBtns;
        public GButton m_noUpRecycleBtn;
        public GTextField m_aptitude;
        public GLoader m_damageType;
        public GLoader m_jobType;
        public GLoader m_campType;
        public const string URL = "ui://ahazx811p1a70";

        public static UI_HeroInfoPopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroInfoPopupView>(UIPackage.CreateObject("HeroInfoPopup", "HeroInfoPopupView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The children and the controller exist only after this call, so it has to come before
            // the lookups.
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_window = FairyILRObject.Cast<GComponent>(GetChildAt(0));
            m_avatar = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_name = FairyILRObject.Cast<GTextField>(GetChildAt(2));
            m_job = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_baseAttr = FairyILRObject.Cast<UI_PropertyContainer>(GetChildAt(4));
            // The attribute text fields are not in name order. Children 5 through 9 map to attr1,
            // attr3, attr5, attr2 and attr4, so code that fills them by number must use the names,
            // not the child sequence.
            m_attr1 = FairyILRObject.Cast<GTextField>(GetChildAt(5));
            m_attr3 = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_attr5 = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_attr2 = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_attr4 = FairyILRObject.Cast<GTextField>(GetChildAt(9));
            // Children 10 and 11 have no field. The reward item starts at 12, and its red marker
            // image sits directly after it at 13.
            m_rewardItem = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_rewardItemRed = FairyILRObject.Cast<GImage>(GetChildAt(13));
            m_skillDesc = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_story = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_btn = FairyILRObject.Cast<GButton>(GetChildAt(16));
            m_comparisonBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_recycleBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_upBtns = FairyILRObject.Cast<GGroup>(GetChildAt(19));
            m_noUpRecycleBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
            m_aptitude = FairyILRObject.Cast<GTextField>(GetChildAt(21));
            m_damageType = FairyILRObject.Cast<GLoader>(GetChildAt(22));
            m_jobType = FairyILRObject.Cast<GLoader>(GetChildAt(23));
            // The last three children are loaders, bound as GLoader so that their content URL can
            // be set at runtime.
            m_campType = FairyILRObject.Cast<GLoader>(GetChildAt(24));
        }
    }
}
