/*
 * Typed wrapper for the BattleOrderItem component, exposing a title, two reward lists and two
 * UI_GetBtn buttons.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.BattleOrder
{
    public class UI_BattleOrderItem : GComponent
    {
        public const string URL = "ui://thhv1v3drn5jm";
 
        public static UI_BattleOrderItem CreateInstance()
        {
            return FairyILRObject.Cast<UI_BattleOrderItem>(UIPackage.CreateObject("BattleOrder", "BattleOrderItem"));
        }

        public GTextField m_title;
        public GList m_rewardList1;
        public GList m_rewardList2;
        public UI_GetBtn m_freeBtn;

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_title = FairyILRObject.Cast<GTextField>(GetChildAt(4));
            m_rewardList1 = FairyILRObject.Cast<GList>(GetChildAt(5));
            m_rewardList2 = FairyILRObject.Cast<GList>(GetChildAt(6));
            // Casting to UI_GetBtn only yields that class if UI_GetBtn was registered with the
            // object factory before this item was built.
            m_freeBtn = FairyILRObject.Cast<UI_GetBtn>(GetChildAt(7));
			// The second UI_GetBtn is child 8, directly after the free button at child 7.
			this.m_advBtn = FairyILRObject.Cast<game.ui.BattleOrder.UI_GetBtn>(this.GetChildAt(8));
        }

        /// <summary>
        /// Assigned in ConstructFromXML together with the other children.
        /// </summary>
        public UI_GetBtn m_advBtn;
    }
}
