/*
 * Typed wrapper over the Nobility package's NobilityView panel, exposing two controllers and
 * twenty-eight children as public fields. ConstructFromXML binds each field by a fixed controller
 * or child index, so every field stays null until that call has run. The m_privilegeInfoText child
 * is bound as UI_privilegeInfoText, which works only when NobilityBinder.BindAll has registered
 * that item before this panel is created.
 */
using FairyGUI;
using FairyGUI.Utils;
namespace game.ui.Nobility
{
    public class UI_NobilityView : GComponent 
    {
        public Controller m_isMax;
        public Controller m_isCurrent;
        public GLoader m_perrageIcon;
        public GTextField m_levelUpTipsText;
        public GProgressBar m_prestigeProgressBar;
        public GTextField m_prestigeProgressText;
        /// <summary>
        /// The five GImage fields whose names mention red points are plain images with no state of
        /// their own; nothing in this class shows or hides them.
        /// </summary>
        public GImage m_BackRedPoint;
        public GButton m_nextPerrageBtn;
        public UI_privilegeInfoText m_privilegeInfoText;
        public GList m_awardList;
        public GButton m_getBtn;
        public GImage m_nobiRedPoint;
        public GButton m_returnBtn;
        public GTextField m_noHaveText;
        public GTextField m_nobiTipsText;
        public GImage m_maxImg;
        public GTextField m_maxText;
        public GTextField m_nobiNameMax;
        public GList m_propertyStrList;
        public GImage m_frontRedPoint;
        public GButton m_lastPerrageBtn;
        public GGroup m_minGroup;
        public GTextField m_nobiName;
        public GTextField m_everydayText;
        public GLoader m_prestigeBtn;
        public GButton m_payBtn;
        public GButton m_nobilityBtn;
        public GButton m_monthCardBtn;
        public GImage m_monthCardRed;
        public GImage m_nobiRed;
        public const string URL = "ui://gice9lphrovg0";

        /// <summary>
        /// The object is created by package and item name, not by URL, and it is this type only
        /// once NobilityBinder.BindAll has mapped URL to it.
        /// </summary>
        public static UI_NobilityView CreateInstance()
        {
            return FairyILRObject.Cast<UI_NobilityView>(UIPackage.CreateObject("Nobility", "NobilityView"));
        }

        /// <summary>
        /// FairyGUI calls this once the item's children and controllers exist, which is why the
        /// index lookups are valid here and not in the constructor.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller indices count the component's controllers, not its children, so
            // controller 0 is unrelated to child 0.
            m_isMax = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_isCurrent = FairyILRObject.Cast<Controller>(GetControllerAt(1));
            // Children 0, 1, 4, 5, 10 to 13, 15, 20 to 23, 25, 31, 34, 37 and 38 are not bound. If
            // children are inserted or reordered in the layout, these casts pick up different
            // objects.
            m_perrageIcon = FairyILRObject.Cast<GLoader>(GetChildAt(2));
            m_levelUpTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(3));
            m_prestigeProgressBar = FairyILRObject.Cast<GProgressBar>(GetChildAt(6));
            m_prestigeProgressText = FairyILRObject.Cast<GTextField>(GetChildAt(7));
            m_BackRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(8));
            m_nextPerrageBtn = FairyILRObject.Cast<GButton>(GetChildAt(9));
            // The cast holds only if child 14 was built through the creator that NobilityBinder
            // registers for the privilegeInfoText URL.
            m_privilegeInfoText = FairyILRObject.Cast<UI_privilegeInfoText>(GetChildAt(14));
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(16));
            m_getBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_nobiRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(18));
            m_returnBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            m_noHaveText = FairyILRObject.Cast<GTextField>(GetChildAt(24));
            m_nobiTipsText = FairyILRObject.Cast<GTextField>(GetChildAt(26));
            m_maxImg = FairyILRObject.Cast<GImage>(GetChildAt(27));
            m_maxText = FairyILRObject.Cast<GTextField>(GetChildAt(28));
            m_nobiNameMax = FairyILRObject.Cast<GTextField>(GetChildAt(29));
            m_propertyStrList = FairyILRObject.Cast<GList>(GetChildAt(30));
            m_frontRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(32));
            m_lastPerrageBtn = FairyILRObject.Cast<GButton>(GetChildAt(33));
            m_minGroup = FairyILRObject.Cast<GGroup>(GetChildAt(35));
            m_nobiName = FairyILRObject.Cast<GTextField>(GetChildAt(36));
            m_everydayText = FairyILRObject.Cast<GTextField>(GetChildAt(39));
            // This child is bound as a GLoader despite its name, so it has no button state or
            // button API.
            m_prestigeBtn = FairyILRObject.Cast<GLoader>(GetChildAt(40));
            // The pay, nobility and month-card buttons and their two images have the same names
            // and types as the fields in UI_PayView. Here they sit at 41 to 45, but there they sit
            // at 7, 6, 8, 10 and 11, so code shared by both views must go through the fields, not
            // the indices.
            m_payBtn = FairyILRObject.Cast<GButton>(GetChildAt(41));
            m_nobilityBtn = FairyILRObject.Cast<GButton>(GetChildAt(42));
            m_monthCardBtn = FairyILRObject.Cast<GButton>(GetChildAt(43));
            m_monthCardRed = FairyILRObject.Cast<GImage>(GetChildAt(44));
            m_nobiRed = FairyILRObject.Cast<GImage>(GetChildAt(45));
        }

        /// <summary>
        /// NobilityBinder's creator calls this parameterless constructor, and the fields are filled
        /// only later by ConstructFromXML.
        /// </summary>
        public UI_NobilityView()
        {
        }
    }
}
