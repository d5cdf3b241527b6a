/*
 * Shows yesterday's hero ranking together with the worship earnings rules and yesterday's income.
 * The rank list is filled by the S_YesterdayRank response into DB.RankDB, and OnOpen reads it from
 * there. The rule texts are collected once from the Rules table into a shared cache. RanderView
 * sets the list item counts, and the item renderers fill each rank row and each rule line on
 * demand. Clicking a hero head sends that player's ids to request their hero details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using DG.Tweening;
using FairyGUI;
using game.constant;
using game.fairy;
using game.tab;
using game.ui;
using game.protocol;
using game.proto;
using Script.game.constant;
using com.fentavan.manager;
using game.ui.Rank;

namespace game
{
    public class YesterdayRankView : FairyBaseView<UI_YesterdayRankView, object, object>
    {
        public static readonly string Name = typeof(YesterdayRankView).FullName;

        /// <summary>
        /// After OnOpen this refers to the same list as DB.RankDB.worshipRules rather than a copy.
        /// </summary>
        private List<string> ruleList;

        private List<GoldRankStruct> heroRankList;

        public YesterdayRankView()
        {
            ruleList = new List<string>();
            this.resPath = "ui/Rank";
            this.lv = MvcConst.View_Lv_3;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            RankBinder.BindAll();
            InitContainer(UI_YesterdayRankView.CreateInstance());

            container.m_closeBtn.onClick.Add(CloseView);
            // The handler only stores the list; the rows are drawn from it on the next OnOpen.
            onCmd(CmdConst.S_YesterdayRank, S_YesterdayRank);

            container.m_earningsDescribeList.itemRenderer = RuleRenderer;
            container.m_heroRankList.itemRenderer = HeroRankItemRenderer;

            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
        }

        //关闭界面
        private void CloseView(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Yesterday_ranking_leaveBtn);
            Close();
        }

        private void S_YesterdayRank(object data)
        {
            YesterdayRankResponse res=(YesterdayRankResponse)data;

            DB.RankDB.yesterdayRankList = res.rankList;
        }

        public override void OnOpen(object param)
        {
            DB.RankDB.isOpenYesterdayrRankView = false;
            // A missing or empty list shows a message, but the open continues and draws zero rank
            // rows.
            if (DB.RankDB.yesterdayRankList == null || DB.RankDB.yesterdayRankList.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name, "没有昨日排名数据");
            }

            // The rules cache fills only while empty, so the type 1 texts are gathered on the
            // first open and reused afterwards.
            if (DB.RankDB.worshipRules.Count == 0)
            {
                var rulesTab = TableManager.GetTable<RulesBean>("Rules");
                var rulesTabKeyList = rulesTab.Keys.ToList();
                for (int i = 0; i < rulesTabKeyList.Count; i++)
                {
                    if (rulesTab[rulesTabKeyList[i]].type == 1)
                    {
                        DB.RankDB.worshipRules.Add(rulesTab[rulesTabKeyList[i]].txt);
                    }
                }
            }

            this.heroRankList = DB.RankDB.yesterdayRankList;
            this.ruleList = DB.RankDB.worshipRules;

            RanderView();
        }

        private void RanderView()
        {
            container.m_earningsDescribeList.numItems = ruleList.Count;

            // The icon and the income text both come from the worship config row and the DB, not
            // from the rank list.
            WorShipBean cfg = TableManager.GetWorShipData((int)DaliyNumType.Worship);

            container.m_yesterdayAwardText.text = DB.RankDB.income.ToString();

            XQItemBean awardCfg = TableManager.GetXQItemData(cfg.pool_reward[0].id);
            if (awardCfg != null)
            {
                container.m_awardIcon.SetSprite("atlas_items", awardCfg.icon);
            }
            // The list is set virtual before numItems, so rows render through HeroRankItemRenderer
            // as they scroll.
            container.m_heroRankList.SetVirtual();
            container.m_heroRankList.numItems = heroRankList == null ? 0 : heroRankList.Count;
         }

        private void HeroRankItemRenderer(int index, GObject item)
        {
            UI_HeroRankItem cellView = FairyILRObject.Cast<UI_HeroRankItem>(item);

            // Rows are zero-based, so index 0 becomes rank 1.
            int rank = index + 1;

            GoldRankStruct rankInfo = heroRankList[index];

            GoldFightBean curRankCfg = TableManager.GetGoldFightData(rankInfo.showId);

            cellView.m_playerName.text = rankInfo.name;
            cellView.m_fightPower.text = rankInfo.warPower.ToString();
            //龙阶角色信息表
            XqHeroRoleBean xqHeroRoleCfg = TableManager.GetXqHeroRoleData(rankInfo.showId);
            NewHeroModel info = new NewHeroModel().SetHeroLocalData(rankInfo.showId, 0, null);
            info.level = rankInfo.level;
            info.star = rankInfo.star;
            if (rankInfo.robot == 1)
            {
                //公会机器人
                UICommonUtils.SetNewHeroIcon(cellView.m_heroHead, info);
                   
            }
            else
            {   
                UICommonUtils.SetNewHeroIcon(cellView.m_heroHead, info);
            }

            // Ranks 1–3 pick pages 1–3 of the rank controller, and rank 4 or higher uses page 0.
            if (rank > 0 && rank <= 3)
            {
                cellView.m_c_rank.selectedIndex = rank;
            }
            else if (rank > 3)
            {
                cellView.m_c_rank.selectedIndex = 0;
            }

            // Passing Int32.MaxValue as the lowest rank means any rank outside 1–3 gets the
            // numeric display.
            SetRankWord(FairyILRObject.Cast<UI_RankIcon>(cellView.m_rankWord), rank, Int32.MaxValue);

            RankView.SetRankBg(cellView.m_c_rank, rank);
            // The rank entry is stored on the head so the click handler can read its ids back.
            cellView.m_heroHead.data = rankInfo;
            cellView.m_heroHead.onClick.Set(OnClickHeroAvatar);
        }

        /// <summary>
        /// Ranks 1–3 select pages 1–3. Any other rank selects page 4 and shows the number if it is
        /// above 3 or not above lowestRank. For example, rank 0 with lowestRank Int32.MaxValue
        /// shows page 4 with "0".
        /// </summary>
        public static void SetRankWord(UI_RankIcon view, int rank, int lowestRank)
        {
            if (rank > 0 && rank <= 3)
            {
                view.m_c_rankNum.selectedIndex = rank;
            }
            else if (rank > 3 || rank <= lowestRank)
            {
                view.m_c_rankNum.selectedIndex = 4;
                view.m_num.text = rank.ToString();
            }
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        private void OnClickHeroAvatar(EventContext context)
        {
            // The sender's data is the GoldRankStruct set by HeroRankItemRenderer.
            GoldRankStruct heroRankInfo = (GoldRankStruct)(context.sender as GObject).data;

            //发送英雄信息查看
            SocketRequests.GetRankHeroInfo(heroRankInfo.showId, heroRankInfo.id, heroRankInfo.playerId);
        }

        //昨日收益
        private void RuleRenderer(int index, GObject item)
        {
            UI_Context cell = FairyILRObject.Cast<UI_Context>(item);

            // An empty or null rule text hides the cell instead of showing a blank line.
            if (string.IsNullOrEmpty(ruleList[index]))
            {
                cell.visible = false;
                return;
            }

            cell.m_context.text = ruleList[index];
        }

        private void SetTitle(GLoader view, int rank, GoldFightBean rankCfg)
        {
            // The title shows only with a config and a rank from 1 to 3, and each rank uses its
            // own icon field.
            bool isReward = (rankCfg != null && rank <= 3 && rank >= 1);
            view.visible = isReward;

            if (isReward == false)
                return;

            if (rank == 1)
            {
                view.url = "title/" + rankCfg.icon_1;
            }
            else if (rank == 2)
            {
                view.url = "title/" + rankCfg.icon_2;
            }
            else if (rank == 3)
            {
                view.url = "title/" + rankCfg.icon_3;
            }
        }
    }
}
