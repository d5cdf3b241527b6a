/*
 * A typed wrapper for one customs entry. After the base component is built from XML, it caches a
 * controller, several text fields, the award list, the challenge button and a red image by fixed
 * child index. UI_ResourceCustomsView also builds one of these as a nested child.
 */
using FairyGUI;

namespace game.ui.Ectype
{
    public class UI_CustomsItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isPass;
        public FairyGUI.GTextField m_title;
        public FairyGUI.GTextField m_recommend;
        public FairyGUI.GList m_awardList;
        public FairyGUI.GButton m_challengeBtn;
        public FairyGUI.GTextField m_unlockText;
        public FairyGUI.GTextField m_passCustomsText;
        public FairyGUI.GTextField m_challengeRequireText;
        public FairyGUI.GImage m_red;
        public const string URL = "ui://i84tcsu4b4832";

        public static UI_CustomsItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_CustomsItem>(UIPackage.CreateObject("Ectype", "CustomsItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call creates the children and controllers, so it must come before every
            // GetChildAt and GetControllerAt below.
            base.ConstructFromXML(xml);

            m_isPass = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            // Children 0–2 are left unbound, so the first text field is read at index 3.
            m_title = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(3));
            m_recommend = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(4));
            m_awardList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(5));
            m_challengeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(6));
            // Children 7–9 are skipped as well. Adding or moving a child in the layout shifts
            // every later index, and these casts would then read the wrong object.
            m_unlockText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(10));
            m_passCustomsText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(11));
            m_challengeRequireText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(12));
            m_red = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(13));
        }
    }
}
