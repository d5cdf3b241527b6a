/*
 * Shows a confirm/cancel dialog whose title, message and two callbacks come from an Arg passed to
 * OnOpen. OnOpen copies the callbacks into fields so that the click handlers, which receive only
 * an EventContext, can reach them. Each handler runs its callback first and then closes the view.
 */
using System;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.ui;
using com.fentavan.mvc;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using Script.game.constant;
using com.fentavan.net;
using Object = UnityEngine.Object;
using game.ui.ResetSweepPopup;

namespace game
{
    public class ResetSweepPopupView : FairyBaseView<UI_ResetSweepPopup, object, object>
    {

        public static readonly string Name = typeof(ResetSweepPopupView).FullName;

        /// <summary>
        /// The open parameter OnOpen expects; the view casts to this type directly.
        /// </summary>
        public class Arg
        {
            /// <summary>
            /// Any callback may be null, and it is then skipped when its button is pressed.
            /// </summary>
            public string title;
            public string content;
            public Action confirmCallback;
            public Action cancelCallback;
        }

        private Action confirmCallback;
        private Action cancelCallback;

        public ResetSweepPopupView()
        {
            resPath = "ui/ResetSweepPopup";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            ResetSweepPopupBinder.BindAll();
            InitContainer(UI_ResetSweepPopup.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object arg)
        {
            base.OnOpen(arg);

            // This is a direct cast, so the caller must pass an Arg instance.
            var data = (Arg)arg;
            container.m_title.text = data.title;
            container.m_content.text = data.content;

            confirmCallback = data.confirmCallback;
            cancelCallback = data.cancelCallback;

            OnClick(container.m_confirmBtn.onClick, Confirm);
            OnClick(container.m_cancelBtn.onClick, Cancel);
            // The close button shares Cancel, so dismissing the dialog also runs the cancel
            // callback.
            OnClick(container.m_closeBtn.onClick, Cancel);
        }

        private void Cancel(EventContext context)
        {
            cancelCallback?.Invoke();
            Close();
        }

        private void Confirm(EventContext context)
        {
            // The callback runs before Close, so it still sees the dialog open.
            confirmCallback?.Invoke();
            Close();
        }
    }
}
