/*
 * Drives the trial-tower dungeon window: a grid of map cells that the player reveals, fights, or
 * triggers, plus a strip of collected items, a layer title and a score. Clicks on cells go through
 * OnClickMapItem, which sends a server request directly or first opens a bribery, formation or
 * confirmation popup. Server replies registered in OnOpen update the grid arrays in
 * selfDB.layerData and re-render the map. Many replies first play a tween or clip under m_mask and
 * apply the grid change in its completion callback. Fields such as clickCellIndex,
 * clickExpeditionEleCfg and the stored responses carry state from a request or animation start to
 * the callback that finishes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using com.fentavan.manager;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.PlayExpeditionDungeon;
using game.ui.Common;
using game.constant;
using Script.game.constant;

namespace game
{
    /// <summary>
    /// Window for one dungeon layer; selfDB supplies the layer grid, items, key position and score,
    /// and the base class provides container, onCmd, OnClick and Close.
    /// </summary>
    public class PlayExpeditionDungeonView : FairyBaseView<UI_PlayExpeditionDungeonView, PlayExpeditionDB, PlayExpeditionModule>
    {
        /// <summary>
        /// Registration key passed to Mvc.Open and Mvc.Close when other code opens or closes this
        /// window.
        /// </summary>
        public static readonly string Name = typeof(PlayExpeditionDungeonView).FullName;

        /// <summary>
        /// Sets the FairyGUI package path and the view level and layer constants the base class
        /// uses when showing the window.
        /// </summary>
        public PlayExpeditionDungeonView()
        {
            resPath = "ui/PlayExpeditionDungeon";
            this.lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            this.layer = com.fentavan.mvc.MvcConst.Windows_Layer;
        }

        /// <summary>
        /// Timer handle that OnClose clears and resets to -1.
        /// </summary>
        private int tick;
        /// <summary>
        /// Element config of the last clicked cell that passed the config lookup; GoFight and
        /// FightResult read it after the formation or bribery popup returns.
        /// </summary>
        private ExpeditionElementBean clickExpeditionEleCfg;
        /// <summary>
        /// Latest grid-click reply, kept so UpdateGridEventData can apply it after a tween, clip or
        /// key animation finishes.
        /// </summary>
        private ClickGridEventResponse clickGridEventResponse;
        /// <summary>
        /// Latest artifact reply, kept for UpdateActivateArtifact, which may run from a tween
        /// callback.
        /// </summary>
        private ActivateArtifactResponse activateArtifactResponse;
        /// <summary>
        /// Latest turn-soil push; DoTurnSoil walks its indexList one entry per call.
        /// </summary>
        private PushExpeditionTurnSoilResponse pushExpeditionTurnSoilResponse;
        /// <summary>
        /// Grid index of the last clicked cell, starting at -1; it is set before any early return
        /// so later fight requests target that cell.
        /// </summary>
        private int clickCellIndex = -1;
        /// <summary>
        /// Position in the turn-soil index list, reset to 0 on each new push.
        /// </summary>
        private int turnSoilCount;

        public override void Init()
        {
            // Binding must run before CreateInstance so the generated component classes are used
            // for the created objects.
            PlayExpeditionDungeonBinder.BindAll();
            InitContainer(UI_PlayExpeditionDungeonView.CreateInstance());

            // Map clicks arrive with the rendered UI_MapItem as context.data, and MapItemRenderer
            // stores the grid index in its data.
            container.m_map.onClickItem.Add(OnClickMapItem);
            container.m_map.itemRenderer = MapItemRenderer;
            container.m_itemList.itemRenderer = ItemRenderer;
        }

        private void OnClickMapItem(EventContext context)
        {
            // The cell index comes from item.data, written in MapItemRenderer, so it always
            // matches the index the cell was last rendered for.
            UI_MapItem item = FairyILRObject.Cast<UI_MapItem>(context.data);
            int i = (int)item.data;
            int type = selfDB.layerData.gridInfos[i];
            clickCellIndex = i;

            // Background URLs set by MapItemRenderer act as the cell's state here: forbidden cells
            // ignore clicks entirely.
            if (item.m_bg.url.Contains("cellForbid"))
            {
                return;
            }

            // Type 18 is exempt from the full-bag check and is never sent to the server below, so
            // a click on it does nothing past this point.
            if (type != 18 && DB.NewEquipDB.IsFullEquipBag())
            {
                com.fentavan.mvc.Mvc.Open(FullPackagePopupView.Name);
                return;
            }

            // An unrevealed cell that borders a revealed one is explored by asking the server; the
            // reply is handled in ClickGridEvent.
            if (item.m_bg.url.Contains("cellCanExplore"))
            {
                SocketRequests.ClickGridEvent(i);
                return;
            }

            // From here on the cell is revealed; its element config is needed for monster lookups
            // and for GoFight's check.
            clickExpeditionEleCfg = TableManager.GetExpeditionElementData(type);
            if (clickExpeditionEleCfg == null)
            {
                game.module.common.AlertView.GetInstance().Show(string.Format("不存在id为{0}的远征元素配置", type), null);
                return;
            }

            ExpeditionMapBean expeditionCfg = TableManager.GetExpeditionMapData(selfDB.GetExpeditionTid());
            if (expeditionCfg == null)
            {
                game.module.common.AlertView.GetInstance().Show(string.Format("不存在id为{0}的远征配置", id), null);
                return;
            }

            // Types 3 and 19 to 24 are monster cells; 3 uses the map's boss_monster and the others
            // index the monster list by the element's born value.
            if (type == 3 || type >= 19 && type <= 24)
            {
                // The born index is clamped to the last monster, e.g. born 4 with 3 monsters picks
                // monster[2]; an empty monster list would give index -1.
                int monsterId = type == 3 ? expeditionCfg.boss_monster : expeditionCfg.monster[Mathf.Min(clickExpeditionEleCfg.born, expeditionCfg.monster.Count - 1)];
                NpcArmyBean armyCfg = TableManager.GetNpcArmyData(monsterId);
                if (armyCfg == null)
                {
                    game.module.common.AlertView.GetInstance().Show(string.Format("不存在id为{0}的怪物配置", monsterId), null);
                    return;
                }

                // A greedy army first offers a bribe popup that receives the cell index; its
                // callback is GoFight, the same path the formation uses.
                if (armyCfg.greedy == 1)
                {
                    com.fentavan.mvc.Mvc.Open(PlayExpeditionBriberyPopupView.Name, new PlayExpeditionBriberyPopupView.Arg { index = i, armyCfg = armyCfg, callback = GoFight });
                    return;
                }

                // The formation popup fights through GoFight; the enemy data is built from the
                // monster id and this cell index.
                FormationView.Open(BattleArrayView.Name, new FormationArg
                {
                    goFightEvent = GoFight,
                    enemyArray = selfDB.GetEnemyArrayData(monsterId, i),
                    type = BattleArrayType.PlayExpedition,
                    enemyFightPower = armyCfg.fightValue.ToString(),
                    title = "常用布阵",
                    mode = FormationMode.OnlyCommonUsePreset,
                    onlyUidDic = selfDB.onlyUidDic,
                    battleBtnText = "开战"
                });
            }
            else if (type == 2 && item.m_bg.url.Contains("cellActive") && selfDB.layerData.storey >= selfDB.layerData.totalStorey)
            {
                // Leaving through a revealed exit on the last storey asks for confirmation, then
                // sends the click, deletes the local bag data and closes the window.
                com.fentavan.mvc.Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg { mode = 1, content = "是否要出去并关闭本次试炼!", confirmCallback = () => {
                    SocketRequests.ClickGridEvent(i);
                    selfDB.DelBagData();
                    Close();
                }});
            }
            else if (type != 18)
            {
                // Remaining revealed types need no client-side logic; the server reply in
                // ClickGridEvent updates the grid.
                SocketRequests.ClickGridEvent(i);//没有前端其他的渲染逻辑，直接请求服务器就可以了
            }
        }

        /// <summary>
        /// Called after the player confirms a battle; it re-checks the bag because the popup may
        /// have been open while the bag filled.
        /// </summary>
        private void GoFight()
        {
            if (DB.NewEquipDB.IsFullEquipBag())
            {
                com.fentavan.mvc.Mvc.Open(FullPackagePopupView.Name);
                return;
            }

            ExpeditionMapBean expeditionCfg = TableManager.GetExpeditionMapData(selfDB.GetExpeditionTid());
            // Both configs must exist; without clickExpeditionEleCfg, FightResult would fail when
            // it reads its id.
            if (clickExpeditionEleCfg == null || expeditionCfg == null)
            {
                return;
            }

            // The fight targets clickCellIndex, so a later map click before the fight request
            // would change the target.
            SocketRequests.FightResult(clickCellIndex, BattleArrayType.PlayExpedition, 0);
        }

        /// <summary>
        /// True only for a revealed cell whose type is the boss (3) or a normal monster (19 to 24).
        /// </summary>
        private bool IsActiveMonsterCell(int i)
        {
            int type = selfDB.layerData.gridInfos[i];
            if (IsActiveCell(i))
            {
                if (type == 3 || (type >= 19 && type <= 24))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// State 1 marks a revealed cell; any other value counts as unrevealed.
        /// </summary>
        private bool IsActiveCell(int i)
        {
            return selfDB.layerData.gridStates[i] == 1;
        }

        /// <summary>
        /// Decides whether an unrevealed cell may be explored on a 5-wide grid: it must not touch a
        /// revealed monster in any of 8 directions and must share an edge with a revealed cell.
        /// </summary>
        private bool IsCanExploreCell(int index)
        {
            // x is the row and y the column; e.g. index 7 gives x 1, y 2, so its edge neighbours
            // are 2, 12, 6 and 8.
            int x = index / 5;
            int y = index % 5;

            int left = x - 1;
            int right = x + 1;
            int bottom = y - 1;
            int top = y + 1;

            // The first eight checks block exploration next to a live monster, including
            // diagonals, before any adjacency is considered.
            if (left >= 0 && IsActiveMonsterCell(left * 5 + y))
            {
                return false;
            }

            if (right <= 5 && IsActiveMonsterCell(right * 5 + y))
            {
                return false;
            }

            if (bottom >= 0 && IsActiveMonsterCell(x * 5 + bottom))
            {
                return false;
            }

            if (top <= 4 && IsActiveMonsterCell(x * 5 + top))
            {
                return false;
            }

            if (left >= 0 && bottom >= 0 && IsActiveMonsterCell(left * 5 + bottom))
            {
                return false;
            }

            if (left >= 0 && top <= 4 && IsActiveMonsterCell(left * 5 + top))
            {
                return false;
            }

            if (right <= 5 && bottom >= 0 && IsActiveMonsterCell(right * 5 + bottom))
            {
                return false;
            }

            if (right <= 5 && top <= 4 && IsActiveMonsterCell(right * 5 + top))
            {
                return false;
            }

            // Only the four edge neighbours count as access; a diagonal revealed cell alone is not
            // enough.
            if (left >= 0 && IsActiveCell(left * 5 + y))
            {
                return true;
            }

            if (right <= 5 && IsActiveCell(right * 5 + y))
            {
                return true;
            }

            if (bottom >= 0 && IsActiveCell(x * 5 + bottom))
            {
                return true;
            }

            if (top <= 4 && IsActiveCell(x * 5 + top))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Redraws one map cell from gridInfos and gridStates; it runs for each cell whenever map
        /// numItems is reassigned.
        /// </summary>
        private void MapItemRenderer(int index, GObject item)
        {
            UI_MapItem cell = FairyILRObject.Cast<UI_MapItem>(item);
            int type = selfDB.layerData.gridInfos[index];
            bool isActive = selfDB.layerData.gridStates[index] == 1;

            // Resets the tween controller and every optional part before drawing, because list
            // items are reused and would otherwise keep a previous cell's look.
            cell.m_tweenType.selectedIndex = 0;
            // Stores the grid index for OnClickMapItem to read back.
            cell.data = index;

            if (!isActive)
            {
                // The chosen background URL is later read by OnClickMapItem to decide if the cell
                // is clickable or explorable.
                cell.m_bg.url = IsCanExploreCell(index) ? "ui://PlayExpeditionDungeon/cellCanExplore" : "ui://PlayExpeditionDungeon/cellForbid";
                cell.m_monsterAvatar.visible = false;
                cell.m_exportYeskeyClip.visible = false;
                cell.m_hpBar.visible = false;
                cell.m_boss.visible = false;

                cell.m_tip.text = "";
                cell.m_icon.url = "";
                return;
            }

            cell.m_bg.url = "ui://PlayExpeditionDungeon/cellActive";
            cell.m_boss.visible = type == 3;
            cell.m_monsterAvatar.visible = false;
            cell.m_exportYeskeyClip.visible = false;
            cell.m_hpBar.visible = false;
            cell.m_tip.text = "";
            cell.m_icon.url = "";

            ExpeditionElementBean eleCfg = TableManager.GetExpeditionElementData(type);
            if (type == 1)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_entry";
            }
            else if (type == 2)
            {
                // The exit shows the key-ready icon and clip when the key is collected (keyIndex
                // -1) or an artifact set haveNext to 1.
                bool isYesKey = selfDB.layerData.keyIndex == -1 || selfDB.layerData.haveNext == 1;
                cell.m_icon.url = isYesKey ? "ui://PlayExpeditionDungeon/export_yeskey" : "ui://PlayExpeditionDungeon/export_nokey";
                cell.m_exportYeskeyClip.visible = isYesKey;
            }
            else if (type == 3)
            {
                cell.m_hpBar.visible = true;
                cell.m_hpBar.max = 1;
                // The bar max is 1, so GetMonsterGridHpRate is expected to give a fraction, e.g.
                // 0.5 fills half.
                cell.m_hpBar.value = selfDB.GetMonsterGridHpRate(index);
                cell.m_monsterAvatar.visible = true;

                // The boss avatar comes from the map config of the current expedition id; without
                // that config the avatar is cleared.
                ExpeditionMapBean expeditionCfg = TableManager.GetExpeditionMapData(selfDB.GetExpeditionTid());
                if (expeditionCfg == null)
                {
                    cell.m_monsterAvatar.m_avatar.url = "";
                    return;
                }
                UICommonUtils.SetArmyAvatar(expeditionCfg.boss_monster, cell.m_monsterAvatar.m_avatar);
            }
            else if (type == 4)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_trader";
            }
            else if (type >= 5 && type <= 8)
            {
                // Types 5 to 8 show the item icon named by the element's ect field; a missing item
                // leaves the icon blank.
                ItemBean cfg = TableManager.GetItemData(eleCfg.ect);
                if (cfg != null)
                {
                    cell.m_icon.url = UICommonUtils.GetProperty84X84Url(cfg.icon);
                }
            }
            else if (type == 9)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_recovery";
            }
            else if (type == 10)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_resurrection";
            }
            else if (type == 11)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_randamage";
            }
            else if (type == 12)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_vip";
            }
            else if (type == 13)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_integral";
            }
            else if (type >= 19 && type <= 24)
            {
                cell.m_monsterAvatar.visible = true;
                cell.m_hpBar.visible = true;
                cell.m_hpBar.max = 1;
                cell.m_hpBar.value = selfDB.GetMonsterGridHpRate(index);

                // Normal monsters look up the map by difficulty times 100 plus storey, e.g.
                // difficulty 2, storey 5 gives id 205.
                ExpeditionMapBean expeditionCfg = TableManager.GetExpeditionMapData(selfDB.layerData.nowDifficulty * 100 + selfDB.layerData.storey);
                if (expeditionCfg == null)
                {
                    cell.m_monsterAvatar.m_avatar.url = "";
                    return;
                }

                // Unlike the click path, an out-of-range born index clears the avatar instead of
                // clamping to the last monster.
                if (expeditionCfg.monster.Count <= 0 || eleCfg.born > expeditionCfg.monster.Count - 1 || eleCfg.born < 0)
                {
                    cell.m_monsterAvatar.m_avatar.url = "";
                    return;
                }
                UICommonUtils.SetArmyAvatar(expeditionCfg.monster[eleCfg.born], cell.m_monsterAvatar.m_avatar);
            }
            else if (type >= 25 && type <= 33)
            {
                cell.m_icon.url = "ui://PlayExpeditionDungeon/Etion_titan";
            }
            else if (type >= 34 && type <= 43)
            {
                // Types 34 to 43 also show the item icon from ect, but fall back to a placeholder
                // icon when the item is missing.
                ItemBean cfg = TableManager.GetItemData(eleCfg.ect);
                if (cfg != null)
                {
                    cell.m_icon.url = UICommonUtils.GetProperty84X84Url(cfg.icon);
                }
                else
                {
                    cell.m_icon.url = UICommonUtils.GetProperty84X84Url("???");
                }
            }
        }

        /// <summary>
        /// Renders one collected item; entry itemId is an element id, turned into a real item
        /// through the element's ect field.
        /// </summary>
        private void ItemRenderer(int index, GObject item)
        {
            UI_AwardItem cell = FairyILRObject.Cast<UI_AwardItem>(item);
            ExpeditionItemStruct itemStruct = selfDB.layerData
                .items[index];

            ExpeditionElementBean cfg = TableManager.GetExpeditionElementData(itemStruct.itemId);
            if (cfg == null)
            {
                // Items without an element config are hidden rather than removed, so list indices
                // still match layerData.items.
                cell.visible = false;
                return;
            }

            cell.visible = true;
            UICommonUtils.SetAwardItem(cell, cfg.ect, itemStruct.itemAmount);
        }

        /// <summary>
        /// Click and server-command handlers are registered here on each open, then the layer
        /// display and key position are refreshed.
        /// </summary>
        public override void OnOpen(object param)
        {
            OnClick(container.m_arrayBtn.onClick, OnClickArrayBtn);
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
            OnClick(container.m_bagLogBtn.onClick, OnClickBagLogBtn);
            OnClick(container.m_resetBtn.onClick, OnClickResetBtn);

            onCmd(CmdConst.S_ClickGridEvent, ClickGridEvent);
            onCmd(CmdConst.S_PushExpeditionItems, PushExpeditionItems);

            onCmd(CmdConst.S_FightResult, FightResult);                                       //回应战斗
            onCmd(CmdConst.S_HitMonsterResult, HitMonsterResult);
            onCmd(CmdConst.S_StartNextExpedition, StartNextExpedition);
            onCmd(CmdConst.S_PushExpeditionIntegral, PushExpeditionIntegral);

            onCmd(CmdConst.S_BriberyMonster, BriberyMonster);
            onCmd(CmdConst.S_ActivateArtifact, ActivateArtifact);
            onCmd(CmdConst.S_PushExpeditionTurnSoil, PushExpeditionTurnSoil);
            onCmd(CmdConst.S_PushExpeditionSecKill, PushExpeditionSecKill);
            onCmd(CmdConst.S_PushExpeditionExport, PushExpeditionExport);
            onCmd(CmdConst.S_PushExpeditionHarm, PushExpeditionHarm);

            RefreshLayerInfo();
            PutKeyIfPossible();
        }

        /// <summary>
        /// Shows the floating key only when keyIndex names a revealed cell holding type 14, and
        /// places it over that cell.
        /// </summary>
        private void PutKeyIfPossible()
        {
            container.m_key1.visible = selfDB.layerData.keyIndex != -1 && selfDB.layerData.gridStates[selfDB.layerData.keyIndex] == 1 && selfDB.layerData.gridInfos[selfDB.layerData.keyIndex] == 14;
            if (container.m_key1.visible)
            {
                int x = selfDB.layerData.keyIndex / 5;
                int y = selfDB.layerData.keyIndex % 5;
                // Each cell spans 126 map units, so the centre is (1 + 2*column, 1 + 2*row) times
                // 63; keyIndex 7 gives (315, 189), converted to container space.
                container.m_key1.xy = container.m_map.TransformPoint(new Vector2(1 + y * 2, 1 + x * 2) * 63, container);
            }
        }

        /// <summary>
        /// Rebuilds the title, storey counts, item list, full map and score from selfDB; it is used
        /// on open and when the next layer starts.
        /// </summary>
        private void RefreshLayerInfo()
        {
            ExpeditionLevelBean cfg = TableManager.GetExpeditionLevelData(selfDB.layerData.nowDifficulty);
            container.m_title.text = cfg == null ? "试炼塔（???）" : "试炼塔（" + cfg.levelname + "）";
            container.m_maxLayer.text = "共" + selfDB.layerData.totalStorey + "层";

            container.m_itemList.numItems = selfDB.layerData.items.Count;
            container.m_layer.text = "第" + selfDB.layerData.storey + "层";
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
            // Passed null because PushExpeditionIntegral reads the score from selfDB and ignores
            // its argument.
            PushExpeditionIntegral(null);
        }

        /// <summary>
        /// The item list is refreshed from selfDB even for an empty push; only non-empty pushes
        /// open the reward popup.
        /// </summary>
        private void PushExpeditionItems(object data)
        {
            PushExpeditionItemsResponse response = (PushExpeditionItemsResponse)data;
            container.m_itemList.numItems = selfDB.layerData.items.Count;
            GameLog.LiInfo("收到道具推送" + response.items.Count);
            if (response.items.Count == 0)
            {
                return;
            }

            List<CongratulationStruct> congratulationAwards = new List<CongratulationStruct>();
            for (int i = 0; i < response.items.Count; i++)
            {
                ExpeditionItemStruct struc = response.items[i];
                // Each pushed id is an element id and is converted to an item id through ect; the
                // config lookup result is used without a null check.
                ExpeditionElementBean cfg = TableManager.GetExpeditionElementData(struc.itemId);
                congratulationAwards.Add(new CongratulationStruct
                {
                    itemId = cfg.ect,
                    itemAmount = struc.itemAmount
                });
            }
            com.fentavan.mvc.Mvc.Open(CongratulationGetIconDoubleView.Name, congratulationAwards);
        }

        /// <summary>
        /// After a bribe the map, item list and key are redrawn from selfDB before any rewards are
        /// shown.
        /// </summary>
        private void BriberyMonster(object data)
        {
            BriberyMonsterResponse response = (BriberyMonsterResponse)data;
            container.m_itemList.numItems = selfDB.layerData.items.Count;
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
            PutKeyIfPossible();
            GameLog.LiInfo("收到贿赂数据" + response.items.Count);

            if (response.items.Count == 0)
            {
                return;
            }

            List<CongratulationStruct> congratulationAwards = new List<CongratulationStruct>();
            for (int i = 0; i < response.items.Count; i++)
            {
                ExpeditionItemStruct struc = response.items[i];
                ExpeditionElementBean cfg = TableManager.GetExpeditionElementData(struc.itemId);
                congratulationAwards.Add(new CongratulationStruct
                {
                    itemId = cfg.ect,
                    itemAmount = struc.itemAmount
                });
            }
            com.fentavan.mvc.Mvc.Open(CongratulationGetIconDoubleView.Name, congratulationAwards);
        }

        /// <summary>
        /// Handles a won fight: redraws the map and key, logs each reward under the current storey
        /// and shows the reward popup.
        /// </summary>
        private void HitMonsterResult(object data)
        {
            GameLog.LiInfo("收到击败怪物数据");
            var response = (HitMonsterResultResponse)data;

            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
            PutKeyIfPossible();
            if (response.items.Count == 0)
            {
                return;
            }

            string storey = selfDB.layerData.storey.ToString();
            // Rewards are appended to the storey's log as name x amount strings, with ??? for
            // unknown items, then saved back with SetLayerData.
            List<string> layerData = selfDB.GetLayerData(storey);
            List<CongratulationStruct> congratulationAwards = new List<CongratulationStruct>();
            for (int i = 0; i < response.items.Count; i++)
            {
                ItemStruct struc = response.items[i];
                ItemBean cfg = TableManager.GetItemData(struc.itemId);
                layerData.Add(cfg == null ? "???x" + struc.itemAmount : cfg.name + "x" + struc.itemAmount);
                congratulationAwards.Add(new CongratulationStruct
                {
                    bagId = struc.bagId,
                    itemAmount = struc.itemAmount,
                    itemId = struc.itemId
                });
            }
            selfDB.SetLayerData(storey, layerData);
            com.fentavan.mvc.Mvc.Open(CongratulationGetIconDoubleView.Name, congratulationAwards);
            // Beating the boss cell on or past the last storey also announces that the difficulty
            // is cleared.
            if (selfDB.layerData.gridInfos[response.index] == 3 && selfDB.layerData.storey >= selfDB.layerData.totalStorey)
            {
                ExpeditionLevelBean cfg = TableManager.GetExpeditionLevelData(selfDB.layerData.nowDifficulty);
                com.fentavan.mvc.Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg { mode = 0, content = "恭喜！您已通关难度" + cfg.levelname + "!" });
            }
        }

        /// <summary>
        /// Plays the battle result; starType is 1 only when the clicked element's id is 3.
        /// </summary>
        private void FightResult(object data)
        {
            FightResultResponse response = (FightResultResponse)data;

            int starType = 0;
            if (clickExpeditionEleCfg.id == 3)
            {
                starType = 1;
            }
            FightResultHandler.Play(new FightResultHandler.Arg
            {
                title = "远征",
                battleData = response,
                battleResultCallback = FinishBattle,
                starType = starType,
                canQuit = false
            });
        }


        /// <summary>
        /// A win value of 0 opens the fail popup; any other value is reported to the server with
        /// the clicked cell, whose reply reaches HitMonsterResult.
        /// </summary>
        private void FinishBattle(int win)
        {
            if (win == 0)
            {
                FightResultFailView.Open(LosePopupView.Name, new FightResultFailView.Arg
                {
                    showBattleDetailsBtn = false,
                    showChallengeAgainBtn = false,
                    goToStrong = GoToStrong
                });
            }
            else
            {
                SocketRequests.HitMonsterResult(clickCellIndex, win);
            }
        }

        /// <summary>
        /// Closes this window and PlayExpeditionView in that order.
        /// </summary>
        private void GoToStrong()
        {
            Close();
            com.fentavan.mvc.Mvc.Close(PlayExpeditionView.Name, false);
        }

        #region 特殊DM
        //翻地
        private void PushExpeditionTurnSoil(object data)
        {
            // Turn-soil reveals cells one at a time: DoCount is given the index count and 500, and
            // each DoTurnSoil call handles the next entry.
            turnSoilCount = 0;
            pushExpeditionTurnSoilResponse = (PushExpeditionTurnSoilResponse)data;
            Script.core.u3d.tick.UnityTick.timer.DoCount(pushExpeditionTurnSoilResponse.indexList.Length, 500, DoTurnSoil);
            container.m_mask.visible = true;
        }

        /// <summary>
        /// Reveals the next listed cell and plays its lightning clip; an index of -1 ends the
        /// sequence and hides the mask.
        /// </summary>
        private void DoTurnSoil()
        {
            int index = pushExpeditionTurnSoilResponse.indexList[turnSoilCount];
            if (index == -1)
            {
                container.m_mask.visible = false;
                return;
            }

            // The state is written before the re-render so MapItemRenderer draws the cell as
            // revealed.
            selfDB.layerData.gridStates[index] = 1;
            UI_MapItem cell = FairyILRObject.Cast<UI_MapItem>(container.m_map.GetChildAt(index));
            if (cell == null)
            {
                // If the cell object is missing, the counter is not advanced, so the next call
                // reads the same index again.
                return;
            }
            UICommonUtils.PlayOnceClip(cell.m_lightningStrikeClip);
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;

            turnSoilCount++;
            // The mask is hidden after the last listed index has been handled.
            if (turnSoilCount == pushExpeditionTurnSoilResponse.indexList.Length)
            {
                container.m_mask.visible = false;
            }
        }

        //伤害（闪电）
        private void PushExpeditionHarm(object data)
        {
            // Redraws the map, then plays a lightning clip only on listed cells that are still
            // revealed monsters.
            PushExpeditionHarmResponse harmResponse = (PushExpeditionHarmResponse)data;
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;

            for (int i = 0; i < harmResponse.indexList.Count; i++)
            {
                int index = harmResponse.indexList[i];
                if (IsActiveMonsterCell(index))
                {
                    UI_MapItem cell = FairyILRObject.Cast<UI_MapItem>(container.m_map.GetChildAt(index));
                    UICommonUtils.PlayOnceClip(cell.m_lightningStrikeClip);
                }
            }
        }

        //出口
        private void PushExpeditionExport(object data)
        {
            // The exit push only redraws the map from the current selfDB state.
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
        }

        //秒杀（闪电）
        private void PushExpeditionSecKill(object data)
        {
            // An index of -1 means no target; otherwise the seckill clip plays and the map is
            // redrawn in its completion callback.
            PushExpeditionSecKillResponse secKillResponse = (PushExpeditionSecKillResponse)data;
            if (secKillResponse.index == -1)
            {
                return;
            }

            UI_MapItem cell = FairyILRObject.Cast<UI_MapItem>(container.m_map.GetChildAt(secKillResponse.index));
            UICommonUtils.PlayOnceClip(cell.m_secKillClip, UpdatePushExpeditionSecKill);
            container.m_mask.visible = true;
        }

        /// <summary>
        /// Runs when the seckill clip ends: redraws the map and key and hides the mask.
        /// </summary>
        private void UpdatePushExpeditionSecKill()
        {
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
            PutKeyIfPossible();
            container.m_mask.visible = false;
        }
        #endregion

        #region 神器DM
        /// <summary>
        /// Plays the effect for the artifact at the reply's index; most branches end in
        /// UpdateActivateArtifact, which writes indexId into that cell.
        /// </summary>
        private void ActivateArtifact(object data)
        {
            activateArtifactResponse = (ActivateArtifactResponse)data;
            int type = selfDB.layerData.gridInfos[activateArtifactResponse.index];
            UI_MapItem cell = FairyILRObject.Cast<UI_MapItem>(container.m_map.GetChildAt(activateArtifactResponse.index));

            GameLog.LiInfo("神器激活: " + type);
            //type神器类型   index神器坐标     indexId结果坐标
            if (type == 30)
            {
                cell.m_tweenType.selectedIndex = 1;
                cell.m_randomBuffTween.Play(UpdateActivateArtifact);
                container.m_mask.visible = true;
            }
            else if (type == 25)
            {
                // Every revealed monster gets a lightning clip, each with the same callback, so
                // the update runs once per clip, with the same values each time.
                for (int i = 0; i < selfDB.layerData.gridInfos.Length; i++)
                {
                    if (IsActiveMonsterCell(i))
                    {
                        UI_MapItem cell2 = FairyILRObject.Cast<UI_MapItem>(container.m_map.GetChildAt(i));
                        UICommonUtils.PlayOnceClip(cell2.m_lightningStrikeClip, UpdateActivateArtifact);
                        container.m_mask.visible = true;
                    }
                }
            }
            else if (type == 26)
            {
                //查看通道
                selfDB.layerData.gridStates[activateArtifactResponse.index] = 1;
                // The grid arrays are written directly here, without a map redraw or mask change.
                selfDB.layerData.gridInfos[activateArtifactResponse.index] = activateArtifactResponse.indexId;
            }
            else if (type == 29)
            {
                //查看boss
                selfDB.layerData.gridStates[activateArtifactResponse.index] = 1;
                selfDB.layerData.gridInfos[activateArtifactResponse.index] = activateArtifactResponse.indexId;
            }
            else if (type == 31)
            {
                //找到关卡出口
                selfDB.layerData.haveNext = 1;
                // With haveNext 1 the exit cell renders with the key-ready icon on the redraw done
                // by UpdateActivateArtifact.
                UpdateActivateArtifact();
            }
            else if (type == 27 || type == 28)
            {
                //损血/爆炸
                cell.m_tweenType.selectedIndex = 2;
                cell.m_debuffTween.Play(UpdateActivateArtifact);
                container.m_mask.visible = true;
            }
            else if (type == 33 || type == 32)
            {
                //加血
                cell.m_tweenType.selectedIndex = 4;
                // The cell update runs before the heal clip starts, so the map is redrawn without
                // waiting for the animation.
                UpdateActivateArtifact();
                UICommonUtils.PlayOnceClip(container.m_addHpTween);
            }
            else
            {
                UpdateActivateArtifact();
            }
        }

        /// <summary>
        /// Marks the artifact cell revealed, stores the reply's indexId as its new type, redraws
        /// the map and hides the mask.
        /// </summary>
        private void UpdateActivateArtifact()
        {
            selfDB.layerData.gridStates[activateArtifactResponse.index] = 1;
            selfDB.layerData.gridInfos[activateArtifactResponse.index] = activateArtifactResponse.indexId;
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
            container.m_mask.visible = false;
        }
        #endregion

        /// <summary>
        /// Handles a grid-click reply: plays the activation clip over the cell, then applies the
        /// reply now or after an animation chosen by the cell's current type.
        /// </summary>
        private void ClickGridEvent(object data)
        {
            clickGridEventResponse = (ClickGridEventResponse)data;
            UI_MapItem cell = FairyILRObject.Cast<UI_MapItem>(container.m_map.GetChildAt(clickGridEventResponse.index));

            container.m_activeCellClip.xy = container.m_map.TransformPoint(cell.xy, container);
            UICommonUtils.PlayOnceClip(container.m_activeCellClip);

            // State and type are read before UpdateGridEventData overwrites them, so they describe
            // the cell as it was when clicked.
            bool isActive = selfDB.layerData.gridStates[clickGridEventResponse.index] == 1;
            int type = selfDB.layerData.gridInfos[clickGridEventResponse.index];
            if (!isActive)
            {
                UpdateGridEventData();
                return;
            }

            ExpeditionElementBean cfg = TableManager.GetExpeditionElementData(type);

            #region 特殊处理 提示道具说明文字
            // Elements with config type 8 and ect 1 to 5 also show that skill's description text
            // in a message popup.
            if (cfg != null && cfg.type == 8 && cfg.ect >= 1 && cfg.ect <= 5)
            {
                var skillCfg = TableManager.GetExpeditionSkillData(cfg.ect);
                if (skillCfg != null)
                {
                    com.fentavan.mvc.Mvc.Open(MessagePopupView.Name, skillCfg.txt);
                }
            }

            #endregion
            // Score and healing cells play their tween or clip first, and the grid is updated in
            // its completion callback.
            if (type == 12 || type == 13)
            {
                cell.m_tweenType.selectedIndex = 3;
                cell.m_scoreTween.Play(UpdateGridEventData);
                container.m_mask.visible = true;
                return;
            }

            if (type == 9 || type == 10)
            {
                UICommonUtils.PlayOnceClip(container.m_addHpTween, UpdateGridEventData);
                container.m_mask.visible = true;
                return;
            }

            // Clicking the revealed key cell first flies the key to the exit; otherwise the reply
            // is applied at once.
            if (selfDB.layerData.gridStates[clickGridEventResponse.index] == 1 && clickGridEventResponse.index == selfDB.layerData.keyIndex)
            {
                FloatKey();
            }
            else
            {
                UpdateGridEventData();
            }
        }

        /// <summary>
        /// Applies the stored click reply; if it was the revealed key cell, the key is collected
        /// and the first exit cell in grid order is revealed.
        /// </summary>
        private void UpdateGridEventData()
        {
            if (selfDB.layerData.gridStates[clickGridEventResponse.index] == 1 && clickGridEventResponse.index == selfDB.layerData.keyIndex)
            {
                //收回钥匙
                selfDB.layerData.keyIndex = -1;
                for (int i = 0; i < selfDB.layerData.gridInfos.Length; i++)
                {
                    if (selfDB.layerData.gridInfos[i] == 2)
                    {
                        selfDB.layerData.gridStates[i] = 1;
                        break;
                    }
                }
            }

            // The reply's indexId replaces the cell's type, then the full map is redrawn from the
            // updated arrays.
            selfDB.layerData.gridStates[clickGridEventResponse.index] = 1;
            selfDB.layerData.gridInfos[clickGridEventResponse.index] = clickGridEventResponse.indexId;
            container.m_map.numItems = selfDB.layerData.gridInfos.Length;
            container.m_mask.visible = false;
        }

        /// <summary>
        /// Moves the key to the centre of the first exit cell over one second; if no exit exists
        /// nothing moves and the reply is not applied.
        /// </summary>
        private void FloatKey()//飘钥匙动画
        {
            for (int i = 0; i < selfDB.layerData.gridInfos.Length; i++)
            {
                if (selfDB.layerData.gridInfos[i] == 2)
                {
                    var item = container.m_map.GetChildAt(i);
                    Vector2 point = container.m_map.TransformPoint(item.xy, container);


                    container.m_key1.TweenMove(point + item.size * 0.5f, 1).OnComplete(OnCompleteMoveAndHideKey);
                    container.m_mask.visible = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Hides the key at the end of its move and then applies the stored click reply.
        /// </summary>
        private void OnCompleteMoveAndHideKey(GTweener tweener)
        {
            container.m_key1.visible = false;
            UpdateGridEventData();
        }

        /// <summary>
        /// Writes selfDB.score into the score text variable; the pushed data is not read.
        /// </summary>
        private void PushExpeditionIntegral(object data)
        {
            container.m_score.SetVar("value", selfDB.score.ToString()).FlushVars();
        }

        /// <summary>
        /// A new layer redraws everything from selfDB and hides the key until PutKeyIfPossible
        /// places it again.
        /// </summary>
        private void StartNextExpedition(object data)
        {
            RefreshLayerInfo();
            container.m_key1.visible = false;
        }

        private void OnClickResetBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.bloody_palace_resetBtn);
            com.fentavan.mvc.Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg
            {
                confirmCallback = ResetPlayExpedition,
                content = "是否要重置试练塔？",
                mode = 1
            });
        }

        /// <summary>
        /// Deletes the local bag data, asks the server to reset and closes the window, which
        /// reopens PlayExpeditionView in OnClose.
        /// </summary>
        private void ResetPlayExpedition()
        {
            selfDB.DelBagData();
            SocketRequests.ResetExpedition();
            Close();
        }

        private void OnClickBagLogBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.bloody_palace_BackpackrecordBtn);
            com.fentavan.mvc.Mvc.Open(PlayExpeditionBagPopupView.Name);
        }

        /// <summary>
        /// Opens the formation editor with no enemies, used here only to save the common preset.
        /// </summary>
        private void OnClickArrayBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.bloody_palace_teamBtn);
            FormationView.Open(BattleArrayView.Name, new FormationArg
            {
                enemyArray = new EnemyData[0],
                type = BattleArrayType.PlayExpedition,
                title = "常用布阵",
                mode = FormationMode.OnlyCommonUsePreset,
                battleBtnText = "保存",
                onlyUidDic = selfDB.onlyUidDic
            });
        }

        /// <summary>
        /// Closing this window always reopens the expedition main window and clears the timer
        /// handle.
        /// </summary>
        public override void OnClose()
        {
            com.fentavan.mvc.Mvc.Open(PlayExpeditionView.Name);
            Script.core.u3d.tick.UnityTick.timer.ClearTimer(tick);
            tick = -1;
        }

        /// <summary>
        /// Exit asks for confirmation first; confirming just closes the window.
        /// </summary>
        private void OnClickCloseBtn(EventContext context)
        {
            com.fentavan.mvc.Mvc.Open(PlayExpeditionTipPopupView.Name, new PlayExpeditionTipPopupView.Arg
            {
                confirmCallback = CloseView,
                content = "退出将保留试练塔进度，一直到试练塔重置！\n是否要退出？",
                mode = 1
            });
        }

        /// <summary>
        /// Wrapper so Close can be passed as the popup's confirm callback.
        /// </summary>
        private void CloseView()
        {
            Close();
        }
    }
}
