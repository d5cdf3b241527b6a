/*
 * Shows the cost of unlocking a resonance slot and performs the unlock. OnOpen takes an
 * InheritingResonanceView.Arg, whose first cfg.expend entry supplies the item name and the cost.
 * InitTipsView writes that cost, stores it in needCount and builds a label that spends coupon coin
 * first, with gold coin covering any remainder. UnLock checks needCount with
 * CostHelper.CanExpendAllCoin. It then either sends HeroEchoBuySlot and closes, or opens a
 * shortage message.
 */
using FairyGUI;
using com.fentavan.mvc;
using Script.game.utils;
using game.ui.InheritingResonance;
using game.tab;


namespace game
{
    public class HeroResonanceLockTipsView : fairy.FairyBaseView<UI_HeroResonanceLockTipsView, object, object>
    {
        public static readonly string Name = typeof(HeroResonanceLockTipsView).FullName;
        private InheritingResonanceView.Arg arg;

        /// <summary>
        /// Filled by InitTipsView and read by UnLock. OnOpen runs InitTipsView before wiring the
        /// unlock button, so the value is set for this opening.
        /// </summary>
        public int needCount;



        public HeroResonanceLockTipsView()
        {
            resPath = "ui/InheritingResonance";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }
        public override void Init()
        {
            InheritingResonanceBinder.BindAll();
            InitContainer(UI_HeroResonanceLockTipsView.CreateInstance());
            showBgMask(0.8f);
            container.m_closeBtn.onClick.Add(CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        public override void OnOpen(object param)
        {
            arg = (InheritingResonanceView.Arg)param;
            InitTipsView();
            OnClick(container.m_unLockBtn.onClick, UnLock);
        }

        private void InitTipsView()
        {
            ItemBean gold = TableManager.GetItemData(arg.cfg.expend[0].itemId);

            container.m_tipsText
                .SetVar("value", arg.cfg.expend[0].cost.ToString())
                .SetVar("costName", gold.name)
                .FlushVars();

            string iconHadCoin = UICommonUtils.GetCommonUrl("hb-jinbi");
            string iconLockCoin = UICommonUtils.GetCommonUrl("hb-bangjin");

            needCount = arg.cfg.expend[0].cost;
            int coin = DB.MainDB.playerInfoStruct.goldCoin;
            int couponCoin = DB.MainDB.playerInfoStruct.couponCoin;
            // When coupon coin alone covers the cost, the label shows only the coupon icon and the
            // full amount.
            if (DB.MainDB.playerInfoStruct.couponCoin >= needCount)
            {
                container.m_costNum.text = $"[img]{iconLockCoin}[/img]{needCount}";
            }
            else
            {
                // The part left for gold coin. For example, a cost of 100 with 30 coupon coin
                // leaves 70; if gold coin is 50, then 70 > 50 and the gold part is shown in red.
                int currentcoin = needCount - couponCoin;
                if (currentcoin > coin)
                {
                    container.m_costNum.text =
                        $"[img]{iconLockCoin}[/img]{couponCoin}" +
                        $"+[color=#B81F1D][img]{iconHadCoin}[/img]{currentcoin}";
                }
                else
                {
                    container.m_costNum.text =
                        $"[img]{iconLockCoin}[/img]{couponCoin}" +
                        $"+[img]{iconHadCoin}[/img]{currentcoin}";
                }
            }
        }
        private void UnLock(EventContext context)
        {
            // The affordability check uses needCount, the value set from this opening's config.
            if (CostHelper.CanExpendAllCoin(needCount))
            {
                protocol.SocketRequests.HeroEchoBuySlot();
                Close();
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, "绑金或金币不足");
            }
        }
    }
}
