/*
 * Binds the parts of the EscortGoodsHintView component from the WorldMap package to typed fields.
 * CreateInstance asks UIPackage to build the object, and FairyGUI's construction then runs
 * ConstructFromXML. That method fills one controller and twelve child fields by position. The
 * fields stay null until construction has run, so callers should use them only on an instance that
 * CreateInstance returned.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_EscortGoodsHintView : GComponent
    {
        public Controller m_selectedIndex;
        public GButton m_closeBtn;
        public GRichTextField m_escortContext;
        public GList m_awardList;
        public GButton m_returnBtn;
        public GButton m_confirmBtn;
        public GTextField m_isJumpChillingText;
        public GRichTextField m_jumpChillingExpendText;
        public GRichTextField m_plunderContext;
        public GList m_plunderAwardList;
        public GRichTextField m_eventContext;
        public GRichTextField m_tipsContext;
        public GList m_awardTextList;
        /// <summary>
        /// FairyGUI resource URL for this component; nothing in this class reads it.
        /// </summary>
        public const string URL = "ui://eti03howhljva";

        public static UI_EscortGoodsHintView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortGoodsHintView>(UIPackage.CreateObject("WorldMap", "EscortGoodsHintView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call creates the children and controllers from the XML, so it must run
            // before any GetChildAt or GetControllerAt below.
            base.ConstructFromXML(xml);

            m_selectedIndex = FairyILRObject.Cast<Controller>(GetControllerAt(0));
            // Indices follow the child order in the designed layout. The gaps (2 to 6, 8 and 15)
            // are children with no field. Reordering children in the editor shifts these indices,
            // and each field would then bind a different object.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(1));
            m_escortContext = FairyILRObject.Cast<GRichTextField>(GetChildAt(7));
            m_awardList = FairyILRObject.Cast<GList>(GetChildAt(9));
            m_returnBtn = FairyILRObject.Cast<GButton>(GetChildAt(10));
            m_confirmBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_isJumpChillingText = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_jumpChillingExpendText = FairyILRObject.Cast<GRichTextField>(GetChildAt(13));
            m_plunderContext = FairyILRObject.Cast<GRichTextField>(GetChildAt(14));
            m_plunderAwardList = FairyILRObject.Cast<GList>(GetChildAt(16));
            m_eventContext = FairyILRObject.Cast<GRichTextField>(GetChildAt(17));
            m_tipsContext = FairyILRObject.Cast<GRichTextField>(GetChildAt(18));
            m_awardTextList = FairyILRObject.Cast<GList>(GetChildAt(19));
        }
    }
}
