/*
 * Lets the player pick heroes to station on the current map, shown beside the enemy lineup of that
 * map. OnOpen fills the shared lineup editor, BattleArraySettingManager, from Arg.heroIds and lays
 * out the enemy units. The editor calls back into OccupyHeroItemRender, OnClickHeroItem and
 * UpdateUpHero. Saving sends the lineup and the defence team to the server. The S_ChangeDefTeam
 * reply, handled in OnChangeDefTeam, writes the new station map into the local hero data and
 * closes the view. Heroes already stationed on another map are masked and can't be picked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;
using com.fentavan.manager;
using com.fentavan.mvc;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.ui.BattleArray;
using game.ui.Common;
using Script.game.constant;

namespace game
{
    public class BattleArrayOccupyView : FairyBaseView<UI_BattleArrayView, BattleArrayDB, BattleArrayModule>
    {
        public static readonly string Name = typeof(BattleArrayOccupyView).FullName;

        /// <summary>
        /// Settings passed to OnOpen. heroIds are the config ids of the heroes stationed when the
        /// view opens; OnChangeDefTeam compares against them to find the heroes that were removed.
        /// </summary>
        public class Arg
        {
            public int mode;
            public int type;
            public string title;
            public Action goFightEvent;
            public string battleBtnText;
            public string enemyFightPower;
            public EnemyData[] enemyArray;
            public List<int> heroIds;
            public Action<EnemyData> onClickEnemyEvent;
            public Dictionary<string, bool> onlyUidDic;
        }

        private Arg arg;
        private BattleArraySettingManager arraySettingManager;

        public BattleArrayOccupyView()
        {
            resPath = "ui/BattleArray";
            layer = MvcConst.Windows_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            BattleArrayBinder.BindAll();
            InitContainer(UI_BattleArrayView.CreateInstance());
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            // Registered once in Init, so this handler stays in place for every later open of the
            // view.
            onCmd(CmdConst.S_ChangeDefTeam, OnChangeDefTeam);
            arraySettingManager = new BattleArraySettingManager(FairyILRObject.Cast<UI_BattleArray>(container.m_arraySetting));
            // Replaces the editor's item drawing; OccupyHeroItemRender still calls the editor's
            // HeroItemRender first and then adds the stationed mask.
            arraySettingManager.customHeroItemRender = OccupyHeroItemRender;
            arraySettingManager.onClickHeroItem = OnClickHeroItem;
            arraySettingManager.updateUpHero = UpdateUpHero;
            arraySettingManager.onUpHeroToArray = StartGuide;
        }

        private void StartGuide()
        {
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            // Mode 2 selects the fourth page of the mode controller; every other mode shows the
            // first page.
            container.m_mode.selectedIndex = arg.mode == 2 ? 3 : 0;
            container.m_title.text = arg.title;
            // 防止重复编辑英雄
            arraySettingManager.onlyUidDic = arg.onlyUidDic;
            
            arraySettingManager.InitView(arg.mode, arg.heroIds);
            // The editor type is fixed here whatever arg.type is. arg.type only picks the tracking
            // dot in GoBattle.
            arraySettingManager.SetType((int)ArraySettingType.ConquerVictory);
            container.m_haveEnemy.selectedIndex = arg.enemyArray.Length == 0 ? 0 : 1;
            int enemyFightPower = 0;
            for (int i = 0; i < arg.enemyArray.Length; i++)
            {
                // Enemy units are made on first need and kept as children named battleUnit0,
                // battleUnit1 and so on, so later opens reuse them. A grid child with the same
                // index must exist to give the position.
                var battleUnit = FairyILRObject.Cast<UI_BattleUnit>(container.GetChild("battleUnit" + i));
                if (battleUnit == null)
                {
                    battleUnit = UI_BattleUnit.CreateInstance();
                    container.AddChild(battleUnit);
                    battleUnit.group = container.m_enemy;
                    battleUnit.name = "battleUnit" + i;
                    battleUnit.xy = container.GetChild("grid" + i).xy;
                }

                var data = arg.enemyArray[i];
                // Empty slots, either null or with tid 0, are hidden and carry no data, so a click
                // on them passes null to onClickEnemyEvent.
                if (data == null || data.tid == 0)
                {
                    battleUnit.data = null;
                    battleUnit.visible = false;
                }
                else
                {
                    battleUnit.data = data;
                    if (data.aptitude == -1)
                    {
                        // An aptitude of -1 takes the SetBattleUnit overload with a bool flag
                        // instead of passing the aptitude.
                        UICommonUtils.SetBattleUnit(battleUnit, data.tid, true, false);
                    }
                    else
                    {
                        UICommonUtils.SetBattleUnit(battleUnit, data.tid, data.aptitude, false);
                    }
                    // A unit with no hp left is hidden, but its monster power still counts toward
                    // the total below.
                    battleUnit.visible = data.hp > 0;
                    
                    enemyFightPower += DB.HeroDB.GetMonsterFightPower(data.tid);
                }
                
                OnClick(battleUnit.onClick, OnClickBattleUnit);
            }

            // A power string from the caller replaces the computed sum.
            if (arg.enemyFightPower != null)
            {
                container.m_enemyFightingPower.text = arg.enemyFightPower;
            }
            else
            {
                container.m_enemyFightingPower.text = enemyFightPower.ToString();
            }

            UpdateUpHero();
            container.m_battleBtn.title = arg.battleBtnText;
            OnClick(container.m_saveBtn.onClick, SaveOccupy);
            OnClick(container.m_battleBtn.onClick, GoBattle);
            OnClick(container.m_attrBtn.onClick, OnClickAttrBtn);
            onCmd(CmdConst.S_UpdatePosition, UpdatePosition);
        }
        
        private void OccupyHeroItemRender(HeroUpModel heroUpModel, int index, UI_battleArrayHero item)
        {
            arraySettingManager.HeroItemRender(heroUpModel, index, item);
            // Masked with the stationed tip when the hero is stationed on a map other than the
            // current one.
            if (GetArrayIndexOfUpHero(heroUpModel) == -1)
            {
                item.m_haveMask.selectedIndex = 0;
            }
            else
            {
                item.m_haveMask.selectedIndex = 1;
                item.m_maskTip.text = "驻扎中";
            }
        }
        
        /// <summary>
        /// Only the sign of the result matters. -1 means the hero is free for this map, because it
        /// is either not stationed or stationed here; 0 means it is stationed elsewhere.
        /// </summary>
        private int GetArrayIndexOfUpHero(HeroUpModel heroUpModel)
        {
            if (heroUpModel.bagData.netData.mapId == 0)      // 没上阵
            {
                return -1;
            }

            if (heroUpModel.bagData.netData.mapId == DB.MainDB.playerInfoStruct.map)    // 援军， 上阵当前关卡
            {
                return -1;
            }

            return 0;
        }

        private void OnClickHeroItem(EventContext context)
        {
            var item = FairyILRObject.Cast<UI_battleArrayHero>(context.data);
            // Masked heroes ignore clicks, so a hero stationed elsewhere can't be placed here.
            if (item.m_haveMask.selectedIndex == 1)
                return;
            
            arraySettingManager.OnClickHeroItem(context);
        }

        private void OnClickAttrBtn(EventContext context)
        {
            // The tracking dot is sent only when the mode controller is on its third page.
            if (container.m_mode.selectedIndex == 2)
            {
                DotManager.PlayerDot(DotConst.bloody_palace_bonusesBtn);
            }

            Mvc.Open(PlayExpeditionAdditionInfoPopupView.Name);
        }

        private void UpdatePosition(object data)
        {
            arraySettingManager.RefreshData();
        }

        private void UpdateUpHero()
        {
            RefreshHeroFightPower();
        }

        private void OnClickBattleUnit(EventContext context)
        {
            var battleUnit = (GObject)context.sender;
            arg.onClickEnemyEvent?.Invoke((EnemyData)battleUnit.data);
        }

        /// <summary>
        /// Needs at least one placed hero, otherwise a message opens and nothing is sent. It sends
        /// the lineup with the editor's array tid, then the defence team for the player's current
        /// map. The view closes only when the S_ChangeDefTeam reply arrives.
        /// </summary>
        private void SaveOccupy(EventContext context)
        {
            if (arraySettingManager.GetUpHeroCount() == 0)
            {
                Mvc.Open(MessagePopupView.Name, "最少驻守一个英雄");
                return;
            }

            string arrayUid = arraySettingManager.GetArrayUid();
            int pos = arraySettingManager.GetArrayTid();
            string[] heroUidArray = arraySettingManager.GetUpHeroUid();
            SocketRequests.UpdatePosition(arrayUid, pos, heroUidArray);
            
            List<int> heroCfgid = arraySettingManager.GetUpHeroCfgid();
            SocketRequests.ChangeDefTeam(DB.MainDB.playerInfoStruct.map, heroCfgid);
        }
        
        /// <summary>
        /// Sends a tracking dot chosen by request type, then checks for at least one hero, saves,
        /// runs the caller's callback and closes. Types not listed send no dot.
        /// </summary>
        private void GoBattle(EventContext context)
        {
            if (arg.type == (int)RequestType.ConquerVictory)
            {
                DotManager.PlayerDot(DotConst.arena_makewarBtn);
            }
            else if (arg.type == (int)RequestType.Defense)
            {
                DotManager.PlayerDot(DotConst.arena_defense_formation_saveBtn);
            }
            else if (arg.type == (int)RequestType.ConquerEndless)
            {
                DotManager.PlayerDot(DotConst.expedition_Quick_challenges_makewarBtn);
            }
            
            if (arraySettingManager.GetUpHeroCount() == 0)
            {
                Mvc.Open(MessagePopupView.Name, "最少上阵一个英雄");
                return;
            }
            
            SaveBattle(null);

            if (arg.goFightEvent != null)
            {
                arg.goFightEvent();
            }

            Close();
        }

        /// <summary>
        /// Sends the same hero uids as SaveOccupy, but with 0 as the position. It repeats the hero
        /// count check, so it can also be called on its own.
        /// </summary>
        private void SaveBattle(EventContext context)
        {
            if (arraySettingManager.GetUpHeroCount() == 0)
            {
                Mvc.Open(MessagePopupView.Name, "最少上阵一个英雄");
                return;
            }

            string arrayUid = arraySettingManager.GetArrayUid();
            int pos = arraySettingManager.GetArrayTid();
            string[] heroUidArray = arraySettingManager.GetUpHeroUid();
            SocketRequests.UpdatePosition(arrayUid, 0, heroUidArray);
        }

        private void RefreshHeroFightPower()
        {
            string[] heroUidArray = arraySettingManager.GetUpHeroUid();
            int fightPower = 0;
            for (int i = 0; i < heroUidArray.Length; i++)
            {
                string heroUid = heroUidArray[i];
                // An empty slot shows up as null, an empty string or "0", and adds nothing to the
                // sum.
                if (string.IsNullOrEmpty(heroUid) || heroUid == "0")
                {
                    continue;
                }

                var hero = DB.HeroDB.GetHeroUpModelByUID(heroUid);
                fightPower += hero.totalFightPower;
            }

            container.m_selfFightingPower.text = fightPower.ToString();
        }
        
        #region 驻守英雄  1. 驻守英雄 2. 关闭界面，清除已上阵状态
        /// <summary>
        /// First clears the map id of each hero in arg.heroIds that left the team, then sets the
        /// current map on each hero in the new team. A hero in both lists ends with the current
        /// map. This runs on the server reply to ChangeDefTeam and then closes the view.
        /// </summary>
        public void OnChangeDefTeam(object data)
        {
            List<int> heroCfgid = arraySettingManager.GetUpHeroCfgid();
            foreach (var tid in arg.heroIds)
            {
                if (!heroCfgid.Contains(tid))
                {
                    var hero = DB.HeroDB.GetHeroUpModelByTID(tid);
                    hero.bagData.netData.mapId = 0;
                }
            }

            foreach (var tid in heroCfgid)
            {
                var hero = DB.HeroDB.GetHeroUpModelByTID(tid);
                hero.bagData.netData.mapId = DB.MainDB.playerInfoStruct.map;
            }
            
            Close();
        }
        #endregion

        public override void OnClose()
        {
            // The editor is released before the base close runs.
            arraySettingManager.Release();
            base.OnClose();
        }

        private void OnClose(EventContext context)
        {
            Close();
        }
    }
}
