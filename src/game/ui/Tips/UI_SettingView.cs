/*
 * Wraps the settings window. ConstructFromXML binds seventeen children: buttons for close, change
 * user or server, music, effect, head portrait, add group, redeem and bug, plus text fields, a
 * rename loader, a group graph, a code input and a nested head item.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace game.ui.Tips
{
    public class UI_SettingView : GComponent
    {
        public GButton m_closeBtn;
        public GTextField m_userNameTxt;
        public GTextField m_userIdTxt;
        public GButton m_changeUserBtn;
        public GButton m_changeServerBtn;
        public UI_heroHeadItem m_userHead;
        public GLoader m_renameBox;
        public GButton m_musicBtn;
        public GButton m_changeHeadPortraiBtn;
        public GRichTextField m_peerageTxt;
        public GButton m_addGroupBtn;
        public GGraph m_groupBg;
        public GButton m_redeemBtn;
        public GTextInput m_CDK_Text;
        public GTextField m_groupText;
        public GButton m_bugBtn;
        public GButton m_effectBtn;
        public const string URL = "ui://tiv80oliwfnl5p";

        public static UI_SettingView CreateInstance()
        {
            return FairyILRObject.Cast<UI_SettingView>(UIPackage.CreateObject("Tips", "SettingView"));
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // The indices are sparse, from 5 to 36, with gaps at 0 to 4, 6 to 11, 13, 15 to 16, 20
            // to 21, 25, 29 and 34 to 35; inserting or removing a child before any bound position
            // shifts every later binding.
            m_closeBtn = FairyILRObject.Cast<GButton>(GetChildAt(5));
            m_userNameTxt = FairyILRObject.Cast<GTextField>(GetChildAt(12));
            m_userIdTxt = FairyILRObject.Cast<GTextField>(GetChildAt(14));
            m_changeUserBtn = FairyILRObject.Cast<GButton>(GetChildAt(17));
            m_changeServerBtn = FairyILRObject.Cast<GButton>(GetChildAt(18));
            // m_userHead is a UI_heroHeadItem only if that class was registered for its URL before
            // this window is created.
            m_userHead = FairyILRObject.Cast<UI_heroHeadItem>(GetChildAt(19));
            m_renameBox = FairyILRObject.Cast<GLoader>(GetChildAt(22));
            m_musicBtn = FairyILRObject.Cast<GButton>(GetChildAt(23));
            m_changeHeadPortraiBtn = FairyILRObject.Cast<GButton>(GetChildAt(24));
            // This child is a GRichTextField, unlike the other text children, so it can render
            // rich-text markup.
            m_peerageTxt = FairyILRObject.Cast<GRichTextField>(GetChildAt(26));
            m_addGroupBtn = FairyILRObject.Cast<GButton>(GetChildAt(27));
            m_groupBg = FairyILRObject.Cast<GGraph>(GetChildAt(28));
            m_redeemBtn = FairyILRObject.Cast<GButton>(GetChildAt(30));
            // m_CDK_Text is the only text input here and sits directly after m_redeemBtn, at child
            // 31 next to child 30.
            m_CDK_Text = FairyILRObject.Cast<GTextInput>(GetChildAt(31));
            m_groupText = FairyILRObject.Cast<GTextField>(GetChildAt(32));
            m_bugBtn = FairyILRObject.Cast<GButton>(GetChildAt(33));
            m_effectBtn = FairyILRObject.Cast<GButton>(GetChildAt(36));
        }
    }
}
