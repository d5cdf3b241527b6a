/*
 * Binds the parts of the EscortView component from the WorldMap package to typed fields.
 * CreateInstance builds the object, and ConstructFromXML then takes fifteen children by index,
 * with no controller. The map is kept as a plain GComponent. Three buttons are typed as
 * UI_ActivityBtn, and a GGroup gathers the goods text fields.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.WorldMap
{
    public class UI_EscortView : GComponent
    {
        public GComponent m_map;
        public UI_ActivityBtn m_escortRecordBtn;
        public UI_ActivityBtn m_playerListBtn;
        public UI_ActivityBtn m_escortTaskBtn;
        public GButton m_checkBtn;
        public GTextField m_residueCountText;
        public GRichTextField m_goodsQuality;
        public GRichTextField m_goodsProgress;
        public GRichTextField m_goodsNum;
        public GRichTextField m_goodsLv;
        public GGroup m_escortTextGround;
        public GButton m_worldMapBtn;
        public GButton m_EscortGoodsBtn;
        public GButton m_closeBtn;
        public GTextField m_countTimeText;
        public const string URL = "ui://eti03howhljv0";

        public static UI_EscortView CreateInstance()
        {
            return FairyILRObject.Cast<UI_EscortView>(UIPackage.CreateObject("WorldMap", "EscortView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            // Base construction creates the children that the index lookups below read.
            base.ConstructFromXML(xml);

            // Indices must follow the layout's child order. Children 0 to 4, 6, 10, 12 and 14 are
            // left unbound.
            m_map = FairyILRObject.Cast<GComponent>(GetChildAt(5));
            // Children 7 to 9 are typed as UI_ActivityBtn rather than GButton, so the cast depends
            // on those children being of that type.
            m_escortRecordBtn = FairyILRObject.Cast<UI_ActivityBtn>(GetChildAt(7));
            m_playerListBtn = FairyILRObject.Cast<UI_ActivityBtn>(GetChildAt(8));
            m_escortTaskBtn = FairyILRObject.Cast<UI_ActivityBtn>(GetChildAt(9));
            m_checkBtn = FairyILRObject.Cast<GButton>(GetChildAt(11));
            m_residueCountText = FairyILRObject.Cast<GTextField>(GetChildAt(13));
            m_goodsQuality = FairyILRObject.Cast<GRichTextField>(GetChildAt(15));
            m_goodsProgress = FairyILRObject.Cast<GRichTextField>(GetChildAt(16));
            m_goodsNum = FairyILRObject.Cast<GRichTextField>(GetChildAt(17));
            m_goodsLv = FairyILRObject.Cast<GRichTextField>(GetChildAt(18));
            // The group at index 19 comes after the four goods text fields at 15 to 18.
            m_escortTextGround = FairyILRObject.Cast<GGroup>(GetChildAt(19));
            m_worldMapBtn = FairyILRObject.Cast<GButton>(GetChildAt(20));
            m_EscortGoodsBtn = FairyILRObject.Cast<GButton>(GetChildAt(21));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(22));
            m_countTimeText = FairyILRObject.Cast<GTextField>(GetChildAt(23));
        }
    }
}
