/*
 * Runs a cave-dungeon grid screen. On open it registers server command handlers, requests the cave
 * layout and starts a one-second countdown against the mini-game end time. The server's `response`
 * holds two parallel arrays: `gridInfos` (cell type ids) and `gridStates` (1 means revealed). The
 * list renderer draws from these arrays, and each server reply edits them in place and reassigns
 * `numItems` to redraw. Clicks either send `ClickCaveGrid`, open a fight or bribery setup, or
 * offer the exit; won fights return through `FightResult`, `FinishBattle` and
 * `HitCaveMonsterResult`. Cell indexes are laid out five per row.
 */
using System;
using com.fentavan;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.fairy;
using game.ui.PlayCaveDungeon;
using game.common;
using game.constant;
using game.module.common;
using game.protocol;
using game.proto;
using game.tab;
using Script.core.u3d.tick;
using UnityEngine;

namespace game
{
    /// <summary>
    /// The three generic arguments are the UI component type, the data store exposed as `selfDB`,
    /// and the open-parameter type, which is plain `object` here.
    /// </summary>
    public class PlayCaveDungeonView : FairyBaseView<UI_PlayCaveDungeonView, PlayCaveDB, object>
    {
        public static readonly string Name  = typeof(PlayCaveDungeonView).FullName;

        /// <summary>
        /// Cave layout from the server. The renderer and every handler index into it, and the map
        /// has no items until it arrives, because `numItems` is first set in `GetMagicCaveInfo`.
        /// </summary>
        private GetMagicCaveInfoResponse response;
        /// <summary>
        /// Grid index of the last clicked cell. `GoFight`, `FinishBattle` and `ConfirmFinish` run
        /// later from popup callbacks and read it then.
        /// </summary>
        private int                      clickCellIndex;
        /// <summary>
        /// Element config of the last monster cell clicked. `GoFight` requires it to be non-null,
        /// and `FightResult` reads its `id`.
        /// </summary>
        private ExpeditionElementBean    clickExpeditionEleCfg;
        /// <summary>
        /// Last `ClickCaveGrid` reply. `UpdateGridEventData` reads it, including when it runs as a
        /// tween callback after `FloatKey`.
        /// </summary>
        private ClickCaveGridResponse    clickCaveGridResponse;
        /// <summary>
        /// Open parameter, holding `endTime` and `roleLv`. `RefreshTime` reads it immediately in
        /// `OnOpen`, so the view must be opened with a `PushMiniGameEventResponse`.
        /// </summary>
        private PushMiniGameEventResponse miniGameEventResponse;
        /// <summary>
        /// Timer id from `DoLoop`; -1 until the loop is started.
        /// </summary>
        private int tick = -1;

        private long restTime;

        public PlayCaveDungeonView() : base()
        {
            resPath = "ui/PlayCaveDungeon";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            PlayCaveDungeonBinder.BindAll();
            InitContainer(UI_PlayCaveDungeonView.CreateInstance());
            container.m_map.onClickItem.Add(this.OnClickMapItem);
            container.m_map.itemRenderer = this.MapItemRenderer;
        }

        public override void OnOpen(object param)
        {
            miniGameEventResponse = param as PushMiniGameEventResponse;
            onCmd(CmdConst.S_FightResult, FightResult);
            onCmd(CmdConst.S_GetMagicCaveInfo, GetMagicCaveInfo);
            onCmd(CmdConst.S_ClickCaveGrid, ClickCaveGrid);
            onCmd(CmdConst.S_HitCaveMonsterResult, HitCaveMonsterResult);
            
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            SocketRequests.GetMagicCaveInfo();
            RefreshTime();
            // `RefreshTime` is called once directly so the label is filled at once rather than
            // after the first second. The returned id is what `CheckTime` and `OnClose` clear.
            tick = UnityTick.timer.DoLoop(1000, RefreshTime, tick);
            container.m_title.text = "魔物洞穴";
        }

        /// <summary>
        /// Marks the fought cell revealed, stores the cell type the server sends in `indexId`, and
        /// redraws every cell. It then re-places the key, because the defeated cell may be the one
        /// at `keyIndex`.
        /// </summary>
        private void HitCaveMonsterResult(object data)
        {
            GameLog.LiInfo("收到击败怪物数据");
            var msg = (HitCaveMonsterResultResponse) data;
            response.gridStates[msg.index] = 1;
            response.gridInfos[msg.index] = msg.indexId;
            container.m_map.numItems = response.gridInfos.Length;
            PutKeyIfPossible();
        }

        /// <summary>
        /// Plays the highlight clip over the clicked cell, converting its map position into
        /// container coordinates. The revealed state is read before anything is written. An
        /// unrevealed cell goes straight to `UpdateGridEventData`. An already revealed key cell
        /// first runs `FloatKey`, and the grid update waits for that tween to finish.
        /// </summary>
        private void ClickCaveGrid(object data)
        {
            clickCaveGridResponse = (ClickCaveGridResponse) data;
            // The list child at the grid index is taken as that cell's item.
            var item = container.m_map.GetChildAt(clickCaveGridResponse.index).Cast<UI_MapItem>();
            container.m_activeCellClip.xy = container.m_map.TransformPoint(item.xy, container);
            UICommonUtils.PlayOnceClip(container.m_activeCellClip);
            var isActive = response.gridStates[clickCaveGridResponse.index] == 1;
            var gridInfo = response.gridInfos[clickCaveGridResponse.index];
            if (!isActive)
            {
                UpdateGridEventData();
                return;
            }
            
            //通行令
            var expeditionEleCfg = TableManager.GetExpeditionElementData(gridInfo);
            // An element of type 8 whose `ect` is between 1 and 5 shows that skill's text in a
            // message popup. The key check below still runs afterwards.
            if (null != expeditionEleCfg && expeditionEleCfg.type == 8)
            {
                if (expeditionEleCfg.ect >= 1 && expeditionEleCfg.ect <= 5)
                {
                    int index = expeditionEleCfg.ect;
                    var skill = TableManager.GetExpeditionSkillData(index);
                    if (skill != null)
                    {
                        Mvc.Open(MessagePopupView.Name, skill.txt);
                    }
                }
            }
            
            if (response.gridStates[clickCaveGridResponse.index] == 1 && clickCaveGridResponse.index == response.keyIndex)
            {
                FloatKey();
            }
            else
            {
                UpdateGridEventData();
            }
        }

        /// <summary>
        /// If the clicked cell is the revealed key cell, the key is consumed. `keyIndex` becomes
        /// -1, which the renderer shows as an exit that can be used, and the first cell of type 2
        /// is revealed. The clicked cell then takes the server's `indexId`. Hiding the mask
        /// re-enables the input that `FloatKey` blocked.
        /// </summary>
        private void UpdateGridEventData()
        {
            if (response.gridStates[clickCaveGridResponse.index] == 1 && clickCaveGridResponse.index == response.keyIndex)
            {
                response.keyIndex = -1;
                for (int i = 0; i < response.gridInfos.Length; i++)
                {
                    if (response.gridInfos[i] == 2)
                    {
                        response.gridStates[i] = 1;
                        break;
                    }
                }
            }

            response.gridStates[clickCaveGridResponse.index] = 1;
            response.gridInfos[clickCaveGridResponse.index] = clickCaveGridResponse.indexId;
            container.m_map.numItems = response.gridInfos.Length;
            container.m_mask.visible = false;
        }

        /// <summary>
        /// Tweens the key to the centre of the first type 2 cell over one second: the cell's
        /// top-left point plus half its size. The mask blocks clicks until
        /// `OnCompleteMoveAndHideKey` runs. If no cell has type 2, nothing tweens and
        /// `UpdateGridEventData` is not called for this click.
        /// </summary>
        private void FloatKey()
        {
            for (int i = 0; i < response.gridInfos.Length; i++)
            {
                if (response.gridInfos[i] == 2)
                {
                    var item = container.m_map.GetChildAt(i);
                    var point = container.m_map.TransformPoint(item.xy, container);
                    container.m_key1.TweenMove(point + item.size * .5f, 1)
                              .OnComplete(this.OnCompleteMoveAndHideKey);
                    container.m_mask.visible = true;
                    return;
                }
            }
        }

        private void PutKeyIfPossible()
        {
            // Short-circuiting tests `keyIndex != -1` first, so index -1 is never read. The key
            // shows only on a revealed cell whose type is 14.
            container.m_key1.visible = response.keyIndex != -1 && response.gridStates[response.keyIndex] == 1 && response.gridInfos[response.keyIndex] == 14;
            if (container.m_key1.visible)
            {
                var v = response.keyIndex / 5;
                var l = response.keyIndex % 5;
                // Row is index / 5 and column is index % 5. The centres sit at odd multiples of
                // 63, a pitch of 126. For example, keyIndex 7 gives row 1, column 2, so the point
                // is (5,3)*63 = (315,189) in map coordinates.
                container.m_key1.xy = container.m_map.TransformPoint(new Vector2(1 + l * 2, 1 + v * 2) * 63, container);
            }
        }

        private void OnCompleteMoveAndHideKey(GTweener tweener)
        {
            container.m_key1.visible = false;
            UpdateGridEventData();
        }

        /// <summary>
        /// Replaces the whole layout and redraws it. This is also the first point at which map
        /// items exist to be clicked.
        /// </summary>
        private void GetMagicCaveInfo(object data)
        {
            response = (GetMagicCaveInfoResponse) data;
            container.m_map.numItems = response.gridInfos.Length;

            PutKeyIfPossible();
            GameLog.LiInfo("钥匙索引: " + response.keyIndex);
        }

        private void RefreshTime()
        {
            // `endTime` and the current timestamp are treated as milliseconds, and the result is
            // clamped so the countdown never goes negative.
            restTime = Math.Max(0, miniGameEventResponse.endTime - TimeUtils.GetCurrentTimestamp());
            int base1 = 1000; // 1000ms
            int base2 = base1 * 60;
            int base3 = base2 * 60;
            long hour = restTime / base3;
            long second = (restTime - hour * base3) / base2;
            // `second` actually holds whole minutes and `ms` whole seconds. For example, 3,723,000
            // ms gives 1 hour, then 123,000 / 60,000 = 2, then 3,000 / 1,000 = 3, shown as
            // "01:02:03".
            long ms = (restTime - hour * base3 - second * base2) / base1;
            container.m_desc.SetVar("time", string.Format("{0:00}:{1:00}:{2:00}", hour, second, ms)).FlushVars();

            CheckTime();
        }

        /// <summary>
        /// Runs every tick and after each battle. When time is up it stops the loop. While
        /// `JourneyBattleView.IsReady()` is true no popup opens, and the call from `FinishBattle`
        /// shows it once that battle ends. Any existing tip popup is closed first, and both buttons
        /// of the new one close this view.
        /// </summary>
        private void CheckTime()
        {
            if (restTime <= 0)
            {
                UnityTick.timer.ClearTimer(tick);
                if (!JourneyBattleView.IsReady())
                {
                    Mvc.Close(PlayExpeditionTipPopupView.Name, false);
                    Mvc.Open(PlayExpeditionTipPopupView.Name,
                        new PlayExpeditionTipPopupView.Arg()
                        {
                            confirmCallback = () => { Close(); },
                            cancelCallback = () => { Close(); },
                            content = "魔物洞穴已关闭！你已被传送到野外！",
                            mode = 0
                        });
                }
            }
        }

        public override void OnClose()
        {
            // Stops the countdown so `RefreshTime` does not keep running on a closed view.
            UnityTick.timer.ClearTimer(tick);
        }

        /// <summary>
        /// Checks run in order. A forbidden cell is ignored. A full equipment bag blocks every type
        /// except 18 and shows the full-bag popup. An unrevealed explorable cell asks the server to
        /// reveal it. Otherwise the revealed cell type picks a fight, the exit prompt, nothing, or
        /// a plain click request. `clickCellIndex` is set before any check.
        /// </summary>
        private void OnClickMapItem(EventContext context)
        {
            var item = context.data.Cast<UI_MapItem>();
            var index = (int)item.data;
            var curType = response.gridInfos[index];
            clickCellIndex = index;
            // The background URL set by `MapItemRenderer` encodes the cell state, so it is read
            // back here instead of recomputing `IsCanExploreCell`.
            if (item.m_bg.url.Contains("cellForbid"))
            {
                return;
            }
            
            // 放弃仙魔怡遗物4单人模式，改为通用
            if (curType != 18 && DB.NewEquipDB.IsFullEquipBag())
            {
                Mvc.Open(FullPackagePopupView.Name);
                return;
            }

            if (item.m_bg.url.Contains("cellCanExplore"))
            {
                // 探索格
                SocketRequests.ClickCaveGrid(index);
                return;
            }
            clickExpeditionEleCfg = TableManager.GetExpeditionElementData(curType);
            if (clickExpeditionEleCfg == null)
            {
                AlertView.GetInstance().Show(string.Format("不存在id为{0}的远征元素配置", curType), null);
                return;
            }
            // The expedition config is selected by the player's role level from the open
            // parameter.
            var miniGameEXCfg = TableManager.GetSmallGameEXData(miniGameEventResponse.roleLv);
            if (miniGameEXCfg == null)
            {
                AlertView.GetInstance().Show(string.Format("不存在id为{0}的远征配置", id), null);
                return;
            }

            if (curType == 3 || curType >= 19 && curType <= 24)
            {
                // Type 3 uses the config's `boss` id. Types 19 to 24 use `army[born]`, with `born`
                // capped at the last index; for example, born 5 with three army entries uses index
                // 2.
                int armyId = curType == 3
                    ? miniGameEXCfg.boss
                    : miniGameEXCfg.army[Mathf.Min(clickExpeditionEleCfg.born, miniGameEXCfg.army.Count - 1)];
                var armyCfg = TableManager.GetNpcArmyData(armyId);
                if (armyCfg == null)
                {
                    AlertView.GetInstance().Show(string.Format("不存在id为{0}的怪物配置", armyId), null);
                    return;
                }
                // A `greedy` army opens the bribery popup, which can still call `GoFight`. Any
                // other army goes to the formation screen with the enemy lineup and its fight
                // value.
                if (armyCfg.greedy == 1)
                {
                    // 财迷
                    Mvc.Open(PlayExpeditionBriberyPopupView.Name, new PlayExpeditionBriberyPopupView.Arg()
                    {
                        index = index,
                        armyCfg = armyCfg,
                        callback = GoFight,
                    });
                    return;
                }
                FormationView.Open(BattleArrayView.Name, new FormationArg()
                {
                    goFightEvent = GoFight,
                    enemyArray = selfDB.GetEnemyArrayData(armyId),
                    type = 1,
                    enemyFightPower = armyCfg.fightValue.ToString(),
                    title = "常用布阵",
                    mode = 0,
                    battleBtnText = "开战",
                });
            }
            else if (curType == 2)
            {
                // The exit is usable only when the renderer showed the clip, which happens when
                // `keyIndex` was -1 at draw time.
                if (item.m_exportYeskeyClip.visible)
                {
                    Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg()
                    {
                        confirmCallback = ConfirmFinish,
                        content = "从出口出去后不可再进入魔物洞穴，是否要出去？",
                        mode = 1
                    });
                }
            }
            else if (curType == 18)
            {
                // 远征元素：提布鲁斯的商店，无法点击
            }
            else
            {
                // Other revealed types are sent as a click, and the reply takes the
                // already-revealed path in `ClickCaveGrid`.
                SocketRequests.ClickCaveGrid(index);
            }
        }

        /// <summary>
        /// Reports the exit click, sets the shared mini-game `endTime` to 0, then closes the view.
        /// </summary>
        private void ConfirmFinish()
        {
            SocketRequests.ClickCaveGrid(clickCellIndex);
            DB.MainDB.miniGameInfo.endTime = 0;
            Close();
        }

        /// <summary>
        /// `index` is the grid index. It is stored in `box.data` so `OnClickMapItem` can read it
        /// back. A hidden cell shows an explorable or forbidden background according to
        /// `IsCanExploreCell`. A revealed cell resets every decoration before setting the one for
        /// its type, so nothing keeps a value from an earlier render.
        /// </summary>
        private void MapItemRenderer(int index, GObject item)
        {
            var box          = item.Cast<UI_MapItem>();
            var curType      = response.gridInfos[index];
            var isActiveCell = response.gridStates[index] == 1;
            box.m_tweenType.selectedIndex = 0;
            box.data = index;

            if (!isActiveCell)
            {
                box.m_bg.url = IsCanExploreCell(index) ? "ui://PlayCaveDungeon/cellCanExplore" : "ui://PlayCaveDungeon/cellForbid";
                box.m_monsterAvatar.visible = false;
                box.m_exportYeskeyClip.visible = false;
                box.m_hpBar.visible = false;
                box.m_boss.visible = false;
                box.m_tip.text = "";
                box.m_icon.url = "";
            }
            else
            {
                box.m_bg.url = "ui://PlayCaveDungeon/cellActive";
                box.m_boss.visible = curType == 3;
                box.m_monsterAvatar.visible = false;
                box.m_exportYeskeyClip.visible = false;
                box.m_hpBar.visible = false;
                box.m_tip.text = "";
                box.m_icon.url = "";

                var expeditionEleCfg = TableManager.GetExpeditionElementData(curType);
                // The remaining branches follow the type ids named in the inline comments. Types
                // not listed keep only the active background.
                if (curType == 1)
                {
                    // 进入格
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_entry";
                }
                else if (curType == 2)
                {
                    // 出口
                    var hasKey = response.keyIndex == -1;
                    // -1 is set when the key is consumed in `UpdateGridEventData`, so -1 here
                    // means the key has been collected.
                    box.m_icon.url = hasKey ? "ui://PlayCaveDungeon/export_yeskey" : "ui://PlayCaveDungeon/export_nokey";
                    box.m_exportYeskeyClip.visible = hasKey;
                }
                else if (curType == 3)
                {
                    // 领主
                    box.m_hpBar.visible = true;
                    // The health bar is drawn full (1 of 1).
                    box.m_hpBar.max = 1;
                    box.m_hpBar.value = 1;
                    box.m_monsterAvatar.visible = true;

                    var cfg = TableManager.GetSmallGameEXData(miniGameEventResponse.roleLv);
                    if (cfg == null)
                    {
                        box.m_monsterAvatar.m_avatar.url = "";
                    }
                    else
                    {
                        UICommonUtils.SetArmyAvatar(cfg.boss, box.m_monsterAvatar.m_avatar);
                    }
                }
                else if (curType == 4)
                {
                    // 商店
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_trader";
                }
                else if (curType >= 5 && curType <= 8)
                {
                    // NOTE 常数替换为技能类型(技能，行动，普通加速，驯灵)
                    var itemCfg = TableManager.GetItemData(expeditionEleCfg.ect);
                    // Types 5 to 8 take their icon from the item whose id is the element's `ect`.
                    // If no such item exists, no icon is shown.
                    if (itemCfg != null)
                    {
                        box.m_icon.url = UICommonUtils.GetProperty84X84Url(itemCfg.icon);
                    }
                }
                else if (curType == 9)
                {
                    // 回复格
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_recovery";
                }
                else if (curType == 10)
                {
                    // 复活格
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_resurrection";
                }
                else if (curType == 11)
                {
                    // 随机伤害格
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_randamage";
                }
                else if (curType == 12)
                {
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_vip";
                }
                else if (curType == 13)
                {
                    // 积分
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_integral";
                }else if (curType >= 19 && curType <= 24)
                {
                    box.m_monsterAvatar.visible = true;
                    box.m_hpBar.visible = true;
                    box.m_hpBar.max = 1;
                    box.m_hpBar.value = 1;

                    var cfg = TableManager.GetSmallGameEXData(miniGameEventResponse.roleLv);
                    if (cfg == null)
                    {
                        box.m_monsterAvatar.m_avatar.url = "";
                        return;
                    }

                    // A `born` outside 0 to Count-1 would index out of range, so the avatar is
                    // cleared instead.
                    if (cfg.army.Count <= 0 || expeditionEleCfg.born > cfg.army.Count - 1 || expeditionEleCfg.born < 0)
                    {
                        box.m_monsterAvatar.m_avatar.url = "";
                        return;
                    }
                    UICommonUtils.SetArmyAvatar(cfg.army[expeditionEleCfg.born], box.m_monsterAvatar.m_avatar);
                }
                else if (curType >= 25 && curType <= 33)
                {
                    // 泰坦
                    box.m_icon.url = "ui://PlayCaveDungeon/Etion_titan";
                }
                else if (curType >= 34 && curType <= 43)
                {
                    // NOTE 常数替换为技能类型(技能，行动，普通加速，驯灵)
                    var itemCfg = TableManager.GetItemData(expeditionEleCfg.ect);
                    if (null != itemCfg)
                    {
                        box.m_icon.url = UICommonUtils.GetProperty84X84Url(itemCfg.icon);
                    }
                    else
                    {
                        // When no item config exists, types 34 to 43 fall back to a placeholder
                        // icon name, unlike types 5 to 8.
                        box.m_icon.url = UICommonUtils.GetProperty84X84Url("???");
                    }
                }
            }
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Runs later from a popup, so the bag is checked again. It sends the stored cell index
        /// with fight type 13, and the reply arrives in `FightResult`.
        /// </summary>
        private void GoFight()
        {
            // 放弃仙魔怡遗物4单人模式，改为通用
            if (DB.NewEquipDB.IsFullEquipBag())
            {
                Mvc.Open(FullPackagePopupView.Name);
                return;
            }

            var miniGameEXCfg = TableManager.GetSmallGameEXData(miniGameEventResponse.roleLv);
            if (clickExpeditionEleCfg == null || miniGameEXCfg == null)
            {
                return;
            }

            SocketRequests.FightResult(clickCellIndex, 13, 0);
        }

        private void FightResult(object data)
        {
            // Results of any type other than 13 are ignored, so battles started by other views do
            // not reach this handler.
            var fightSuccessResponse = (FightResultResponse) data;
            if (fightSuccessResponse.fightResult.type != 13)
            {
                return;
            }
            
            var starType = 0;
            // `starType` becomes 1 only when the clicked element's config id is 3.
            if (clickExpeditionEleCfg.id == 3)
            {
                starType = 1;
            }
            
            FightResultHandler.Play(new FightResultHandler.Arg()
            {
                title = "魔物洞穴",
                battleData = fightSuccessResponse,
                battleResultCallback = FinishBattle,
                starType = starType,
                canQuit = false
            });
        }
        
        /// <summary>
        /// A `win` of 0 opens the failure popup, whose strengthen button closes this view. Any
        /// other value is reported to the server, which answers through `HitCaveMonsterResult`.
        /// `CheckTime` runs afterwards so a timeout during the battle is handled now.
        /// </summary>
        private void FinishBattle(int win)
        {
            if (win == 0)
            {
                FightResultFailView.Open(LosePopupView.Name, new FightResultFailView.Arg()
                {
                    showBattleDetailsBtn = false,
                    showChallengeAgainBtn = false,
                    goToStrong = GoToStrong
                });
            }
            else
            {
                SocketRequests.HitCaveMonsterResult(clickCellIndex, win);
            }

            CheckTime();
        }

        private void GoToStrong()
        {
            OnClickCloseBtn(null);
        }

        /// <summary>
        /// True only for a revealed cell whose type is 3 or 19 to 24.
        /// </summary>
        private bool IsActiveMonsterCell(int i)
        {
            var curType = response.gridInfos[i];
            if (IsActiveCell(i))
            {
                if (curType == 3 || curType >= 19 && curType <= 24) // 野怪，领主
                {
                    return true;
                }
            }
            
            return false;
        }

        private bool IsActiveCell(int i)
        {
            return response.gridStates[i] == 1;
        }

        /// <summary>
        /// `startX` is the row and `startY` is the column; the top and bottom names are rows and
        /// the left and right names are columns. A hidden cell is blocked if any of its eight
        /// neighbours is a revealed monster. Otherwise it can be explored if one of its four edge
        /// neighbours is revealed. For example, index 12 (row 2, column 2) checks 7, 17, 11 and 13,
        /// then 6, 8, 16 and 18.
        /// </summary>
        private bool IsCanExploreCell(int index)
        {
            int startX = index / 5;
            int startY = index % 5;
            
            int topY    = startX - 1;
            int bottomY = startX + 1;
            int leftX   = startY - 1;
            int rightX  = startY + 1;

            if (topY  >= 0 && IsActiveMonsterCell(topY * 5 + startY)) return false;
            if (bottomY <= 5 && IsActiveMonsterCell(bottomY * 5 + startY)) return false;
            if (leftX  >= 0 && IsActiveMonsterCell(startX * 5 + leftX)) return false;
            if (rightX <= 4 && IsActiveMonsterCell(startX * 5 + rightX)) return false;
            
            if (topY  >= 0 && leftX >= 0 && IsActiveMonsterCell(topY * 5 + leftX)) return false;
            if (topY  >= 0 && rightX <= 4 && IsActiveMonsterCell(topY * 5 + rightX)) return false;
            if (bottomY <= 5 && leftX >= 0 && IsActiveMonsterCell(bottomY * 5 + leftX)) return false;
            if (bottomY <= 5 && rightX <= 4 && IsActiveMonsterCell(bottomY * 5 + rightX)) return false;
            
            // Diagonal neighbours only block a cell. Opening it needs a revealed cell above,
            // below, left or right.
            if (topY  >= 0 && IsActiveCell(topY * 5 + startY)) return true;
            if (bottomY <= 5 && IsActiveCell(bottomY * 5 + startY)) return true;
            if (leftX  >= 0 && IsActiveCell(startX * 5 + leftX)) return true;
            return rightX <= 4 && IsActiveCell(startX * 5 + rightX);
        }
    }
}
