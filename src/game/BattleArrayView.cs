/*
 * Lets the player set a battle lineup against a shown enemy lineup, then save it or start the
 * fight. OnOpen takes an Arg, hands the lineup type and onlyUidDic to the shared lineup editor,
 * BattleArraySettingManager, places one enemy unit per entry of enemyArray, and shows both sides'
 * fight power. The editor calls UpdateUpHero whenever the lineup changes, and the S_UpdatePosition
 * command makes the editor reload its data. GoBattle saves the lineup, runs the caller's
 * goFightEvent and closes the view.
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
    public class BattleArrayView : FairyBaseView<UI_BattleArrayView, BattleArrayDB, BattleArrayModule>
    {
        public static readonly string Name = typeof(BattleArrayView).FullName;

        /// <summary>
        /// Settings passed to OnOpen. mode picks the page of the mode controller, and type is both
        /// the editor type and the key for the tracking dot in GoBattle.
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
            public Action<EnemyData> onClickEnemyEvent;
            public Dictionary<string, bool> onlyUidDic;
        }

        private Arg arg;
        private BattleArraySettingManager arraySettingManager;

        public BattleArrayView()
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
            arraySettingManager = new BattleArraySettingManager(FairyILRObject.Cast<UI_BattleArray>(container.m_arraySetting));
            // The editor calls back here when the placed heroes change, so the player's own fight
            // power stays current.
            arraySettingManager.updateUpHero = UpdateUpHero;
            arraySettingManager.onUpHeroToArray = StartGuide;
        }

        private void StartGuide()
        {
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            // The mode value is used directly as the controller index.
            container.m_mode.selectedIndex = arg.mode;
            container.m_title.text = arg.title;
            // 防止重复编辑英雄
            arraySettingManager.onlyUidDic = arg.onlyUidDic;
            
            arraySettingManager.SetType(arg.type);
            // The controller goes to page 0 when there are no enemies and to page 1 otherwise.
            container.m_haveEnemy.selectedIndex = arg.enemyArray.Length == 0 ? 0 : 1;
            int enemyFightPower = 0;
            for (int i = 0; i < arg.enemyArray.Length; i++)
            {
                // Enemy units are created on first need and kept under the names battleUnit0,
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
                        UICommonUtils.SetBattleUnit(battleUnit, data.tid, true, false);
                    }
                    else
                    {
                        UICommonUtils.SetBattleUnit(battleUnit, data.tid, data.aptitude, false);
                    }
                    // Units with hp of 0 or less stay hidden, yet their monster power is still
                    // added.
                    battleUnit.visible = data.hp > 0;
                    
                    enemyFightPower += DB.HeroDB.GetMonsterFightPower(data.tid);
                }
                
                OnClick(battleUnit.onClick, OnClickBattleUnit);
            }

            // A power string from the caller takes the place of the computed sum.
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
            OnClick(container.m_saveBtn.onClick, SaveBattle);
            OnClick(container.m_battleBtn.onClick, GoBattle);
            OnClick(container.m_attrBtn.onClick, OnClickAttrBtn);
            onCmd(CmdConst.S_UpdatePosition, UpdatePosition);
        }

        private void OnClickAttrBtn(EventContext context)
        {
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
        /// Needs at least one placed hero; otherwise a message popup opens and nothing is sent. It
        /// sends the array uid, the editor's array tid and one hero uid per slot.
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
            SocketRequests.UpdatePosition(arrayUid, pos, heroUidArray);
        }

        /// <summary>
        /// A tracking dot is chosen by request type, and other types send none. The hero check
        /// comes before the save, so goFightEvent and Close never run with an empty lineup.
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
            else if (arg.type == (int)RequestType.ConquerStage)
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
        /// Sums totalFightPower over the placed heroes. Only "0" marks an empty slot here, so every
        /// other entry must be a uid that GetHeroUpModelByUID resolves.
        /// </summary>
        private void RefreshHeroFightPower()
        {
            string[] heroUidArray = arraySettingManager.GetUpHeroUid();
            int fightPower = 0;
            for (int i = 0; i < heroUidArray.Length; i++)
            {
                string heroUid = heroUidArray[i];
                if (heroUid == "0")
                {
                    continue;
                }

                var hero = DB.HeroDB.GetHeroUpModelByUID(heroUid);
                fightPower += hero.totalFightPower;
            }

            container.m_selfFightingPower.text = fightPower.ToString();
        }

        public override void OnClose()
        {
            // Releases the editor before the base close runs.
            arraySettingManager.Release();
            base.OnClose();
        }

        private void OnClose(EventContext context)
        {
            Close();
        }
    }
}
