/*
 * Typed wrapper for the BattleArrayCombinePopup view. CreateInstance builds it from the package,
 * and FairyGUI then calls ConstructFromXML, which fills in the title, the close button and the two
 * lists.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleArrayCombinePopup
{
    public class UI_BattleArrayCombinePopupView : GComponent
    {
        public const string URL = "ui://r6t5eg9xuv540";
 
        public static UI_BattleArrayCombinePopupView CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleArrayCombinePopupView>(UIPackage.CreateObject("BattleArrayCombinePopup", "BattleArrayCombinePopupView"));
        }

        public GTextField m_title;
        public GButton m_closeBtn;
        public GList m_detailList;
        public GList m_addList;

        public override void ConstructFromXML(XML xml)
        {
            // Children exist only after the base call, so every field lookup has to follow it.
            base.ConstructFromXML(xml);

            // The skipped indices are children this class does not expose. Each index must match
            // the child order in the package layout.
            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(1));
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_detailList = FairyILRObject.Cast<GList>(GetChildAt(21));
            m_addList = FairyILRObject.Cast<GList>(GetChildAt(22));
        }
    }
}
