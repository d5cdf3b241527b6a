/*
 * A typed wrapper for one equipment entry in the bag. After FairyGUI builds it from XML, it caches
 * a controller, several loaders, a movie clip, text fields, an attribute list, a group and two
 * images, all by fixed child index.
 */
using FairyGUI;

namespace game.ui.EquipBag
{
    public class UI_BagEquipItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_type;
        public FairyGUI.GLoader m_quality;
        public FairyGUI.GMovieClip m_movie;
        public FairyGUI.GLoader m_equipIcon;
        public FairyGUI.GLoader m_mainAttrIcon;
        public FairyGUI.GTextField m_gradeText;
        public FairyGUI.GLoader m_suitIcon;
        public FairyGUI.GTextField m_lv;
        public FairyGUI.GList m_attrList;
        public FairyGUI.GTextField m_mainAttrNum;
        public FairyGUI.GLoader m_numBg;
        public FairyGUI.GTextField m_intensifyLv;
        public FairyGUI.GGroup m_intensifyGround;
        public FairyGUI.GImage m_wear;
        public FairyGUI.GImage m_lock;
        public const string URL = "ui://w2el3inoe7dt8";

        public static UI_BagEquipItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_BagEquipItem>(UIPackage.CreateObject("EquipBag", "BagEquipItem"));
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call must come first, because it creates the children that the index
            // lookups below depend on.
            base.ConstructFromXML(xml);

            m_type = FairyILRObject.Cast<FairyGUI.Controller>(GetControllerAt(0));
            // Children 0–2 are read consecutively; child 3 is skipped before m_mainAttrIcon at 4.
            m_quality = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(0));
            m_movie = FairyILRObject.Cast<FairyGUI.GMovieClip>(GetChildAt(1));
            m_equipIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(2));
            m_mainAttrIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(4));
            m_gradeText = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(5));
            m_suitIcon = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(6));
            m_lv = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(7));
            // Child 8 is left unbound, so the attribute list is read at 9.
            m_attrList = FairyILRObject.Cast<FairyGUI.GList>(GetChildAt(9));
            m_mainAttrNum = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(10));
            m_numBg = FairyILRObject.Cast<FairyGUI.GLoader>(GetChildAt(11));
            m_intensifyLv = FairyILRObject.Cast<FairyGUI.GTextField>(GetChildAt(12));
            // A GGroup is itself a child in the display list, so it takes index 13 like any other
            // object.
            m_intensifyGround = FairyILRObject.Cast<FairyGUI.GGroup>(GetChildAt(13));
            // Child 14 is skipped. Inserting a child anywhere before 16 would shift the wear and
            // lock images to the wrong objects.
            m_wear = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(15));
            m_lock = FairyILRObject.Cast<FairyGUI.GImage>(GetChildAt(16));
        }
    }
}
