/*
 * Drives the worship screen. It shows free and advanced worship rewards, the remaining counts, the
 * jackpot and claimable earnings. On open it requests fresh worship state from the server and
 * draws at once from cached DB.RankDB.worshipInfo. The three server responses then write into that
 * cache and call UpdataView, which is the single place where counts, red dots and button states
 * are derived. Row 1 of the WorShip table drives free worship and row 2 drives advanced worship.
 */
using System.Collections.Generic;
using com.fentavan.mvc;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.tab;
using game.ui;
using game.ui.Common;
using game.protocol;
using game.proto;
using Script.game.constant;
using com.fentavan.manager;
using game.ui.Rank;

namespace game
{
    public class WorshipView : FairyBaseView<UI_WorshipView, object, object>
    {
        public static readonly string Name = typeof(WorshipView).FullName;

        /// <summary>
        /// Nobility row for the player's current nobility id; its first worship entry adds extra
        /// advanced attempts.
        /// </summary>
        private NobilityBean currentNobilityCfg;

        /// <summary>
        /// WorShip table keyed by id; key 1 is free worship and key 2 is advanced worship.
        /// </summary>
        private Dictionary<int, WorShipBean> worshipTab;

        /// <summary>
        /// Assigned only in UpdataView from DB.RankDB.worshipInfo, and read back by InitView.
        /// </summary>
        private WorshipThearchyResponse _worshipInfo;

        /// <summary>
        /// Yesterday's rank list captured at open, used to decide whether it must be requested.
        /// </summary>
        private List<GoldRankStruct> _rankList;

        public WorshipView()
        {
            this.resPath = "ui/Rank";
            this.lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            RankBinder.BindAll();
            InitContainer(UI_WorshipView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);

            onCmd(CmdConst.S_WorshipReward, S_WorshipReward);
            onCmd(CmdConst.S_WorshipAction, S_WorshipAction);
            onCmd(CmdConst.S_WorshipThearchy, S_WorshipThearchy);
        }

        /// <summary>
        /// Copies the new counts and pool total into the cached info, then recomputes the red dot
        /// and the view.
        /// </summary>
        private void S_WorshipAction(object data)
        {
            WorshipActionResponse res = (WorshipActionResponse)data;

            DB.RankDB.worshipInfo.freeNum = res.freeNum;
            DB.RankDB.worshipInfo.advancedNum = res.advancedNum;
            DB.RankDB.worshipInfo.todaySum = res.todaySum;
            DB.RankDB.SetWorshipRed();

            UpdataView();
        }

        /// <summary>
        /// Clears takeIncome locally, so UpdataView grays the claim button and hides its red dot.
        /// </summary>
        private void S_WorshipReward(object data)
        {
            DB.RankDB.worshipInfo.takeIncome = 0;
            DB.RankDB.SetWorshipRed();

            UpdataView();
        }

        //打开界面
        public override void OnOpen(object param)
        {
            // The request is sent first, but InitView below draws from whatever is cached until
            // S_WorshipThearchy arrives.
            SocketRequests.WorshipThearchy();

            int level = DB.MainDB.playerInfoStruct.nobilityId;
            _rankList = DB.RankDB.yesterdayRankList;
            
            currentNobilityCfg = TableManager.GetNobilityData(level);
            // A missing nobility row stops the open before the table is loaded or any button is
            // wired.
            if (currentNobilityCfg == null)
            {
                Mvc.Open(MessagePopupView.Name,"查不到对应的配置");
                Close();
                return;
            }

            worshipTab = TableManager.GetTable<WorShipBean>("WorShip");

            InitView();

            OnClick(container.m_advancedWorshipBtn.onClick, OnClickadvancedWorshipBtn);
            OnClick(container.m_ruleBtn.onClick, OnClickruleBtn);
            OnClick(container.m_getEarningsBtn.onClick, OnClickgetEarningsBtn);
            container.m_closeBtn.onClick.Add(Close);
            OnClick(container.m_freeWorshipBtn.onClick, OnClickfreeWorshipBtn);
            OnClick(container.m_yesterdayRankBtn.onClick, OnClickyesterdayRankBtn);
        }

        private void S_WorshipThearchy(object data)
        {
            WorshipThearchyResponse res = (WorshipThearchyResponse)data;
            // The response replaces the cached object before the Rules check, so it is kept even
            // when that check returns early and skips the refresh.
            DB.RankDB.worshipInfo = res;

            var rulesTab = TableManager.GetTable<RulesBean>("Rules");

            if (rulesTab == null)
            {
                Mvc.Open(MessagePopupView.Name, "配置错误");
                return;
            }

            DB.RankDB.SetWorshipRed();
            UpdataView();
        }

        //昨日排行榜
        private void OnClickyesterdayRankBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Yesterday_rankingBtn);

            // An empty list sets the flag and asks the server for the ranks instead of opening the
            // rank view directly.
            if (_rankList.Count == 0)
            {
                DB.RankDB.isOpenYesterdayrRankView = true;
                SocketRequests.YesterdayRank();
            }
            else
            {
                Mvc.Open(YesterdayRankView.Name);
            }
        }

        //免费崇拜
        private void OnClickfreeWorshipBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Free_worshipBtn);

            bool isFull = false;
            // Every free reward item is checked, and the first one whose bag is full stops the
            // loop and blocks the request.
            for (int i = 0; i < worshipTab[1].reward.Count; i++)
            {
                if (BagHelper.IsFullByTid(worshipTab[1].reward[i].id))
                {
                    isFull = true;
                    break;
                }
            }
            if (isFull)
            {
                Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包");
                return;
            }

            SocketRequests.WorshipAction(1);
        }

        //初始化视图
        private void InitView()
        {
            // The advanced cost shown is the first expend entry of row 2, matching the check in
            // the advanced handler.
            container.m_expendCurrencyIcon.url = UICommonUtils.GetProperty32X32Url(worshipTab[2].expend[0].id);
            container.m_expendCurrencyNum.text = worshipTab[2].expend[0].num.ToString();

            //普通奖励列表
            container.m_freeItemList.itemRenderer = FreeItemRanderer;
            container.m_freeItemList.numItems = worshipTab[1].reward.Count;
            //高级奖励列表
            container.m_advancedItemList.itemRenderer = AdvancedItemRanderer;
            container.m_advancedItemList.numItems = worshipTab[2].reward.Count;

            // This must run before the line below because it assigns _worshipInfo, which supplies
            // the income shown there.
            UpdataView();

            XQItemBean item = TableManager.GetXQItemData(worshipTab[2].pool_reward[0].id);
            container.m_yesterdayJackpotText.text = string.Format("昨日收益：[img]{0}[/img]{1}", UICommonUtils.GetCommonUrl(item.icon), _worshipInfo.income);
        }

        //领取收益
        private void OnClickgetEarningsBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.get_benefitsBtn);
            // The grayed state set by UpdataView (takeIncome == 0) acts as the "nothing to claim"
            // gate.
            if (container.m_getEarningsBtn.grayed)
            {
                HintPreView.GetInstance().Show(900002);
                return;
            }

            // Only the first pool reward item is checked for bag space.
            if (BagHelper.IsFullByTid(worshipTab[2].pool_reward[0].id))
            {
                Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包");
                return;
            }

            SocketRequests.WorshipReward();
        }

        //刷新视图
        private void UpdataView()
        {
            _worshipInfo = DB.RankDB.worshipInfo;

            //总次数
            int freeNumSum = worshipTab[1].number;
            // The advanced total is the table count plus the nobility bonus; for example, a count
            // of 3 and num2 of 2 shows "x/5".
            int advancedNumSum = worshipTab[2].number + currentNobilityCfg.worship[0].num2;

            XQItemBean jackpotCfg = TableManager.GetXQItemData(worshipTab[2].pool_reward[0].id);

            container.m_residueCountLeft.text = string.Format("今日剩余次数：{0}/{1}", _worshipInfo.freeNum, freeNumSum);
            container.m_residueCountRight.text = string.Format("今日剩余次数：{0}/{1}", _worshipInfo.advancedNum, advancedNumSum);
            container.m_freeRed.visible = _worshipInfo.freeNum < freeNumSum;
            // When num1 is 0 or less, the advanced red dot keeps whatever visibility it had
            // before.
            if (currentNobilityCfg.worship[0].num1 > 0)
            {
                container.m_advancedRed.visible = _worshipInfo.advancedNum > 0;
            }
            container.m_todayJackpotText.text = string.Format("今日奖池：[img]{0}[/img]{1}", UICommonUtils.GetCommonUrl(jackpotCfg.icon), _worshipInfo.todaySum);
            // takeIncome is treated as a flag: 0 grays the claim button, and 1 lights its red dot
            // below.
            container.m_getEarningsBtn.grayed = _worshipInfo.takeIncome == 0;
            container.m_freeWorshipBtn.grayed = _worshipInfo.freeNum == 0;
            container.m_freeWorshipBtn.touchable = _worshipInfo.freeNum != 0;
            container.m_advancedWorshipBtn.grayed = _worshipInfo.advancedNum == 0;
            container.m_advancedWorshipBtn.touchable = _worshipInfo.advancedNum != 0;

            // This later assignment decides the free red dot, which is shown whenever any free
            // attempts remain.
            container.m_freeRed.visible = _worshipInfo.freeNum > 0;
            container.m_getEarningsRed.visible = _worshipInfo.takeIncome == 1;
        }

        //高级崇拜奖励列表
        private void AdvancedItemRanderer(int index, GObject item)
        {
            UI_RewardItem rewardItem = FairyILRObject.Cast<UI_RewardItem>(item);

            // The index runs up to the reward count of row 2, as set in InitView.
            WorShipRewardBean cfg = worshipTab[2].reward[index];
            ItemBean itemCfg = TableManager.GetItemData(cfg.id);
            // A missing item config shows a popup and leaves that cell unfilled.
            if (itemCfg == null)
            {
                Mvc.Open(MessagePopupView.Name, "没有配置");
                return;
            }

            var itemData = new NewItemModel().SetItemLocalData(cfg.id, cfg.num,"");
            UICommonUtils.SetRewardItem(rewardItem, itemData, true);
        }

        //免费崇拜奖励列表
        private void FreeItemRanderer(int index, GObject item)
        {
            UI_RewardItem rewardItem = FairyILRObject.Cast<UI_RewardItem>(item);

            // The index runs up to the reward count of row 1.
            WorShipRewardBean cfg = worshipTab[1].reward[index];
            ItemBean itemCfg = TableManager.GetItemData(cfg.id);
            if (itemCfg == null)
            {
                Mvc.Open(MessagePopupView.Name, "没有配置");
                return;
            }

            var itemData = new NewItemModel().SetItemLocalData(cfg.id, cfg.num, "");
            UICommonUtils.SetRewardItem(rewardItem, itemData, true);
        }

        //规则
        private void OnClickruleBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.worship_ruleBtn);
            Mvc.Open(WorshipRuleView.Name);
        }

        //高级崇拜
        private void OnClickadvancedWorshipBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Senior_worshipBtn);

            //VIP不够
            if (DB.MainDB.playerInfoStruct.rechargeSum < 10)
            {
                HintPreView.GetInstance().Show(900001);
                return;
            }

            // The checks run in order: recharge total, currency held against the row 2 cost, then
            // bag space. The first one that fails shows its hint and stops.
            if (DB.ItemDB.GetCountByTid(worshipTab[2].expend[0].id) < worshipTab[2].expend[0].num)
            {
                HintPreView.GetInstance().Show(worshipTab[2].expend[0].id);
                return;
            }

            bool isFull = false;
            for (int i = 0; i < worshipTab[2].reward.Count; i++)
            {
                if (BagHelper.IsFullByTid(worshipTab[2].reward[i].id))
                {
                    isFull = true;
                    break;
                }
            }
            if (isFull)
            {
                Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包");
                return;
            }

            // The server answers with S_WorshipAction, which updates the counts.
            SocketRequests.WorshipAction(2);
        }
    }
}
