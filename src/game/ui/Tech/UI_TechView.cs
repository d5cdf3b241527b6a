/// @API_NAME: TechView
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Tech
{
    /// <summary>
    /// Binds the tech upgrade panel of the Tech package: name, condition, level and effect texts, a
    /// left and a right column of level and result fields, reset, close and level-up buttons, an
    /// item count, loaders, a list and full-level widgets. Fields are assigned by fixed child index
    /// from 8 to 35, skipping 21, so they all depend on the package's child order staying as it is.
    /// </summary>
    public class UI_TechView : GComponent
    {
        /// <summary>
        /// 科技等级1
        /// </summary>
        public GTextField m_techName;
        /// <summary>
        /// A rich text field, so it can render markup, unlike the plain GTextField fields around
        /// it.
        /// </summary>
        public GRichTextField m_techCondition;
        public GTextField m_techLevel;
        /// <summary>
        /// 重置一级
        /// </summary>
        public GButton m_resetBtn;
        public GTextField m_techEffect;
        /// <summary>
        /// 科技等级2
        /// </summary>
        public GTextField m_techLevel_left;
        /// <summary>
        /// 结果屏蔽概率
        /// </summary>
        public GTextField m_techResult_left;
        public GTextField m_levelNum_left;
        public GTextField m_resultNum_left;
        /// <summary>
        /// 科技等级3
        /// </summary>
        public GTextField m_techLevel_right;
        /// <summary>
        /// 结果蛋生概率
        /// </summary>
        public GTextField m_techResult_right;
        public GTextField m_levelNum_right;
        public GTextField m_resultNum_right;
        public GButton m_closeBtn;
        /// <summary>
        /// 科技升级
        /// </summary>
        public GButton m_levelupBtn;
        public GRichTextField m_itemNum;
        /// <summary>
        /// GLoader fields display whatever URL is assigned to them, unlike GImage fields, whose art
        /// comes from the package.
        /// </summary>
        public GLoader m_nowTech;
        public GImage m_nextImg;
        public GLoader m_expendImg;
        public GTextField m_astrictText;
        public GList m_techList;
        public GImage m_fullLevelFrameImg;
        public GTextField m_fullLevelText;
        public GTextField m_techResult1_left;
        public GTextField m_resultPercent_left;
        public GTextField m_techResult1_right;
        public GTextField m_resultPercent_right;

        public const string URL = "ui://cncj0my3shwc0";

        public static UI_TechView CreateInstance()
        {
            return (UI_TechView)UIPackage.CreateObject("Tech", "TechView");
        }

        /// <summary>
        /// The base call builds every child and controller; reading them before it would find none.
        /// </summary>
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_techName = (GTextField)GetChildAt(8);
            m_techCondition = (GRichTextField)GetChildAt(9);
            m_techLevel = (GTextField)GetChildAt(10);
            m_resetBtn = (GButton)GetChildAt(11);
            m_techEffect = (GTextField)GetChildAt(12);
            m_techLevel_left = (GTextField)GetChildAt(13);
            m_techResult_left = (GTextField)GetChildAt(14);
            m_levelNum_left = (GTextField)GetChildAt(15);
            m_resultNum_left = (GTextField)GetChildAt(16);
            m_techLevel_right = (GTextField)GetChildAt(17);
            m_techResult_right = (GTextField)GetChildAt(18);
            m_levelNum_right = (GTextField)GetChildAt(19);
            m_resultNum_right = (GTextField)GetChildAt(20);
            // Any child inserted or removed before index 35 shifts every lookup after it, and a
            // child of the wrong type at an index makes its cast throw InvalidCastException.
            m_closeBtn = (GButton)GetChildAt(22);
            m_levelupBtn = (GButton)GetChildAt(23);
            m_itemNum = (GRichTextField)GetChildAt(24);
            m_nowTech = (GLoader)GetChildAt(25);
            m_nextImg = (GImage)GetChildAt(26);
            m_expendImg = (GLoader)GetChildAt(27);
            m_astrictText = (GTextField)GetChildAt(28);
            m_techList = (GList)GetChildAt(29);
            m_fullLevelFrameImg = (GImage)GetChildAt(30);
            m_fullLevelText = (GTextField)GetChildAt(31);
            // The second left and right result labels and their percentages take the last indices,
            // 32 to 35, after the full-level widgets.
            m_techResult1_left = (GTextField)GetChildAt(32);
            m_resultPercent_left = (GTextField)GetChildAt(33);
            m_techResult1_right = (GTextField)GetChildAt(34);
            m_resultPercent_right = (GTextField)GetChildAt(35);
        }
    }
}
