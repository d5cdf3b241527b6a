/*
 * Shows a hero's gold rank reward schedule and its past best rank. OnOpen clears the labels and
 * asks the server for the past high rank of the hero in Arg. The reply handler builds three
 * newline-separated columns (ranks, rewards for the hero's class, and privileges) from the sorted
 * gold rank table and the GoldJurisdiction configs cached in Init. It then sets the rank word from
 * the reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.proto;
using game.tab;
using game.constant;
using game.ui.Common;
using game.ui.HeroRankInfoPopup;

namespace game {
    public class HeroRankInfoPopupView : FairyBaseView<UI_HeroRankInfoPopupView, object, object> {
        public static readonly string Name = typeof (HeroRankInfoPopupView).FullName;
        /// <summary>
        /// The whole GoldJurisdiction table, loaded once in Init and scanned on every reply to
        /// build the privilege lines.
        /// </summary>
        private GoldJurisdictionBean[] cfgs;
        /// <summary>
        /// Opening argument holding the hero table id. OnOpen stores it and the reply handler reads
        /// it again, so it must stay set until the reply arrives.
        /// </summary>
        private Arg arg;

        public HeroRankInfoPopupView() {
            resPath = "ui/HeroRankInfoPopup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init() {
            HeroRankInfoPopupBinder.BindAll();
            InitContainer(UI_HeroRankInfoPopupView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            cfgs = TableManager.GetTable<GoldJurisdictionBean>("GoldJurisdiction").Values.ToArray();
        }

        public override void OnOpen(object param) {
            base.OnOpen(param);
            arg = (Arg) param;
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            onCmd(CmdConst.S_GetPastHighRank, GetPastHighRank);
            // Labels are blanked before the request and filled only when GetPastHighRank runs.
            container.m_title.text = "";
            container.m_rankContent.text = "";
            container.m_awardContent.text = "";
            SocketRequests.GetPastHighRank(arg.tid);
        }

        private void GetPastHighRank(object data) {
            GetPastHighRankResponse response = (GetPastHighRankResponse) data;
            HeroBean heroTab = TableManager.GetHeroData(arg.tid);
            Dictionary<int, GoldRankBean> goldRanks = TableManagerExt.GetGoldRankTable();
            // An unknown hero, or fewer than three gold rank entries, replaces the title and two
            // columns with question marks. The row layout below expects at least three rank
            // entries.
            if (heroTab == null || goldRanks.Count < 3) {
                container.m_title.text = "???";
                container.m_rankContent.text = "???";
                container.m_awardContent.text = "???";
            }
            else {
                string award = "";
                string rank = "";
                string privilege = "";
                container.m_title.text = heroTab.name;
                // Keys are sorted so rows run in ascending key order whatever order the dictionary
                // enumerates in.
                int[] array = goldRanks.Keys.ToArray();
                Array.Sort(array);
                for (int i = 0; i < array.Length; i++) {
                    GoldRankBean goldRank = goldRanks[array[i]];
                    GoldJurisdictionBean goldJurisdiction = GetGoldJurisdictionCfg(goldRank.id, arg.tid);
                    // A privilege line is added for every rank, as a blank line when no config
                    // matches, so its lines stay aligned with the rank and award columns.
                    privilege += goldJurisdiction == null ? "\n" : $"{goldJurisdiction.jurtxt}\n";
                    // The first three rows name a single rank from rankMin, as 第{rankMin}名. Later
                    // rows show a range; for example, rankMin 4 and rankMax 10 give 4~10.
                    if (i < 3) {
                        // The reward column is chosen by hero class. A class outside 1 to 4 adds
                        // no rank or award line for that row, only the privilege line.
                        if (heroTab.hero_class == 1) {
                            GoldRankQualifiedBean qualified = goldRank.qualified[0];
                            // The item name is read directly, so each reward id is expected to
                            // exist in the item table.
                            ItemBean item = TableManager.GetItemData(qualified.id);
                            rank += $"第{goldRank.rankMin}名\n";
                            award += $"{item.name}*{qualified.amount}\n";
                        }
                        else if (heroTab.hero_class == 2) {
                            GoldRankOrangeBean orange = goldRank.orange[0];
                            ItemBean item = TableManager.GetItemData(orange.id);
                            rank += $"第{goldRank.rankMin}名\n";
                            award += $"{item.name}*{orange.amount}\n";
                        }
                        else if (heroTab.hero_class == 3) {
                            GoldRankPurpleBean purple = goldRank.purple[0];
                            ItemBean item = TableManager.GetItemData(purple.id);
                            rank += $"第{goldRank.rankMin}名\n";
                            award += $"{item.name}*{purple.amount}\n";
                        }
                        else if (heroTab.hero_class == 4) {
                            GoldRankBlueBean blue = goldRank.blue[0];
                            ItemBean item = TableManager.GetItemData(blue.id);
                            rank += $"第{goldRank.rankMin}名\n";
                            award += $"{item.name}*{blue.amount}\n";
                        }
                    }
                    else {
                        if (heroTab.hero_class == 1) {
                            GoldRankQualifiedBean qualified = goldRank.qualified[0];
                            ItemBean item = TableManager.GetItemData(qualified.id);
                            rank += $"{goldRank.rankMin}~{goldRank.rankMax}\n";
                            award += $"{item.name}*{qualified.amount}\n";
                        }
                        else if (heroTab.hero_class == 2) {
                            GoldRankOrangeBean orange = goldRank.orange[0];
                            ItemBean item = TableManager.GetItemData(orange.id);
                            rank += $"{goldRank.rankMin}~{goldRank.rankMax}\n";
                            award += $"{item.name}*{orange.amount}\n";
                        }
                        else if (heroTab.hero_class == 3) {
                            GoldRankPurpleBean purple = goldRank.purple[0];
                            ItemBean item = TableManager.GetItemData(purple.id);
                            rank += $"{goldRank.rankMin}~{goldRank.rankMax}\n";
                            award += $"{item.name}*{purple.amount}\n";
                        }
                        else if (heroTab.hero_class == 4) {
                            GoldRankBlueBean blue = goldRank.blue[0];
                            ItemBean item = TableManager.GetItemData(blue.id);
                            rank += $"{goldRank.rankMin}~{goldRank.rankMax}\n";
                            award += $"{item.name}*{blue.amount}\n";
                        }
                    }
                }

                container.m_privilegeContent.text = privilege;
                container.m_rankContent.text = rank;
                container.m_awardContent.text = award;
            }

            // Runs in both branches: the hero's past best index from the reply is shown through
            // the shared rank word widget, together with a value from the sundry table.
            UICommonUtils.SetRankWord(FairyILRObject.Cast<UI_RankWord>(container.m_rankWord), response.index,
                TableManagerExt.GetASundryBean().RanKing_Hero2);
        }

        /// <summary>
        /// Linear scan that returns the first config whose rank equals the gold rank id and whose
        /// divicon equals the hero id, or null when none match.
        /// </summary>
        private GoldJurisdictionBean GetGoldJurisdictionCfg(int tid, int heroTid) {
            for (int i = 0; i < cfgs.Length; i++) {
                GoldJurisdictionBean goldJurisdictionBean = cfgs[i];
                if (goldJurisdictionBean.rank == tid && goldJurisdictionBean.divicon == heroTid) {
                    return goldJurisdictionBean;
                }
            }

            return null;
        }

        private void OnClickCloseBtn(EventContext context) {
            Close();
        }

        /// <summary>
        /// OnOpen casts its param to this type, so callers must pass one with the hero table id
        /// set.
        /// </summary>
        public class Arg {
            public int tid;
        }
    }
}
