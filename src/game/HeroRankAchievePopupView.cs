/*
 * Shows the ranking achievements a player's heroes earned and lets the player claim them. OnOpen
 * takes a GetHeroAwardResponse, sorts its awards by starting rank, and turns each award's rank
 * range into one row per rank from the gold rank table. Each row fills three parallel lists and
 * adds to a running total, which ItemRenderer and the total label read. The claim button sends a
 * request, and the registered S_DrawRankAward reply opens a congratulation view with the total and
 * closes. The other buttons open the rank view or just close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.HeroRankAchievePopup;

namespace game {
    public class HeroRankAchievePopupView : FairyBaseView<UI_HeroRankAchievePopupView, object, object> {
        public static readonly string Name = typeof (HeroRankAchievePopupView).FullName;
        /// <summary>
        /// Running total of the reward amounts across every row built in OnOpen. It is reset to 0
        /// on each open and drives the empty state, the claim button's visibility, the total label
        /// and the amount passed to the congratulation view.
        /// </summary>
        private int awardCount;
        private GetHeroAwardResponse response;
        /// <summary>
        /// Parallel lists indexed by row: words, items and counts each get exactly one entry per
        /// listed rank, so ItemRenderer can read the same index from all three.
        /// </summary>
        private List<string> words = new List<string>();
        private List<int> items = new List<int>();
        private List<int> counts = new List<int>();

        public HeroRankAchievePopupView() {
            resPath = "ui/HeroRankAchievePopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init() {
            HeroRankAchievePopupBinder.BindAll();
            InitContainer(UI_HeroRankAchievePopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            container.m_content.itemRenderer = ItemRenderer;
            // SetVirtual makes the list reuse row objects, so ItemRenderer fills every field of a
            // row from the lists each time it is called.
            container.m_content.SetVirtual();
        }

        private void ItemRenderer(int index, GObject item) {
            string word = words[index];
            int itemId = items[index];
            int count = counts[index];

            UI_WordItem view = FairyILRObject.Cast<UI_WordItem>(item);
            view.m_content.text = word;
            ItemBean itemData = TableManager.GetItemData(itemId);
            // An item id missing from the item table, such as the -1 left for an unmatched hero
            // class, gives an empty icon url instead of reading icon from null.
            view.m_icon.url = itemData != null ? UICommonUtils.GetProperty84X84Url(itemData.icon) : "";
            view.m_count.text = count.ToString();
        }

        public override void OnOpen(object param) {
            base.OnOpen(param);
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_goRankBtn.onClick, GoRankView);
            OnClick(container.m_getBtn.onClick, OnClickGetBtn);
            onCmd(CmdConst.S_DrawRankAward, DrawRankAward);
            awardCount = 0;
            // With no response, controller index 1 is shown and row building, the claim button and
            // the total are all skipped.
            if (param == null) {
                container.m_isEmpty.selectedIndex = 1;
                return;
            }

            words.Clear();
            items.Clear();
            counts.Clear();
            response = (GetHeroAwardResponse) param;
            // Sorts the response list in place by drawStart, so rows appear in ascending order of
            // each award's first rank.
            response.awardList.Sort(Sort);
            for (int i = 0; i < response.awardList.Count; i++) {
                GoldAwardStruct award = response.awardList[i];
                // An award with drawStart 0 contributes no rows.
                if (award.drawStart != 0) {
                    // drawEnd is exclusive and 0 is treated as 201. For example, drawStart 5 with
                    // drawEnd 0 gives count 196 and rows for ranks 5 through 200.
                    if (award.drawEnd == 0)
                        award.drawEnd = 201;

                    HeroBean heroBean = TableManager.GetHeroData(award.heroId);
                    int count = award.drawEnd - award.drawStart;
                    for (int j = 0; j < count; j++) {
                        int rank = award.drawStart + j;
                        GoldRankBean goldRankBean = TableManagerExt.GetGoldRankByRank(rank);
                        // Ranks with no gold rank entry are skipped without adding to any list,
                        // which keeps the three lists aligned.
                        if (goldRankBean != null) {
                            int itemCount = 0;
                            int itemId = -1;
                            // Only the first reward entry of the column for the hero's class
                            // counts. A missing hero and class 4 both read blue. Any other class
                            // leaves itemId -1 and count 0 but still adds a row.
                            if (heroBean == null) {
                                awardCount += goldRankBean.blue[0].amount;
                                itemCount = goldRankBean.blue[0].amount;
                                itemId = goldRankBean.blue[0].id;
                            }
                            else if (heroBean.hero_class == 1) {
                                awardCount += goldRankBean.qualified[0].amount;
                                itemCount = goldRankBean.qualified[0].amount;
                                itemId = goldRankBean.qualified[0].id;
                            }
                            else if (heroBean.hero_class == 2) {
                                awardCount += goldRankBean.orange[0].amount;
                                itemCount = goldRankBean.orange[0].amount;
                                itemId = goldRankBean.orange[0].id;
                            }
                            else if (heroBean.hero_class == 3) {
                                awardCount += goldRankBean.purple[0].amount;
                                itemCount = goldRankBean.purple[0].amount;
                                itemId = goldRankBean.purple[0].id;
                            }
                            else if (heroBean.hero_class == 4) {
                                awardCount += goldRankBean.blue[0].amount;
                                itemCount = goldRankBean.blue[0].amount;
                                itemId = goldRankBean.blue[0].id;
                            }

                            string word =
                                heroBean == null
                                    ? $"您的【???】首次达到神位榜第【{rank}】名获得。\n"
                                    : $"您的【{heroBean.name}】首次达到神位榜第【{rank}】名获得。\n";

                            words.Add(word);
                            items.Add(itemId);
                            counts.Add(itemCount);
                        }
                    }
                    // Runs once per drawn award, but writes the same table-wide maximum each time.
                    container.m_desc.SetVar("maxRank", GetMaxRewardRank().ToString()).FlushVars();
                }
            }

            // Index 0 shows the list and index 2 the state where the rows add up to no reward.
            container.m_isEmpty.selectedIndex = awardCount > 0 ? 0 : 2;
            container.m_getBtn.visible = awardCount > 0;
            container.m_content.numItems = words.Count;
            container.m_awardContent.SetVar("iconUrl", UICommonUtils.GetProperty32X32Url(2))
                     .SetVar("value", awardCount.ToString())
                     .FlushVars();
        }

        /// <summary>
        /// Highest rankMax across the whole gold rank table, or 0 when the table is empty.
        /// </summary>
        private int GetMaxRewardRank() {
            int rank = 0;
            GoldRankBean[] array = TableManagerExt.GetGoldRankTable().Values.ToArray();
            foreach (GoldRankBean goldRankBean in array) {
                rank = Math.Max(goldRankBean.rankMax, rank);
            }

            return rank;
        }

        private int Sort(GoldAwardStruct x, GoldAwardStruct y) {
            return x.drawStart.CompareTo(y.drawStart);
        }

        private void OnClickGetBtn(EventContext context) {
            DotManager.PlayerDot(Script.game.constant.DotConst.Ascension_get_awardBtn);
            SocketRequests.DrawRankAward();
        }

        /// <summary>
        /// Server reply to the claim. It clears the achievement notice flag, then shows the summed
        /// amount as one item with tid 2, the same id whose icon the total label uses.
        /// </summary>
        private void DrawRankAward(object data) {
            DB.MainDB.showHeroRankAchievement = false;
            Mvc.Open(CongratulationGetItemView.Name, new List<game.common.ItemStruct> {
                new game.common.ItemStruct {tid = 2, count = awardCount}
            });
            Close();
        }

        private void GoRankView(EventContext context) {
            Mvc.Open(RankView.Name, null);
            Close();
        }

        private void OnClickCloseBtn(EventContext context) {
            Close();
        }
    }
}
