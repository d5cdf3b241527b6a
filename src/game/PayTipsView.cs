/*
 * Confirmation popup for a single recharge. OnOpen takes a pay id, looks it up in the pay table
 * and shows its first reward amount and its price. Confirm sends a recharge request for that id
 * and closes the popup, and the close button dismisses it without paying.
 */
namespace game
{
    using com.fentavan.mvc;
    using FairyGUI;
    using game.fairy;
    using game.protocol;
    using game.tab;
    using game.ui.Pay;
    using System;

    public class PayTipsView : FairyBaseView<UI_PayTipsView, object, object>
    {
        private int payId;
        public static readonly string Name = typeof(PayTipsView).FullName;

        public PayTipsView()
        {
            base.resPath = "ui/Pay";
            base.lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            base.layer = com.fentavan.mvc.MvcConst.Tip_Layer;
        }

        public override void Init()
        {
            PayBinder.BindAll();
            base.InitContainer(game.ui.Pay.UI_PayTipsView.CreateInstance());
            base.showBgMask(0.8f, 0, 0, 750, 0x536);
            base.container.m_closeBtn.onClick.Add(new EventCallback0(this.Close));
            base.container.m_confirmBtn.onClick.Add(new EventCallback1(this.Pay));
        }

        private void Pay(EventContext context)
        {
            // Convert.ToInt32 turns a null open parameter into 0, so a popup opened without an id
            // ignores confirm and stays open.
            if (this.payId != 0)
            {
                SocketRequests.Recharge(this.payId, "");
                this.Close();
            }
        }

        public override void OnOpen(object param)
        {
            this.payId = Convert.ToInt32(param);
            PayBean payData = TableManager.GetPayData(this.payId);
            // The labels are filled only when the row exists and has at least one info02 entry.
            // Otherwise they keep whatever they showed before.
            if ((payData != null) && ((payData.info02 != null) && (payData.info02.Count > 0)))
            {
                object[] objArray1 = new object[] { "常规充值", payData.info02[0].amount, "金币" };
                base.container.m_payName.text = string.Concat(objArray1);
                // The N format adds group separators and, by default, two decimal places to the
                // price.
                base.container.m_money.text = "￥" + payData.money.ToString("N");
            }
        }
    }
}
