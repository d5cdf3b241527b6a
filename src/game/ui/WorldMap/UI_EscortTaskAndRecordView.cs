/*
 * Binds the parts of the EscortTaskAndRecordView component from the WorldMap package to typed
 * fields. CreateInstance builds it through UIPackage, and ConstructFromXML then maps one
 * controller and twenty-five children by index. One of those children is an UI_EscortRecordText,
 * whose own ConstructFromXML binds its text field. The numbered m_grayN and m_cat0TextN fields are
 * declared in child order, not in numeric order.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_EscortTaskAndRecordView : GComponent
    {
        public Controller m_selectedIndex;
        public GButton m_closeBtn;
        public GButton m_startBtn;
        public GRichTextField m_updataNumText;
        public GRichTextField m_escortNumText;
        public GRichTextField m_goodsQualityText;
        public GRichTextField m_goodsNumText;
        public GRichTextField m_goodsLvText;
        public GRichTextField m_escortWayText;
        public GRichTextField m_predictObtainText;
        public GRichTextField m_escortTimeText;
        public GRichTextField m_updataExpendText;
        public GRichTextField m_summonExpendText;
        public GButton m_summonBtn;
        public GButton m_updataGharryBtn;
        public GButton m_affirmBtn;
        public UI_EscortRecordText m_context;
        public GLoader m_gray2;
        public GLoader m_gray5;
        public GLoader m_gray3;
        public GLoader m_gray4;
        public GLoader m_gray1;
        public GTextField m_cat0Text5;
        public GTextField m_cat0Text3;
        public GTextField m_cat0Text4;
        public GTextField m_cat0Text1;
        public GTextField m_cat0Text2;
        public const string URL = "ui://eti03howhljve";

        public static UI_EscortTaskAndRecordView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortTaskAndRecordView>(UIPackage.CreateObject("WorldMap", "EscortTaskAndRecordView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call must run first; it creates every child, including the nested
            // UI_EscortRecordText that is fetched at index 22.
            base.ConstructFromXML(xml);

            // Controller 0 is the first controller defined on this component.
            m_selectedIndex = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_startBtn = FairyILRObject.Cast<GButton>(GetChildAt(6));
            m_updataNumText = FairyILRObject.Cast<GRichTextField>(GetChildAt(7));
            m_escortNumText = FairyILRObject.Cast<GRichTextField>(GetChildAt(8));
            m_goodsQualityText = FairyILRObject.Cast<GRichTextField>(GetChildAt(10));
            m_goodsNumText = FairyILRObject.Cast<GRichTextField>(GetChildAt(11));
            m_goodsLvText = FairyILRObject.Cast<GRichTextField>(GetChildAt(12));
            m_escortWayText = FairyILRObject.Cast<GRichTextField>(GetChildAt(13));
            m_predictObtainText = FairyILRObject.Cast<GRichTextField>(GetChildAt(14));
            m_escortTimeText = FairyILRObject.Cast<GRichTextField>(GetChildAt(15));
            m_updataExpendText = FairyILRObject.Cast<GRichTextField>(GetChildAt(16));
            m_summonExpendText = FairyILRObject.Cast<GRichTextField>(GetChildAt(17));
            m_summonBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            m_updataGharryBtn = FairyILRObject.Cast<GButton>(GetChildAt(19));
            m_affirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
            // Child 22 is typed as UI_EscortRecordText, so m_context.m_text is ready once this
            // component's construction has finished.
            m_context = FairyILRObject.Cast<UI_EscortRecordText>(GetChildAt(22));
            // Indices 23 to 27 hold the loaders in the order gray2, gray5, gray3, gray4, gray1.
            // The digit in each name does not give its position.
            m_gray2 = FairyILRObject.Cast<GLoader>(GetChildAt(23));
            m_gray5 = FairyILRObject.Cast<GLoader>(GetChildAt(24));
            m_gray3 = FairyILRObject.Cast<GLoader>(GetChildAt(25));
            m_gray4 = FairyILRObject.Cast<GLoader>(GetChildAt(26));
            m_gray1 = FairyILRObject.Cast<GLoader>(GetChildAt(27));
            // Indices 33 to 37 hold cat0Text5, 3, 4, 1, 2 in that order. Children 28 to 32 have no
            // field.
            m_cat0Text5 = FairyILRObject.Cast<GTextField>(GetChildAt(33));
            m_cat0Text3 = FairyILRObject.Cast<GTextField>(GetChildAt(34));
            m_cat0Text4 = FairyILRObject.Cast<GTextField>(GetChildAt(35));
            m_cat0Text1 = FairyILRObject.Cast<GTextField>(GetChildAt(36));
            m_cat0Text2 = FairyILRObject.Cast<GTextField>(GetChildAt(37));
        }
    }
}
