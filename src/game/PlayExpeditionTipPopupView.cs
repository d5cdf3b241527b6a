/*
 * A reusable confirm or notice popup driven entirely by the Arg passed to OnOpen, which supplies
 * the content, the text alignment, the m_mode page and an optional confirm label. The confirm
 * button runs confirmCallback, while the cancel and close buttons both run cancelCallback, and
 * each button then closes the popup.
 */
using System;
using UnityEngine;
using game.constant;
using game.fairy;
using game.ui.PlayExpeditionTipPopup;
using FairyGUI;
using game.module.common;
using com.fentavan.net.socket;
using com.fentavan.mvc;
using game.protocol;

namespace game
{
    public class PlayExpeditionTipPopupView : FairyBaseView<UI_PlayExpeditionTipPopupView, object, object>
    {
        public static readonly string Name = typeof(PlayExpeditionTipPopupView).FullName;

        private Arg arg;

        public PlayExpeditionTipPopupView() : base()
        {
            resPath = "ui/PlayExpeditionTipPopup";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayExpeditionTipPopupBinder.BindAll();
            InitContainer(UI_PlayExpeditionTipPopupView.CreateInstance());
            this.showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            this.arg = (Arg)param;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_cancelBtn.onClick, OnClickCancelBtn);
            OnClick(container.m_confirmBtn.onClick, OnClickConfirmBtn);
            container.m_content.text = this.arg.content;
            container.m_content.align = this.arg.alignType;
            container.m_mode.selectedIndex = this.arg.mode;
            // A null confirmBtnText keeps the title the button already has from the package.
            if(this.arg.confirmBtnText != null)
            {
                container.m_confirmBtn.title = this.arg.confirmBtnText;
            }
        }

        private void OnClickCancelBtn(EventContext context)
        {
            // Null-conditional calls let callers omit either callback; the callback runs before
            // Close is called.
            arg?.cancelCallback?.Invoke();
            Close();
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            arg?.confirmCallback?.Invoke();
            Close();
        }

        private void OnClickCloseBtn(EventContext context)
        {
            // Closing with the close button counts as cancelling, so callers get the same callback
            // either way.
            arg?.cancelCallback?.Invoke();
            Close();
        }

        /// <summary>
        /// Values of Arg.mode (pages of m_mode): 0 shows the message only, 1 asks to confirm or
        /// cancel, as the callers with and without confirmCallback pass them.
        /// </summary>
        public static class Mode
        {
            public const int 额外资产奖励 = 0;
            public const int VIP调查卷 = 1;
        }

        /// <summary>
        /// Options for one popup; fields left unset default to mode 0, no callbacks, null texts and
        /// centered alignment.
        /// </summary>
        public class Arg
        {
            public int mode;
            public string content;
            public string confirmBtnText;
            public Action confirmCallback;
            public Action cancelCallback;
            public AlignType alignType;

            public Arg()
            {
                this.alignType = AlignType.Center;
            }
        }
    }
}
