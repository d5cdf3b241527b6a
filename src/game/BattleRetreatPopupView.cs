/*
 * Asks the player to confirm a retreat. On confirm it shows a notice, runs the Action passed at
 * open and closes; the close and return buttons only close, without running the Action.
 */
using game.ui.Tips;
using System;
using FairyGUI;
using com.fentavan.mvc;
using game.fairy;

namespace game
{
    public class BattleRetreatPopupView : FairyBaseView<UI_CommonTipView, object, object>
    {
        public static readonly string Name = typeof(BattleRetreatPopupView).FullName;
        private Action callback;

        public BattleRetreatPopupView()
        {
            resPath = "ui/Tips";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            TipsBinder.BindAll();
            InitContainer(UI_CommonTipView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            base.OnOpen(param);
            // A parameter that is not an Action gives null, and the null-conditional invoke on
            // confirm then does nothing.
            callback = param as Action;
            container.m_content.text = "是否确认撤退？";
            OnClick(container.m_confirmBtn.onClick, OnClickConfirmBtn);
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_returnBtn.onClick, CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        private void OnClickConfirmBtn(EventContext context)
        {
            // The notice opens before the callback runs, and Close comes last, so the callback
            // runs while this popup is still open.
            Mvc.Open(MessagePopupView.Name, "放弃战斗");
            callback?.Invoke();
            Close();
        }
    }
}
