/*
 * Shows a lineup screen for three teams, stored under backend types 10, 11 and 12, where a tab
 * picks which team one shared BattleArraySettingManager is editing. Switching tabs saves the team
 * being edited to the server, and the S_UpdatePosition reply then points the manager at the newly
 * selected tab's team. Heroes already placed in another team are masked and their clicks are
 * ignored. The challenge button checks that every team has a hero, saves the current team, and
 * opens RuinsBattleView with the chapter's stage configs.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan;
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.BattleArrayMultiple;
using game.tab;
using game.ui.Common;
using UnityEngine;
using game.constant;
using game.protocol;
using game.module.common;
using com.fentavan.net.socket;

namespace game
{
    /// <summary>
    /// 多场布阵 (上方轮换角色布阵)
    /// </summary>
    public class BattleArrayMultipleView : FairyBaseView<UI_BattleArrayMultipleView, BattleArrayDB, BattleArrayModule>
    {

        /// <summary>
        /// Open parameter; OnOpen casts its argument to this type, so another argument type throws
        /// InvalidCastException.
        /// </summary>
        public class Arg
        {
            public int type; //表示碎片上阵或者轮换上阵  
            public int chapterId; //某一章节可配置的表
        }

        public static readonly string Name = typeof(BattleArrayMultipleView).FullName;
        /// <summary>
        /// v9 版本后默认 后端 布阵的 Type 是 10 而不是 1 
        /// </summary>
        int arrayTypeOffset = 9;
        
        /// <summary>
        /// Stage configs of the current chapter; GetCfgByChapterId refills this same list, and this
        /// instance is what RuinsBattleView receives.
        /// </summary>
        List<AncientRuinsBean> cfgs = new List<AncientRuinsBean>();
        private Arg arg;

        // 目前可配置的场次  缓存下 每次不断的取消息 
        private static AncientRuinsBean[] allCfg = null;
        /// <summary>
        /// Every read of the edited team's uid, type, hero uids and hero count goes through this
        /// manager.
        /// </summary>
        private BattleArraySettingManager arraySettingManager;
        private int[] arraysTid;
        /// <summary>
        /// Team models keyed by backend type; a value may be null, which GetArrayIndexOfUpHero
        /// skips and the challenge check reports.
        /// </summary>
        private Dictionary<int, model.BattleArrayModel> arrays = new Dictionary<int, model.BattleArrayModel>();

        public BattleArrayMultipleView()
        {
            resPath = "ui/BattleArrayMultiple";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            BattleArrayMultipleBinder.BindAll();
            InitContainer(UI_BattleArrayMultipleView.CreateInstance());
            // The table is kept in a static field, so it is loaded once and reused by later
            // instances of this view.
            if (allCfg == null)
            {
                allCfg = (TableManager.GetTable<AncientRuinsBean>("AncientRuins")).Values.ToArray();
            }

            arrays[10] = DB.BattleArrayDB.GetBattleArrayModel(10);
            arrays[11] = DB.BattleArrayDB.GetBattleArrayModel(11);
            arrays[12] = DB.BattleArrayDB.GetBattleArrayModel(12);
            // Snapshot of the keys so the loops below can walk the teams by index.
            arraysTid = arrays.Keys.ToArray();

            container.m_tab.onChanged.Add(OnChangeTab);
            arraySettingManager = new BattleArraySettingManager(FairyILRObject.Cast<UI_BattleArray>(container.m_battleArray));
            arraySettingManager.customHeroItemRender = HeroItemRender;
            arraySettingManager.onClickHeroItem = OnClickHeroItem;
            arraySettingManager.SetMode(1);
            // Starts on type 10, the same team UpdatePosition maps to tab 0.
            arraySettingManager.SetType(10);
        }

        void OnClickHeroItem(EventContext context)
        {
            // Mask state 1 is set by HeroItemRender for heroes in another team, so those clicks
            // never reach the manager.
            if (FairyILRObject.Cast<UI_battleArrayHero>(context.data).m_haveMask.selectedIndex == 1) return;
            arraySettingManager.OnClickHeroItem(context);
        }

        void OnChangeTab(EventContext context)
        {
            // The editor is not switched here; the save request's S_UpdatePosition reply reaches
            // UpdatePosition, which reads the new tab index.
            SaveCurrentArray();
        }

        /// <summary>
        /// Returns the current team's hero count after sending it; without a uid it sends nothing
        /// and returns 0, which the challenge button also treats as an empty team.
        /// </summary>
        private int SaveCurrentArray()
        {
            string uid = arraySettingManager.GetArrayUid();
            var tid = arraySettingManager.GetArrayTid();
            string[] upHero = arraySettingManager.GetUpHeroUid();
            if(uid == null)
            {
                Mvc.Open(MessagePopupView.Name, "错误: 不存在的布阵");
                return 0;
            }
            SocketRequests.UpdatePosition(uid, tid, upHero);
            return arraySettingManager.GetUpHeroCount();
        }

        void HeroItemRender(model.HeroUpModel heroUpModel, int index, UI_battleArrayHero item)
        {
            arraySettingManager.HeroItemRender(heroUpModel, index, item);
            var arrayIndex = GetArrayIndexOfUpHero(heroUpModel);
            // Example: a hero in the type 11 team gives 11 - 9 = 2; on tab 1 (selectedIndex + 1 =
            // 2) it stays clickable, on tab 0 it is masked as team 2.
            if (arrayIndex == -1 || arrayIndex == container.m_tab.selectedIndex + 1)
            {
                item.m_haveMask.selectedIndex = 0;
            }
            else
            {
                item.m_haveMask.selectedIndex = 1;
                item.m_maskTip.text = $"{arrayIndex}队上阵中";
            }
        }

        int GetArrayIndexOfUpHero(model.HeroUpModel heroUpModel)
        {
            for (int i = 0; i < arraysTid.Length; i++)
            {
                int tid = arraysTid[i];
                var arr = arrays[tid];
                if (arr != null && arr.HaveUpHero(heroUpModel))
                {
                    // Type minus the offset gives the 1-based team number, e.g. 10 - 9 = 1; the
                    // first team containing the hero wins.
                    return arr.netData.type - arrayTypeOffset;
                }
            }
            // -1 means the hero is in no team and is never masked.
            return -1;
        }

        void OnClickChallengeBtn(EventContext context)
        {
            // The team being edited is skipped here and checked below through the count
            // SaveCurrentArray returns; every other team needs at least one hero.
            for (int i = 0; i < arrays.Count; i++)
            {
                int tid = arraysTid[i];
                var arr = arrays[tid];
                if (arr == null)
                {
                    Mvc.Open(MessagePopupView.Name, $"不存在类型为{tid}的布阵");
                    return;
                }
                // 不是布阵每个都要有人
                if (arr.netData.type != arraySettingManager.GetArrayType() &&
                    !arr.HaveHero())
                {
                    Mvc.Open(MessagePopupView.Name, $"阵容{arr.netData.type - arrayTypeOffset}至少上阵一个英雄");
                    return;
                }
            }
            // The current team is saved before the battle opens, so the server holds its latest
            // heroes.
            int up = SaveCurrentArray();
            if (up <= 0)
            {
                Mvc.Open(MessagePopupView.Name, $"阵容{arraySettingManager.GetArrayType() - arrayTypeOffset}至少上阵一个英雄");
                return;
            }

            // A chapter with no matching config rows leaves cfgs empty.
            if (cfgs.Count <= 0)
            {
                AlertView.GetInstance().Show("错误, 没有可挑战的队伍。", null);
                return;
            }
            Mvc.Open(RuinsBattleView.Name, new RuinsBattleView.Arg()
            {
                cfgs = cfgs,
                type = arg.type
            });
        }


        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            // Needs allCfg, which Init fills, so Init must have run first.
            cfgs = GetCfgByChapterId(arg.chapterId);
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_challengeBtn.onClick, OnClickChallengeBtn);
            // Each save's server reply lands in UpdatePosition.
            onCmd(CmdConst.S_UpdatePosition, UpdatePosition);
        }

        public override void OnClose()
        {
            arraySettingManager.Release();
        }

        private void UpdatePosition(object data)
        {
            // Tab index 0 maps to type 10, 1 to 11, and any other index to 12.
            int index = container.m_tab.selectedIndex;
            if (index == 0)
            {
                arraySettingManager.SetType(10);
            }
            else if (index == 1)
            {
                arraySettingManager.SetType(11);
            }
            else
            {
                arraySettingManager.SetType(12);
            }
        }


        //关闭界面
        void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// 根据章节ID 取出配置列表
        /// </summary>
        /// <param name="chapterId"></param>
        /// <returns></returns>
        private List<AncientRuinsBean> GetCfgByChapterId(int chapterId)
        {
            // The field list is cleared and refilled in place, so any holder of it sees the new
            // chapter's rows; a chapter without rows gives an empty list.
            cfgs.Clear();
            for (int i = 0; i < allCfg.Length; i++)
            {
                AncientRuinsBean ancientRuins = allCfg[i];
                if (ancientRuins.chapterId == chapterId)
                {
                    cfgs.Add(ancientRuins);
                }
            }
            return cfgs;
        }

    }
}
