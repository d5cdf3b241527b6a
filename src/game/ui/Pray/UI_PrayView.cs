/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

namespace game.ui.Pray
{
    using FairyGUI;
    using FairyGUI.Utils;

    /// <summary>
    /// Binds thirty-one children and one transition, all by position, once base construction has
    /// built the display list. No controller is bound, so every field depends on the editor keeping
    /// this exact child order.
    /// </summary>
    public class UI_PrayView : GComponent
    {
        public GTextField m_PrayIntegralNum;
        public GButton m_closeBtn;
        /// <summary>
        /// The type of m_prayOneBtn is a custom component class. Its cast at child 13 only holds if
        /// that child was created as that subclass.
        /// </summary>
        public UI_OnePrayBtn m_prayOneBtn;
        public UI_TenPrayBtn m_prayTenBtn;
        public GTextField m_FreeOnePrayLabel;
        public GProgressBar m_integralProgress;
        public GList m_prayBoxList;
        public GButton m_tipsBtn;
        public GButton m_prayValBtn;
        public GLoader m_currencyBg1;
        public GLoader m_currencyBg3;
        public GLoader m_currencyBg2;
        public GTextField m_currencyNum2;
        public GTextField m_currencyNum3;
        public GTextField m_currencyNum1;
        public GLoader m_currencyIcon2;
        public GLoader m_currencyIcon1;
        public GLoader m_currencyIcon3;
        public GButton m_addBtn1;
        public GButton m_addBtn3;
        public GButton m_addBtn2;
        public GGroup m_UpViewGroup;
        public GImage m_tipsBg;
        public GTextField m_tips;
        public GGroup m_prayTipsGroup;
        public GTextField m_tipsTitle;
        public GGroup m_prayValTipsGroup;
        public GGraph m_tipsMask;
        public GList m_BoxAwardList;
        public GImage m_oneBtnRed;
        public GImage m_tenBtnRed;
        public Transition m_prayEffect;
        public const string URL = "ui://ovaul24rqif00";


        public new static UI_PrayView CreateInstance()
        {
            return FairyILRObject.Cast<UI_PrayView>(UIPackage.CreateObject("Pray", "PrayView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0 to 5 and 7 have no field, so binding starts at position 6 and then
            // continues from 8.
            m_PrayIntegralNum = FairyILRObject.Cast<GTextField>(GetChildAt(6));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(8));
            m_prayOneBtn = FairyILRObject.Cast<UI_OnePrayBtn>(GetChildAt(13));
            m_prayTenBtn = FairyILRObject.Cast<UI_TenPrayBtn>(GetChildAt(14));
            m_FreeOnePrayLabel = FairyILRObject.Cast<GTextField>(GetChildAt(15));
            m_integralProgress = FairyILRObject.Cast<GProgressBar>(GetChildAt(16));
            m_prayBoxList = FairyILRObject.Cast<GList>(GetChildAt(17));
            m_tipsBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_prayValBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            // The currency slots follow child-index order, not their numeric suffixes. Backgrounds
            // run 1, 3, 2, numbers run 2, 3, 1, and icons run 2, 1, 3. Any code that matches slots
            // by suffix has to use the field names, not the positions.
            m_currencyBg1 = FairyILRObject.Cast<GLoader>(GetChildAt(20));
            m_currencyBg3 = FairyILRObject.Cast<GLoader>(GetChildAt(21));
            m_currencyBg2 = FairyILRObject.Cast<GLoader>(GetChildAt(22));
            m_currencyNum2 = FairyILRObject.Cast<GTextField>(GetChildAt(23));
            m_currencyNum3 = FairyILRObject.Cast<GTextField>(GetChildAt(24));
            m_currencyNum1 = FairyILRObject.Cast<GTextField>(GetChildAt(25));
            m_currencyIcon2 = FairyILRObject.Cast<GLoader>(GetChildAt(26));
            m_currencyIcon1 = FairyILRObject.Cast<GLoader>(GetChildAt(27));
            m_currencyIcon3 = FairyILRObject.Cast<GLoader>(GetChildAt(28));
            m_addBtn1 = FairyILRObject.Cast<GButton>(GetChildAt(29));
            m_addBtn3 = FairyILRObject.Cast<GButton>(GetChildAt(30));
            m_addBtn2 = FairyILRObject.Cast<GButton>(GetChildAt(31));
            m_UpViewGroup = FairyILRObject.Cast<GGroup>(GetChildAt(32));
            m_tipsBg = FairyILRObject.Cast<GImage>(GetChildAt(33));
            m_tips = FairyILRObject.Cast<GTextField>(GetChildAt(34));
            m_prayTipsGroup = FairyILRObject.Cast<GGroup>(GetChildAt(35));
            // Positions 36 through 39 are skipped, so the prayer-value tips title starts at 40.
            // Every later binding relies on that gap keeping its size.
            m_tipsTitle = FairyILRObject.Cast<GTextField>(GetChildAt(40));
            m_prayValTipsGroup = FairyILRObject.Cast<GGroup>(GetChildAt(41));
            m_tipsMask = FairyILRObject.Cast<GGraph>(GetChildAt(42));
            m_BoxAwardList = FairyILRObject.Cast<GList>(GetChildAt(43));
            m_oneBtnRed = FairyILRObject.Cast<GImage>(GetChildAt(44));
            m_tenBtnRed = FairyILRObject.Cast<GImage>(GetChildAt(45));
            // The transition is fetched by its own index, separate from the children. Adding or
            // removing children does not move it, but reordering transitions in the editor would.
            m_prayEffect = FairyILRObject.Cast<Transition>(GetTransitionAt(0));
        }
    }
}
