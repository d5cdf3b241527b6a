/*
 * Drives a two-tab screen. Tab 0 lets the player pick up to ten equipment items, and tab 1 lets
 * them pick one hero. Init binds the UI, loads lists from the DB stores, and wires list renderers,
 * buttons and server command handlers. OnOpen then picks the tab and requests the echo list.
 * Clicks fill the shared selection state in _needReturnBackEquips and _heroUpModel. The confirm
 * button either opens SmelterFaildTipsView with reasons or passes the selections to
 * RebirthTipView. Server confirmations reset the selections through RefreshData, then redraw the
 * lists and visibility.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using com.fentavan.manager;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.proto;
using game.ui.Smelter;
using Script.game.constant;

namespace game
{

    public class SmelterView : FairyBaseView<UI_SmelterView, object, object>
    {
        /// <summary>
        /// Full type name, used as the key when this view is opened through Mvc.Open, the same way
        /// WorldView.Name is used below.
        /// </summary>
        public static readonly string Name = typeof(SmelterView).FullName;

        public SmelterView()
        {
            resPath = "ui/Smelter";
            lv = MvcConst.View_Lv_1;
        }
        
        #region init


        /// <summary>
        /// Items shown in m_equipList. EquipRender indexes this list directly, so numItems must
        /// match its Count.
        /// </summary>
        private List<EquipModel> _equipModels;

        /// <summary>
        /// Heroes shown in m_heroList, indexed directly by HeroRender.
        /// </summary>
        private List<HeroUpModel> _heroUpModels;

        /// <summary>
        /// Equipment chosen on tab 0, keyed by server id. SelectEquip caps it at 10 entries, and
        /// RefreshData clears it after a reforge confirmation.
        /// </summary>
        private Dictionary<string, EquipModel> _needReturnBackEquips;
        
        /// <summary>
        /// Hero chosen on tab 1 by ShowHero. Null means none is chosen, which makes SetTextVisble
        /// hide m_heroInfo.
        /// </summary>
        private HeroUpModel _heroUpModel;

        
        /// <summary>
        /// InitData runs before InitRender and SetTextVisble because those read the lists and the
        /// selection dictionary.
        /// </summary>
        public override void Init()
        {
            SmelterBinder.BindAll();

            InitContainer(UI_SmelterView.CreateInstance());
            
            InitData();
            InitRender();
            SetTextVisble();
            InitBtns();
            InitEvent();
        }

        public override void OnOpen(object param)
        {
            // Convert.ToInt32 turns a null param into 0, so opening without a param shows the
            // equipment tab, and 1 shows the hero tab.
            var tab = Convert.ToInt32(param);
            container.m_selected.selectedIndex = tab;
            // The reply comes back through S_HeroEchoList to HeroEchoList, which rebuilds heroIds
            // and redraws the hero list.
            SocketRequests.HeroEchoList();
            RefreshEquipList();
            // Called once directly so the privileged-player banner is correct on open, then again
            // on every S_FuncPlayerName command.
            FuncPlayerName(null);
            onCmd(CmdConst.S_FuncPlayerName, new CmdResponse(FuncPlayerName));
        }

        private void FuncPlayerName(object data)
        {
            var gold =  DB.MainDB.GetGoldJurisdictionHero(10);
            // No matching record hides the banner entirely.
            if (gold == null)
            {
                container.m_equipPrivilegedPlayer.visible = false;
            }
            else
            {
                container.m_equipPrivilegedPlayer.visible = true;
                UICommonUtils.SetPrivilegedPlayer(container.m_equipPrivilegedPlayer,gold.heroId,gold.playerName);
            }
        }

        /// <summary>
        /// Ids of heroes in the echo list. HeroRender shows these heroes with type 1 and makes them
        /// untouchable.
        /// </summary>
        private List<string> heroIds = new List<string>();
        private void PushHeroEchoInfo(object data)
        {
            // A push only redraws from the current heroIds and sends no new request.
            RefreshHeroList();
        }

        private void HeroEchoList(object data)
        {
            var response = (HeroEchoListResponse)data;
            // Cleared before refilling so ids from an earlier response do not linger.
            heroIds.Clear();
            for (int i = 0; i < response.ids.Count; i++)
            {
                var heroEchoListStruct = response.ids[i];
                heroIds.Add(heroEchoListStruct.echoHeroId);
            }
            GameLog.WenDebug("收到共鸣列表，刷新");
            RefreshHeroList();
            
        }

        private void InitRender()
        {
            // Each list calls its renderer per item index whenever numItems is assigned.
            container.m_equipList.itemRenderer = EquipRender;
            container.m_equipList.SetVirtual();
            container.m_selectedEquipList.itemRenderer = ReturnBackEquips;
            container.m_heroList.itemRenderer = HeroRender;
            container.m_equipList.SetVirtual();
        }

        private void InitEvent()
        {
            // A reforge confirmation refreshes the equipment side, and a resolve confirmation
            // refreshes the hero side.
            onCmd(CmdConst.S_ReforgeConfirm, new CmdResponse(RefreshEquipList));
            onCmd(CmdConst.S_ResolveConfirm, new CmdResponse(RefreshHeroList));
            onCmd(CmdConst.S_HeroEchoList, new CmdResponse(HeroEchoList));
            onCmd(CmdConst.S_PushHeroEchoInfo, new CmdResponse(PushHeroEchoInfo));
        }
        
        /// <summary>
        /// Handles the resolve confirmation and requires _heroUpModel, the hero chosen in ShowHero.
        /// ResetHero and RemoveUp must use it before RefreshData reloads the list. The code then
        /// deselects every hero item, hides the info panel, and requests the echo list, whose reply
        /// redraws the heroes.
        /// </summary>
        private void RefreshHeroList(object data)
        {
            //服务器响应粉碎，重置数据
            _heroUpModel.ResetHero();
            DB.HeroDB.RemoveUp(_heroUpModel.netData.id);
            RefreshData();
            foreach (var item in container.m_heroList.GetChildren())
            {
                item.Cast<UI_SmelterHero>().selected = false;    
            }
            _heroUpModel = null;
            SetTextVisble();
            SocketRequests.HeroEchoList();
        }

        private void RefreshEquipList(object data)
        {
            var rsp = (ReforgeConfirmResponse)data;
            // Only a result of 1 resets the chosen items and reloads the list. Either way,
            // RefreshEquipList() resets the list counts and hint visibility afterwards.
            if(rsp.result == 1)
            {
                RefreshData();
                container.m_equipList.numItems = _equipModels.Count;  
                SetTextVisble();  
            }
            RefreshEquipList();
        }
        private void InitBtns()
        {
            container.m_closeBtn.onClick.Add(closeView);
            // Both buttons share one handler, which branches on the current tab.
            container.m_meltDownBtn.onClick.Add(OpenSmelterTipsView);
            container.m_rebirthBtn.onClick.Add(OpenSmelterTipsView);
            container.m_selected.onChanged.Add(IndexChange);
            container.m_equipBtn.onClick.Add(OnClickEquipBtn);
            container.m_heroBtn.onClick.Add(OnClickHeroBtn);
        }

        private void IndexChange(EventContext context)
        {
            SetTextVisble();
        }

        private void OnClickHeroBtn(EventContext context)
        {
            // These two handlers only record a tracking dot.
            DotManager.PlayerDot(DotConst.gods_rebirthBtn);
        }
        
        private void OnClickEquipBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Equipped_with_ovenBtn);
        }
        /// <summary>
        /// 判断是否可以转生或者熔炼
        /// </summary>
        /// <param name="context"></param>
        private void OpenSmelterTipsView(EventContext context)
        {
            // On the hero tab, three checks can block the action: the hero is in the common
            // formation, the hero is in the arena defense formation, or the hero still wears
            // equipment.
            if (container.m_selected.selectedIndex == 1)
            {
                DotManager.PlayerDot(DotConst.rebirthBtn);
                var isCanRebirth = true;
                var list = new List<string>();
                var heros = DB.BattleArrayDB.GetHangHeros();
                GameLog.WenDebug("hangheros:" + heros.Count);
                // Formation membership is checked only when the formation holds at most one hero.
                // For example, one hanging hero with the same heroBagId adds the first message,
                // while two or more heroes skip the loop.
                if(heros.Count<=1)
                {
                    GameLog.WenDebug("判断通用阵型");
                    for (int i = 0; i < heros.Count; i++)
                    {
                        var herobagId = heros[i].netData.heroBagId;
                        if (_heroUpModel.netData.heroBagId == herobagId)
                        {
                            list.Add("· 请从通用阵型下阵");
                            isCanRebirth = false;
                        }
                    }
                }

                var arenaHeros = DB.BattleArrayDB.GetArenaDefenseHeros();
                if (arenaHeros.Count <= 1)
                {
                    GameLog.WenDebug("判断竞技场防御");
                    for (int i = 0; i < arenaHeros.Count; i++)
                    {
                        var herobagId = arenaHeros[i].netData.heroBagId;
                        if (_heroUpModel.netData.heroBagId == herobagId)
                        {
                            list.Add("· 请从竞技场防守阵型下阵");
                            isCanRebirth = false;
                        }
                    }
                }

                var equips = DB.EquipDB.GetEquipsByHeroUID(_heroUpModel);
                // Any equipment found on the hero blocks the action.
                if (equips.Count > 0)
                {
                    list.Add("· 请先卸掉神灵身上的装备");
                    isCanRebirth = false;
                }
                GameLog.WenDebug("isCanRebirth" + isCanRebirth);
                // Every collected reason is shown together in the failure view, and nothing
                // proceeds.
                if (!isCanRebirth)
                {
                    Mvc.Open(SmelterFaildTipsView.Name, new SmelterFaildTipsView.Arg() { list = list, heroUpModel = _heroUpModel});
                    return;
                }
            }
            // Tab 0, and tab 1 after passing the checks, both reach this point. The argument
            // carries both selections, and type tells RebirthTipView which tab started it.
            DotManager.PlayerDot(DotConst.melt_downBtn);
            var arg = new RebirthTipView.Arg()
            {
                EquipModels = _needReturnBackEquips.Values.ToList(),
                HeroUpModel = _heroUpModel, //转生的神灵
                HerobagModel = null,
                type = container.m_selected.selectedIndex
            };
            
            Mvc.Open(RebirthTipView.Name, arg);
        }
        
        private void closeView()
        {
            // WorldView is opened before this view closes itself.
            Mvc.Open(WorldView.Name);
            Close();
        }

        private void InitData()
        {
            _equipModels = DB.EquipDB.GethaveStrongEquipList(SortConst.EquipModelSort1);
            _heroUpModels = DB.HeroDB.GetIntensifyHeroUpModel();
            // Seeds heroIds from the cached echo response, so echo heroes are marked even before
            // the new reply arrives.
            var response= DB.HeroDB.heroEchoListResponse;
            heroIds.Clear();
            for (int i = 0; i < response.ids.Count; i++)
            {
                var heroEchoListStruct = response.ids[i];
                heroIds.Add(heroEchoListStruct.echoHeroId);
            }
            GameLog.WenDebug("神灵的数量：" + _heroUpModels.Count);
            // Selections start empty on every Init.
            _needReturnBackEquips = new Dictionary<string, EquipModel>();
            _heroUpModel = null;
        }
        #endregion


        #region FairyRender

        /// <summary>
        /// Attached to each equipment button. _button lets SelectEquip update the same button that
        /// was clicked.
        /// </summary>
        public class Arg
        {
            public EquipModel equipData;
            public bool isSelect;
            public GButton _button;
        }
        
        /// <summary>
        /// Reassigning numItems redraws the lists. The equipment hint is shown and the selected
        /// list and limit hint are hidden, whatever the current selection is.
        /// </summary>
        public void RefreshEquipList()
        {
            container.m_equipList.numItems = _equipModels.Count;
            container.m_selectedEquipList.numItems = _needReturnBackEquips.Count;
            container.m_hint_equip.visible = true;
            container.m_selectedEquipList.visible = container.m_upperLimitHint.visible = false;
        }

        public void RefreshHeroList()
        {
            container.m_heroList.numItems = _heroUpModels.Count;
        }
        /// <summary>
        /// Acts only on the current tab. On tab 0, each chosen item is detached from any hero and
        /// reset to normal server data, and that data is written back to the DB model with the same
        /// id. The list is then reloaded and the selection cleared. On tab 1, the hero list is
        /// reloaded and the chosen hero dropped.
        /// </summary>
        private void RefreshData()
        {
            var tab = container.m_selected.selectedIndex;
            if (tab == 0)
            {
                // Iterates over an array copy of the values.
                foreach (var item in _needReturnBackEquips.Values.ToArray())
                {
                    if (DB.HeroDB.GetHeroByEquipUID(item.severData.id) != null)
                    {
                        DB.HeroDB.RemoveEquipFromHero(item.severData.id);
                    }

                    item.ResetNormalSeverData();
                    DB.EquipDB.GetEquipModelByUid(item.severData.id).severData = item.severData;
                    GameLog.WenDebug("重置了装备");
                }
                _equipModels = DB.EquipDB.GethaveStrongEquipList(SortConst.EquipModelSort1);
                _needReturnBackEquips.Clear();
            }
            else if(tab == 1)
            {
                _heroUpModels = DB.HeroDB.GetIntensifyHeroUpModel();
                GameLog.WenDebug("更新后的数量：" + _heroUpModels.Count);
                _heroUpModel = null;
            }
        }
        
        private void HeroRender(int index, GObject item)
        {
            var model = _heroUpModels[index];
            var hero = item.Cast<UI_SmelterHero>();
            UICommonUtils.SetHeroAvatar(hero.m_heroHeadBtn, model);

            hero.m_name.text = model.cfgData.name;

            hero.data = model;

            hero.onClick.Add(ShowHero);
            // Echo heroes get type 1 and cannot be clicked, so they cannot be chosen.
            hero.m_type.selectedIndex = heroIds.Contains(model.netData.id) ? 1 : 0;
            hero.touchable = !heroIds.Contains(model.netData.id);
        }

        /// <summary>
        /// The model comes from the data set in HeroRender. The base attributes go to children
        /// named baseAtt0, baseAtt1 and so on, in key order. For example, the third key fills
        /// baseAtt2, and a value of 12.7 is shown as 12 after flooring.
        /// </summary>
        private void ShowHero(EventContext context)
        {
            container.m_heroInfo.visible = true;
            //信息列表
            var model = (HeroUpModel) ((GObject) context.sender).data;
            _heroUpModel = model;

            UICommonUtils.SetHeroAvatar(container.m_hero, model);
            container.m_aptitudeLV.text = "资质：" + model.GetAptitude();
            container.m_awakeningLV.text = "觉醒：+" + model.netData.awakenLv;
            container.m_heroLV.text = "等级：" + model.netData.heroLv;
            container.m_reincarnationLV.text = "转生：" + model.netData.rebirthLv + "转" + model.netData.washLv + "星";
            //重置显示基础数值
            container.m_baseAttPowerText.text = "力量：" + model.bagData.netData.power;
            container.m_baseAttMagicText.text = "精神：" + model.bagData.netData.spirit;
            container.m_baseAttConText.text = "体质：" + model.bagData.netData.physique;
            //显示基础属性
            var baseAtts = model.GetBaseAttrs();
            var indexs = baseAtts.Keys.ToArray();
            for (var i = 0; i < indexs.Length; i++)
            {
                var key = indexs[i];
                var val = baseAtts[key];
                var attrBean = TableManager.GetAttrData(key);
                var value = Math.Floor(val);
                container.GetChild("baseAtt" + i).asTextField.text = attrBean.name + "：" + value;
            }

            container.m_hint_Hero.visible = false;
        }
        private void ReturnBackEquips(int index, GObject item)
        {
            // Indexes a list rebuilt from the dictionary on each call, so item order follows the
            // dictionary enumeration.
            var model = _needReturnBackEquips.ToList()[index];
            UICommonUtils.SetEquipItemBtn(item.Cast<UI_equipItem>(), model.Value);
        }
        private void EquipRender(int index, GObject item)
        {
            var model = _equipModels[index];

            var smelterEquipBtn = item.Cast<UI_SmelterEquipBtn>();
            // Selection state comes from the dictionary on each render, so a reused list item does
            // not keep the state of another item.
            smelterEquipBtn.selected = _needReturnBackEquips.ContainsKey(model.severData.id);
            var smelterEquip = smelterEquipBtn.m_smelterEquip;

            UICommonUtils.SetEquipItemBtn(smelterEquip.m_equipItem, model);

            // The name is wrapped in a color tag chosen by quality, followed by the quality name.
            smelterEquip.m_itemNameText.text =
                "[color=" + ColorQualityUtils.GetColorByQuality(model.severData.quality) +
                "]" + model.itemConfig.name + "-" + ColorQualityUtils.GetQualityNameByQuality(model.severData.quality);

            smelterEquip.m_dscText.SetVar("type", UICommonUtils.GetEquipType(model.equipConfig.pos))
                .SetVar("lv", model.equipConfig.equip_level.ToString()).FlushVars();

            smelterEquip.m_fightNumText.SetVar("value", model.fightPower1.ToString()).FlushVars();

            smelterEquipBtn.data = new Arg()
            {
                equipData = model,
                isSelect = false,
                _button = smelterEquipBtn
            };
            OnClick(smelterEquipBtn.onClick, SelectEquip);
        }

        /// <summary>
        /// Toggles the clicked item. An item is added only while fewer than 10 are chosen. With 10
        /// chosen, clicking a new item changes nothing and the limit hint stays visible. Clicking a
        /// chosen item removes it, and with 9 left the hint hides.
        /// </summary>
        private void SelectEquip(EventContext context)
        {
            var model = ((Arg) ((GObject) context.sender).data).equipData;
            var smelterEquipBtn = ((Arg) ((GObject) context.sender).data)._button;
            if (_needReturnBackEquips.ContainsKey(model.severData.id))
            {
                _needReturnBackEquips.Remove(model.severData.id);
            }
            else if (_needReturnBackEquips.Count < 10)
            {
                _needReturnBackEquips.Add(model.severData.id, model);                    
            }
            container.m_upperLimitHint.visible = _needReturnBackEquips.Count >= 10;
            smelterEquipBtn.selected = _needReturnBackEquips.ContainsKey(model.severData.id);
            container.m_selectedEquipList.numItems = _needReturnBackEquips.Count;
            SetTextVisble();
        }

        /// <summary>
        /// On tab 0, the melt button and selected list show only when something is chosen, and the
        /// hint shows otherwise. On tab 1, the info panel shows only when a hero is chosen.
        /// </summary>
        private void SetTextVisble()
        {
            var tab = container.m_selected.selectedIndex;
            if (tab == 0)
            {
                container.m_meltDownBtn.visible = container.m_selectedEquipList.visible =
                    _needReturnBackEquips.Count > 0;

                container.m_hint_equip.visible = _needReturnBackEquips.Count <= 0;

            }
            else if (tab == 1)
            {
                container.m_heroInfo.visible = _heroUpModel != null;
                
            }

            
        }

        #endregion
        
    }
}
