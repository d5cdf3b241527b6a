/*
 * Typed main view for equipment enhancement. It exposes a tips controller, equipment name, quality
 * and grade texts, the main attribute with its icon, an attribute list, set texts, an experience
 * text with two progress bars, material and item lists, and filter, enhance, close and tips
 * buttons. ConstructFromXML binds all of these by child or controller index once FairyGUI has
 * built the component. Many children are left unbound, so each index depends on the package's
 * exact display-list order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.EquipIntensify
{
    public class UI_EquipIntensifyView : GComponent
    {
        public Controller m_isShowTips;
        public GComponent m_equip;
        public GImage m_wearImg;
        public GTextField m_equipName;
        public GTextField m_qualityName;
        public GTextField m_gradeText;
        public GLoader m_mainAttrIcon;
        public GTextField m_mainAttrName;
        public GTextField m_mainAttrnum;
        public GList m_attrList;
        public GTextField m_suitName;
        public GTextField m_suitDescribe;
        public GTextField m_expText;
        public GList m_expendList;
        public GButton m_filtrateBtn;
        public GButton m_intensifyBtn;
        public GButton m_closeBtn;
        public GList m_itemList;
        public GImage m_numBg;
        public GTextField m_addLv;
        public GGroup m_addLvG;
        public GTextField m_addMainAttrValue;
        public GGroup m_addAttrG;
        public GProgressBar m_progressBarDown;
        public GProgressBar m_progressBarUp;
        public GButton m_tipsBtn;
        public GGraph m_mask;
        public const string URL = "ui://ytczd1n0qqxr1";
        public static UI_EquipIntensifyView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EquipIntensifyView>(UIPackage.CreateObject("EquipIntensify","EquipIntensifyView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller comes from the controller list, not the child list, so its index 0 is
            // separate from the child indices below.
            m_isShowTips = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 to 4 and 7 are unbound. The equipment slot is bound as a plain
            // GComponent, so its inner parts are not typed here.
            m_equip = FairyILRObject.Cast<GComponent>(GetChildAt(5));
            m_wearImg = FairyILRObject.Cast<GImage>(GetChildAt(6));
            // Children 9 and 10 are skipped between the name text and the quality text.
            m_equipName = FairyILRObject.Cast<GTextField>(GetChildAt(8));
            m_qualityName = FairyILRObject.Cast<GTextField>(GetChildAt(11));
            m_gradeText = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_mainAttrIcon = FairyILRObject.Cast<GLoader>(GetChildAt(13));
            m_mainAttrName = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_mainAttrnum = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            // The three lists at 16, 20 and 25 are separate GList children. Their item types and
            // contents are set elsewhere, not in this binding.
            m_attrList = FairyILRObject.Cast<GList>(GetChildAt(16));
            m_suitName = FairyILRObject.Cast<GTextField>(GetChildAt(17));
            m_suitDescribe = FairyILRObject.Cast<GTextField>(GetChildAt(18));
            m_expText = FairyILRObject.Cast<GTextField>(GetChildAt(19));
            m_expendList = FairyILRObject.Cast<GList>(GetChildAt(20));
            m_filtrateBtn = FairyILRObject.Cast<GButton>(GetChildAt(21));
            m_intensifyBtn = FairyILRObject.Cast<GButton>(GetChildAt(22));
            // Child 23 is unbound, so the close button is child 24 and not 23.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(24));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(25));
            m_numBg = FairyILRObject.Cast<GImage>(GetChildAt(26));
            m_addLv = FairyILRObject.Cast<GTextField>(GetChildAt(27));
            // Groups at 28 and 31 are bound as well as some of their members, for example the
            // level text at 27. That lets the whole group be handled at once. Child 29 is unbound.
            m_addLvG = FairyILRObject.Cast<GGroup>(GetChildAt(28));
            m_addMainAttrValue = FairyILRObject.Cast<GTextField>(GetChildAt(30));
            m_addAttrG = FairyILRObject.Cast<GGroup>(GetChildAt(31));
            // Two stacked bars at 32 and 33 sit under the experience text, one below and one
            // above.
            m_progressBarDown = FairyILRObject.Cast<GProgressBar>(GetChildAt(32));
            m_progressBarUp = FairyILRObject.Cast<GProgressBar>(GetChildAt(33));
            m_tipsBtn = FairyILRObject.Cast<GButton>(GetChildAt(34));
            // The mask is the last bound child, at 35. Any children added before it in the package
            // shift this index.
            m_mask = FairyILRObject.Cast<GGraph>(GetChildAt(35));
        }
    }
}
