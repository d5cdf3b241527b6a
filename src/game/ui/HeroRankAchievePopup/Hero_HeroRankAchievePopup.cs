/*
 * Binds the HeroRankAchievePopup package's components to typed classes. BindAll registers
 * factories for the view and for UI_WordItem, and ConstructFromXML binds each named child by index
 * after the base builds the display tree. The view exposes a controller, three buttons, a
 * description, a rich-text award field and a content list.
 */
namespace game.ui.HeroRankAchievePopup
{
    public class HeroRankAchievePopupBinder
    {
        public static void BindAll()
        {
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_HeroRankAchievePopupView.URL, () => { return FairyILRObject.Collect(new UI_HeroRankAchievePopupView()); });
            FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WordItem.URL, () => { return FairyILRObject.Collect(new UI_WordItem()); });
        }
    }

    public class UI_HeroRankAchievePopupView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_isEmpty;
        public FairyGUI.GButton m_closeBtn;
        public FairyGUI.GTextField m_desc;
        public FairyGUI.GButton m_getBtn;
        /// <summary>
        /// This is a GRichTextField rather than a GTextField like the other text fields, so its
        /// text can carry rich-text markup.
        /// </summary>
        public FairyGUI.GRichTextField m_awardContent;
        public FairyGUI.GList m_content;
        public FairyGUI.GButton m_goRankBtn;
        public const string URL = "ui://k2v7am82czx50";

        public static UI_HeroRankAchievePopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroRankAchievePopupView>(FairyGUI.UIPackage.CreateObject("HeroRankAchievePopup", "HeroRankAchievePopupView"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isEmpty = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            // Children 0 to 4 are unbound, so the close button sits at index 5. Gaps at 7, 11 and
            // 12 also leave children unbound, and m_goRankBtn is at 13.
            m_closeBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(5));
            m_desc = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(6));
            m_getBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(8));
            m_awardContent = FairyILRObject.Cast<FairyGUI.GRichTextField>(GetChildAt(9));
            m_content = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(10));
            m_goRankBtn = FairyILRObject.Cast<FairyGUI.GButton>(GetChildAt(13));
        }
    }

    public class UI_WordItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_content;
        public FairyGUI.GLoader m_icon;
        public FairyGUI.GTextField m_count;
        public const string URL = "ui://k2v7am82esmq3";

        public static UI_WordItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_WordItem>(FairyGUI.UIPackage.CreateObject("HeroRankAchievePopup", "WordItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The three children are bound at consecutive indices 0 to 2, so no child before the
            // last field is left unbound.
            m_content = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(0));
            m_icon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(1));
            m_count = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(2));
        }
    }
}
