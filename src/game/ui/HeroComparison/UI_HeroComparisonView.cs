/*
 * Binds the HeroComparison window, which shows two heroes' name, occupation, aptitudes, base and
 * fight attributes and fight power. Both sides, the compare loaders, four up and down flags and a
 * group are read by child index after the base builds the component. CreateInstance only returns
 * the subclass once HeroComparisonBinder.BindAll has registered the URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace game.ui.HeroComparison
{
    public class UI_HeroComparisonView : GComponent
    {
        public Controller m_mode;
        public GButton m_closeBtn;
        public GButton m_noUpRecycleBtn;
        public GTextField m_upHeroNameTxt;
        public GTextField m_upHeroOccupationtTxt;
        public GButton m_upHeroBtn;
        public GTextField m_heroAptitudesTxt;
        public GTextField m_leftBaseAttr;
        public GTextField m_leftFightAttr;
        public GTextField m_upHeroFightPower;
        public GTextField m_currentHeroNameTxt;
        public GTextField m_currentHeroOccupationtTxt;
        public GButton m_currentHeroBtn;
        public GTextField m_currentHeroAptitudesTxt;
        public GTextField m_rightBaseAttr;
        public GTextField m_rightFightAttr;
        public GLoader m_hpCompare;
        public GLoader m_atk_phyCompare;
        public GLoader m_atk_magCompare;
        public GLoader m_def_phyCompare;
        public GLoader m_def_magCompare;
        public GTextField m_currentHeroFightPower;
        public GLoader m_fightCompare;
        public GLoader m_upDownFlag0;
        public GLoader m_upDownFlag1;
        public GLoader m_upDownFlag2;
        public GLoader m_upDownFlag3;
        public GGroup m_allInfoGroup;
        public const string URL = "ui://apkol5n9p1a70";

        public static UI_HeroComparisonView CreateInstance()
        {
            return FairyILRObject.Cast<UI_HeroComparisonView>(UIPackage.CreateObject("HeroComparison", "HeroComparisonView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The view's only bound controller is the first one.
            m_mode = FairyILRObject.Cast<Controller>(this.GetControllerAt(0));
            // Children 0 to 3 are not bound; the close button and recycle button are at 4 and 5.
            m_closeBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(4));
            m_noUpRecycleBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(5));
            // The "up" side holds indexes 10 to 23, with gaps at 12, 15, 16, 18 to 20 and 22.
            m_upHeroNameTxt = FairyILRObject.Cast<GTextField>(this.GetChildAt(10));
            m_upHeroOccupationtTxt = FairyILRObject.Cast<GTextField>(this.GetChildAt(11));
            m_upHeroBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(13));
            m_heroAptitudesTxt = FairyILRObject.Cast<GTextField>(this.GetChildAt(14));
            m_leftBaseAttr = FairyILRObject.Cast<GTextField>(this.GetChildAt(17));
            m_leftFightAttr = FairyILRObject.Cast<GTextField>(this.GetChildAt(21));
            m_upHeroFightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(23));
            // Each of the current hero's first six fields sits exactly 17 indexes after its
            // up-side partner, e.g. name 10 → 27 and fight attribute 21 → 38. Fight power breaks
            // this pattern: 23 on the up side, 45 here.
            m_currentHeroNameTxt = FairyILRObject.Cast<GTextField>(this.GetChildAt(27));
            m_currentHeroOccupationtTxt = FairyILRObject.Cast<GTextField>(this.GetChildAt(28));
            m_currentHeroBtn = FairyILRObject.Cast<GButton>(this.GetChildAt(30));
            m_currentHeroAptitudesTxt = FairyILRObject.Cast<GTextField>(this.GetChildAt(31));
            m_rightBaseAttr = FairyILRObject.Cast<GTextField>(this.GetChildAt(34));
            m_rightFightAttr = FairyILRObject.Cast<GTextField>(this.GetChildAt(38));
            // The five attribute compare loaders are consecutive, at 39 to 43, in the order hp,
            // physical attack, magic attack, physical defense, magic defense.
            m_hpCompare = FairyILRObject.Cast<GLoader>(this.GetChildAt(39));
            m_atk_phyCompare = FairyILRObject.Cast<GLoader>(this.GetChildAt(40));
            m_atk_magCompare = FairyILRObject.Cast<GLoader>(this.GetChildAt(41));
            m_def_phyCompare = FairyILRObject.Cast<GLoader>(this.GetChildAt(42));
            m_def_magCompare = FairyILRObject.Cast<GLoader>(this.GetChildAt(43));
            m_currentHeroFightPower = FairyILRObject.Cast<GTextField>(this.GetChildAt(45));
            // The fight compare loader is child 46, right after the current fight power at 45.
            // Child 44 is unbound.
            m_fightCompare = FairyILRObject.Cast<GLoader>(this.GetChildAt(46));
            // The four flags fill 47 to 50 in the order their suffixes give.
            m_upDownFlag0 = FairyILRObject.Cast<GLoader>(this.GetChildAt(47));
            m_upDownFlag1 = FairyILRObject.Cast<GLoader>(this.GetChildAt(48));
            m_upDownFlag2 = FairyILRObject.Cast<GLoader>(this.GetChildAt(49));
            m_upDownFlag3 = FairyILRObject.Cast<GLoader>(this.GetChildAt(50));
            // The group is the last bound child, at 51. Adding children before it in the package
            // shifts this index and several of the ones above.
            m_allInfoGroup = FairyILRObject.Cast<GGroup>(this.GetChildAt(51));
        }
    }
}
