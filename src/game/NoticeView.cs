/*
 * Shows a notice popup whose title, body text and close button are filled from a NoticeData passed
 * on open. The components are bound and created once in Init, the action button is hidden there,
 * and OnOpen only refreshes the content.
 */
using com.fentavan.mvc;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.tab;
using game.ui;
using game.protocol;
using game.proto;
using Script.game.httpProtocol;
using game.ui.Register;

namespace game
{
    public class NoticeView:FairyBaseView<UI_NoticeView, object, object>
    {
        public static readonly string Name = typeof(NoticeView).FullName;
        
        public NoticeView()
        {
            resPath = "ui/Register";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            RegisterBinder.BindAll();
            InitContainer(UI_NoticeView.CreateInstance());
            // The action button is hidden once at creation, and nothing in this view shows it
            // again.
            container.m_goBtn.visible = false;
            showBgMask(0.8f, 0, 0, 750, 1334);
            BtnOnClick();
        }

        public override void OnOpen(object param)
        {
            // A null param leaves the text from the previous open in place.
            if (param != null)
            {
                var data = (NoticeData)param;
                container.m_title.text = data.title;
                container.m_context.m_noticeText.text = data.text;
                // The close button shows only when closeStatus is exactly 1, so 0 or any other
                // value hides it.
                container.m_closeBtn.visible = data.closeStatus == 1;
            }
        }

        private void BtnOnClick()
        {
            container.m_closeBtn.onClick.Add(Close);
        }

    }
}
