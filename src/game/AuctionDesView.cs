/*
 * Shows an auction help popup whose text page is chosen by the number passed to OnOpen. Both the
 * close and the confirm button only close the view.
 */
using System;

namespace game
{
    using FairyGUI;
    using game.fairy;
    using game.module;
    using game.module.common;
    using game.tab;
    using game.ui;
    using game.ui.Auction;

    public class AuctionDesView : FairyBaseView<UI_AuctionDesView, object, object>
    {
        public static readonly string Name = typeof(AuctionDesView).FullName;
        public AuctionDesView()
        {
            resPath = "ui/Auction";
            lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            layer = com.fentavan.mvc.MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            InitContainer(UI_AuctionDesView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            InitBtns();
        }

        private void InitBtns()
        {
            OnClick(container.m_closeBtn.onClick, CloseView);
            OnClick(container.m_confirmBtn.onClick, CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            // Convert.ToInt32 accepts a boxed number or a numeric string. A null param gives 0,
            // which selects the first page.
            int type = System.Convert.ToInt32(param);
            container.m_textSelect.selectedIndex = type;
        }
    }
}
