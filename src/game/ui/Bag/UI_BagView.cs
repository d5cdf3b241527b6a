/*
 * Exposes the parts of a Bag package screen as typed fields: one controller, a count text, five
 * lists, four recycle buttons, five tab buttons, nine images, a group and a tips text. FairyGUI
 * calls ConstructFromXML after reading the package data, and each field is taken from a fixed
 * child index. The fields are therefore null before construction and correct only while the
 * package keeps that child order. CreateInstance builds the screen by package and item name, and
 * it relies on BindAll having registered this class for the URL.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Bag
{
    public class UI_BagView : GComponent
    {
        public Controller m_selectIndex;
        public GTextField m_bagNum;
        public GButton m_addBtn;
        public GList m_itemList;
        public GList m_equipList;
        public GList m_heroList;
        public GList m_debrisList;
        public GList m_wingList;
        public GButton m_recycleDebrisTabBtn;
        public GButton m_recycleEquipTabBtn;
        public GButton m_recycleHeroTabBtn;
        public GButton m_recycleWingTabBtn;
        public GButton m_tab0;
        public GButton m_tab1;
        public GButton m_tab2;
        public GButton m_tab3;
        public GButton m_tab4;
        public GImage m_propRedPoint;
        public GImage m_heroRedPoint;
        public GImage m_equipRedPoint;
        public GImage m_wingRedPoint;
        public GImage m_debrisRedPoint;
        public GImage m_propFull;
        public GImage m_heroFull;
        public GImage m_equipFull;
        public GImage m_wingFull;
        public GGroup m_selectGroup;
        public GTextField m_bagTips;

        public const string URL = "ui://jev4f53czxva0";

        public static UI_BagView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BagView>(UIPackage.CreateObject("Bag", "BagView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_selectIndex = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Children 0 to 3 have no fields and are skipped, so the first stored child is index
            // 4. The remaining indices then run without gaps up to 30.
            m_bagNum = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_addBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_itemList = FairyILRObject.Cast<GList>(GetChildAt(6));
            m_equipList = FairyILRObject.Cast<GList>(GetChildAt(7));
            m_heroList = FairyILRObject.Cast<GList>(GetChildAt(8));
            m_debrisList = FairyILRObject.Cast<GList>(GetChildAt(9));
            m_wingList = FairyILRObject.Cast<GList>(GetChildAt(10));
            m_recycleDebrisTabBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_recycleEquipTabBtn = FairyILRObject.Cast<GButton>(GetChildAt(12));
            m_recycleHeroTabBtn = FairyILRObject.Cast<GButton>(GetChildAt(13));
            m_recycleWingTabBtn = FairyILRObject.Cast<GButton>(GetChildAt(14));
            m_tab0 = FairyILRObject.Cast<GButton>(GetChildAt(15));
            m_tab1 = FairyILRObject.Cast<GButton>(GetChildAt(16));
            m_tab2 = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_tab3 = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_tab4 = FairyILRObject.Cast<GButton>(GetChildAt(19));
            // Five red-point images at 20 to 24 are followed by only four "full" images at 25 to
            // 28, with no debris counterpart. The group at 29 and the tips text at 30 come
            // directly after them.
            m_propRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(20));
            m_heroRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(21));
            m_equipRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(22));
            m_wingRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(23));
            m_debrisRedPoint = FairyILRObject.Cast<GImage>(GetChildAt(24));
            m_propFull = FairyILRObject.Cast<GImage>(GetChildAt(25));
            m_heroFull = FairyILRObject.Cast<GImage>(GetChildAt(26));
            m_equipFull = FairyILRObject.Cast<GImage>(GetChildAt(27));
            m_wingFull = FairyILRObject.Cast<GImage>(GetChildAt(28));
            // Stored as a GGroup so the children it contains can be shown, hidden or moved
            // together through this one object.
            m_selectGroup = FairyILRObject.Cast<GGroup>(GetChildAt(29));
            m_bagTips = FairyILRObject.Cast<GTextField>(GetChildAt(30));
        }
    }
}
