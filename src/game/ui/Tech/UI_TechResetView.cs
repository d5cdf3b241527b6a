/// @API_NAME: TechResetView
/// @API_DESCRIPTION: 科技一键重置界面
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Tech
{
    /// <summary>
    /// Binds the tech reset dialog from the Tech package: three buttons and an item list, at child
    /// indices 7 to 10; the first seven children have no field.
    /// </summary>
    public class UI_TechResetView : GComponent
    {
        /// <summary>
        /// 返回键
        /// </summary>
        public GButton m_ruturnBtn;
        /// <summary>
        /// 确认
        /// </summary>
        public GButton m_confirmBtn;
        /// <summary>
        /// 关闭
        /// </summary>
        public GButton m_closeBtn;
        public GList m_itemList;

        public const string URL = "ui://cncj0my3shwc1a";

        public static UI_TechResetView CreateInstance()
        {
            // This asks the Tech package for TechResetView, so that package must be loaded and
            // this URL registered with its extension before the cast can succeed.
            return (UI_TechResetView)UIPackage.CreateObject("Tech", "TechResetView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ruturnBtn = (GButton)GetChildAt(7);
            m_confirmBtn = (GButton)GetChildAt(8);
            m_closeBtn = (GButton)GetChildAt(9);
            m_itemList = (GList)GetChildAt(10);
        }
    }
}
