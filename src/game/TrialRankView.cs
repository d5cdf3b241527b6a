/*
 * Shows the trial tower ranking window, with a module tab controller for season and hero rankings.
 * Init binds the package, creates the container, subscribes to NC.Worship_Red and loads the
 * GoldFight table. That table is kept as an array sorted with SortConst.HeroRankSort1. OnOpen
 * applies the default tab from an optional Arg and registers the close button handler.
 */
using game.ui.TrialTower;
using System;
using com.fentavan.mvc;
using FairyGUI;
using UnityEngine;
using System.Linq;
using game.tab;
using Script.core.u3d.tick;
using game.proto;
using game.ui.Common2;
using System.Collections.Generic;
using game.fairy;
using game.ui.Common;
using Script.game.constant;


namespace game
{
    public class TrialRankView : FairyBaseView<UI_TrialRankView, object, object> {
        public static readonly string Name = typeof(TrialRankView).FullName;

        private GoldFightBean[] heroRankCfgs;
        private List<int> heroTypeSelection = new List<int>();

        private GetHeroGoldRankResponse heroRankData;

        // 默认标签页签
        public class Arg {
            /// <summary>
            /// Written straight into m_c_moduleTab.selectedIndex.
            /// </summary>
            public int defualtTab; // 0 赛季排行 1 英雄排行
        }

        private class ItemTempClass {
            public int tid;
            public int count;
        }

        public TrialRankView() {
            tick = -1;
            resPath = "ui/TrialTower";
            lv = MvcConst.View_Lv_2;
        }

        public override void Init() {
            TrialTowerBinder.BindAll();
            InitContainer(UI_TrialRankView.CreateInstance());

            OnMvc(NC.Worship_Red, Worship_Red);

            // 英雄
            var GoldFightTable = TableManagerExt.GetGoldFightTable();
            heroRankCfgs = GoldFightTable.Values.ToArray();
            // Sorts the array in place, so heroRankCfgs is already in ranking order for later
            // reads.
            Array.Sort(heroRankCfgs, SortConst.HeroRankSort1);
        }

        void Worship_Red(object data) {
            // The payload must be a bool, or this cast throws InvalidCastException. The value
            // itself is discarded.
            _ = (bool)data;
        }

        int tick = -1;
        GetOccupyRankResponse rankData = null;
        Arg arg;
        
        public override void OnOpen(object param) {
            // With no Arg, the tab controller keeps its current page.
            if (param != null) {
                arg = (Arg)param;
                container.m_c_moduleTab.selectedIndex = arg.defualtTab;
            }

            OnClick(container.m_closeBtn.onClick, OnCloseBtn);
        }

        private void OnCloseBtn(EventContext context)
        {
            Close();
        }
    }
}
