/// @API_NAME: AwardShowView
using FairyGUI.Utils;
using System.Runtime.CompilerServices;
using FairyGUI;
using UnityEngine;

namespace game.ui.Task
{
    /// <summary>
    /// Exposes the AwardShowView component's award list, three claim buttons and an image child as
    /// typed fields; children 0 to 4 have no field.
    /// </summary>
    public class UI_AwardShowView : GComponent
    {
        public GList m_awardList;
        /// <summary>
        /// 领取
        /// </summary>
        public GButton m_getBtn;
        /// <summary>
        /// 双倍领取 广告看完后，领取当前的失去的
        /// </summary>
        public GButton m_doubleGetBtn;
        /// <summary>
        /// 直接领取 扣除银砖抵押
        /// </summary>
        public GButton m_get2Btn;
        public GImage m_videoImg;

        public const string URL = "ui://1i2d4rs9dekfz";

        public static UI_AwardShowView CreateInstance()
        {
            return (UI_AwardShowView)UIPackage.CreateObject("Task", "AwardShowView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Lookups go by display index, so reordering children in the package shifts these
            // positions and either breaks the casts or binds the wrong widget.
            m_awardList = (GList)GetChildAt(5);
            m_getBtn = (GButton)GetChildAt(6);
            m_doubleGetBtn = (GButton)GetChildAt(7);
            m_get2Btn = (GButton)GetChildAt(8);
            m_videoImg = (GImage)GetChildAt(9);
        }
    }
}
