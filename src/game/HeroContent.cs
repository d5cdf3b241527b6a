/*
 * Drives the hero detail panel, which has four tabs selected by the tab controller's index: 0
 * equipment, 1 level-up, 2 wash/rebirth and 3 awaken. The constructor binds the widget clicks and
 * server command callbacks once. SetHeroUpModel stores the shown hero, and nearly every click or
 * response then calls the parameterless RefreshHeroInfo, which repaints from heroUpModel and the
 * current tab and sends attribute requests whose replies come back through GetHeroNextAttribute.
 * The shared state is heroUpModel, the awaken material list and the last next-attribute reply.
 * Click handlers dereference heroUpModel without a null check, so a hero must be set before they
 * fire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.Hero;
using Script.game.constant;
using UnityEngine;
using UI_AttrItem = game.ui.Hero.UI_AttrItem;

namespace game
{
    /// <summary>
    /// 神灵界面的由 HeroView 管理.
    /// </summary>
    public class HeroContent
    {
        /// <summary>
        /// Owning view. It supplies the container, click and command registration, RefreshBaseInfo,
        /// SetTalentRedPoint, the level-up and awaken clips, and the upHeroEcho collection of hero
        /// ids checked during refresh.
        /// </summary>
        public HeroView view;
        /// <summary>
        /// Hero module component taken from view.container in the constructor. Every widget this
        /// class reads or writes is reached through it.
        /// </summary>
        public UI_HeroContent heroContent;
        /// 当前神灵的全数量据，包括升级/洗髓等级等.
        private HeroUpModel heroUpModel;
        /// <summary>
        /// Last GetHeroNextAttribute reply, kept as a public field. RefreshNextBaseAttrs receives
        /// the reply as an argument rather than reading this field.
        /// </summary>
        public GetHeroNextAttributeResponse nextAttrs;
        
        /// <summary>
        /// 选择觉醒材料.
        /// </summary>
        private List<HeroBagModel> materials = new List<HeroBagModel>();
        

        /// <summary>
        /// Must run once per view. It registers every click and command handler, so creating a
        /// second instance for the same view would register them again.
        /// </summary>
        public HeroContent(HeroView view)
        {
            this.view = view;
            // Assigned first because every binding below reads children of this component.
            heroContent = view.container.m_heroModule;
            
            // Switching tabs clears the awaken materials and repaints through OnChangeTab.
            heroContent.m_tab.onChanged.Add(OnChangeTab);
            view.OnClick(heroContent.m_heroConfirmBtn.onClick, OnClickHeroConfirm); //  确定(对当前tab进行的操作按钮)
            view.OnClick(heroContent.m_costHeroIron.onClick, OnClickCostHeroIron); // 选择选化卡牌
            view.OnClick(heroContent.m_baseAttrHelpBtn.onClick, OnClickBaseAttrHelpBtn);
            view.OnClick(heroContent.m_quickEquipBtn.onClick, OnClickQuickEquipBtn); // 一键穿戴
            view.OnClick(heroContent.m_quickUnEquipBtn.onClick, OnClickQuickUnEquipBtn); // 一键脱装备
            view.OnClick(heroContent.m_battleAttr.m_battleAttrHelpBtn.onClick, view.OnClickBattleAttrHelpBtn);

            #region EquipSlots

            // Slots are named equipSlots1 to equipSlots7. OnClickEquipSlot parses the number after
            // the prefix as the equipment part, and RefreshEquipSlots and HaveEquipRed look slots
            // up by the same names, so the names must stay in this form.
            for (int i = 1; i <= 7; i++)
            {
                view.OnClick(heroContent.GetChild("equipSlots" + i).onClick, OnClickEquipSlot);
            }

            #endregion
            
            #region Handle Response

            // Each server response is routed to a handler. Replace, level-up, awaken and wash
            // responses also refresh the base info and play effects, while the equipment commands
            // further down only repaint.
            view.onCmd(CmdConst.S_HeroReplace, OnHeroReplace);
            view.onCmd(CmdConst.S_HeroUpLv, OnHeroUpLv);
            view.onCmd(CmdConst.S_HeroAwaken, OnHeroAwaken);
            view.onCmd(CmdConst.S_HeroWash, OnHeroWash);
            view.onCmd(CmdConst.S_PushHeroEchoInfo, PushHeroEchoInfo);
            view.onCmd(CmdConst.S_GetHeroNextAttribute, GetHeroNextAttribute);
            view.onCmd(CmdConst.S_HeroTalentAction, HeroTalentAction);
            // All of these equipment commands ignore their payload and go through the
            // object-taking RefreshHeroInfo wrapper.
            view.onCmd(CmdConst.S_FastDisboardHeroEquip, RefreshHeroInfo);
            view.onCmd(CmdConst.S_ReplaceHeroEquip, RefreshHeroInfo);
            view.onCmd(CmdConst.S_DisboardHeroEquip, RefreshHeroInfo);
            view.onCmd(CmdConst.S_FastWearEquip, RefreshHeroInfo);
            view.onCmd(CmdConst.S_WingBreakThrough, RefreshHeroInfo);
            view.onCmd(CmdConst.S_WearHeroEquip, RefreshHeroInfo);
            view.onCmd(CmdConst.S_CultivateHeroEquip, RefreshHeroInfo);
            view.onCmd(CmdConst.S_IntensifyHeroEquip, RefreshHeroInfo);

            #endregion
        }
        
        /// 神灵升级/洗髓/分解接口返回时，会返回神灵回响的信息.
        private void PushHeroEchoInfo(object data)
        {
            // Refreshes the base info before this panel and then plays the level-up clip and
            // updates the talent red dot.
            view.RefreshBaseInfo();
            RefreshHeroInfo();
            UICommonUtils.PlayOnceClip(view.container.m_levelUpClip, null);
            view.SetTalentRedPoint(null);
        }

        /// <summary>
        /// 点击装备部位.
        /// </summary>
        private void OnClickEquipSlot(EventContext context)
        {
            // data was set by RefreshEquipSlots to the EquipModel worn in this slot, or null when
            // the slot is empty, so a null equipModel means nothing is equipped.
            UI_EquipSlotItem item = (UI_EquipSlotItem) context.sender;
            EquipModel equipModel = item.data as EquipModel;
            // The part number comes from the widget name, for example "equipSlots3" gives 3. A
            // name without a trailing number would make int.Parse throw.
            int part = int.Parse(item.name.Replace("equipSlots", ""));

            // Parts 1 to 6 only send an analytics dot here. Part 7, the wing, sends its own dot in
            // the block below.
            if (part == 2)
            {
                DotManager.PlayerDot(DotConst.Healing_Mail_equipBtn);
            }
            else if (part == 3)
            {
                DotManager.PlayerDot(DotConst.cuish_equipBtn);
            }
            else if (part == 4)
            {
                DotManager.PlayerDot(DotConst.Boots_equipBtn);
            }
            else if (part == 1)
            {
                DotManager.PlayerDot(DotConst.weapon_equipBtn);
            }
            else if (part == 6)
            {
                DotManager.PlayerDot(DotConst.pendant_equipBtn);
            }
            else if (part == 5)
            {
                DotManager.PlayerDot(DotConst.ring_equipBtn);
            }

            // 羽翼单独处理
            if (part == 7)
            {
                DotManager.PlayerDot(DotConst.wing_equipBtn);
                // Clears slot 7's selected state before any gating, so the wing slot does not
                // remain selected after the click.
                heroContent.m_equipSlots7.selected = false;
                ASundryBean asundryBean = TableManagerExt.GetASundryBean();
                
                // Wings unlock at the hero level stored in the sundry table. For example, if that
                // level is 30 and the hero is level 25, a message naming level 30 is shown and
                // nothing opens.
                if (heroUpModel.netData.heroLv < asundryBean.wings)
                {
                    Mvc.Open(MessagePopupView.Name, $"英雄{asundryBean.wings}级开启。");
                    return;
                }

                // An empty wing slot opens the wing comparison view with a null equipModel, while
                // a worn wing opens the wing upgrade view for it.
                if (equipModel == null)
                {
                    Mvc.Open(HeroWingCompareView.Name, new HeroWingCompareView.Arg
                    {
                        equipModel = null,
                        heroUpModel = heroUpModel,
                        part = part
                    });
                }
                else
                {
                    Mvc.Open(WingUpView.Name, new WingUpView.Arg
                    {
                        wingData = equipModel,
                        heroUpModel = heroUpModel
                    });
                }
                
                // Returns so that the wing never reaches the general equipment views below.
                return;
            }

            // For parts 1 to 6, an empty slot opens the comparison view for that part, and a worn
            // item opens its details view.
            if (equipModel == null)
            {
                Mvc.Open(HeroEquipComparisonView.Name, new HeroEquipComparisonView.Arg
                {
                    equipModel = null,
                    heroUpModel = heroUpModel,
                    part = part
                });
            }
            else
            {
                Mvc.Open(HeroEquipDetailsView.Name, new HeroEquipDetailsView.Arg
                {
                    equipModel = equipModel,
                    HeroUpModel = heroUpModel
                });
            }
        }
        
        /// 刷新神灵信息相关界面数据.
        private void RefreshHeroInfo(object data)
        {
            // Adapter that lets command callbacks, which receive a payload, reuse the
            // parameterless refresh.
            RefreshHeroInfo();
        }

        /// 一键脱装备.
        private void OnClickQuickUnEquipBtn(EventContext context)
        {
            // Sends only the hero id. The panel repaints when the S_FastDisboardHeroEquip response
            // arrives.
            SocketRequests.FastDisboardHeroEquip(heroUpModel.netData.id);
            DotManager.PlayerDot(DotConst.Onekey_bottomsBtn);
        }

        /// 一键穿戴.
        private void OnClickQuickEquipBtn(EventContext context)
        {
            DotManager.PlayerDot(DotConst.Rapid_wearBtn);
            
            // Each entry has the form "newId#oldId". When nothing is worn in the part, the part
            // after '#' is empty, for example "e12#" instead of "e12#e7".
            List<string> equipIDList = new List<string>();
            for (int part = 1; part <= 7; part++)
            {
                // For each part 1 to 7, asks the equipment DB for the strongest free item this
                // hero can use in that part.
                EquipModel free = DB.EquipDB.GetMostPowerFreeEquipOfPart(heroUpModel, part);
                if (free != null)
                {
                    EquipModel worn = DB.EquipDB.GetEquipByHeroUIDAndPartID(heroUpModel.netData.id, part);
                    // The free item is queued when the part is empty, or when the worn item's
                    // fightPower2 is not above the free one's, or when the worn item's
                    // IntensifyUp_coe count is not above the free one's. Any one of the three is
                    // enough.
                    if (worn == null || worn.fightPower2 <= free.fightPower2 ||
                        worn.equipConfig.IntensifyUp_coe.Count <= free.equipConfig.IntensifyUp_coe.Count)
                    {
                        equipIDList.Add(free.severData.id + "#" + (worn == null ? "" : worn.severData.id));
                        GameLog.LiInfo($"部位: {part}, 有最强装备{free.equipConfig.name}");
                        // Stores "1" in PlayerPrefs under the free item's server id for each item
                        // queued for wearing.
                        PlayerPrefs.SetString(free.severData.id, "1");
                    }
                }
            }

            // If no part qualified, shows a message and sends no request.
            if (equipIDList.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name, $"没有装备可穿戴。");
                return;
            }

            // Sends a single request for all queued parts. The repaint happens when
            // S_FastWearEquip arrives, and the bag red-dot notification is sent right after the
            // request.
            SocketRequests.FastWearEquip(heroUpModel.netData.id, equipIDList.ToArray());
            Mvc.Send(NC.WorldBag_RedPoint, null);
        }

        /// 刷新天赋分配界面.
        private void HeroTalentAction(object data)
        {
            // Repaints the panel and then the talent red dot, in that order, after a talent
            // response.
            RefreshHeroInfo();
            view.SetTalentRedPoint(null);
        }

        /// 羽翼进阶.
        private void WingBreakThrough(object data)
        {
            RefreshHeroInfo();
        }

        /// <summary>
        /// 神灵界面 切换进阶/转生/分解/羽翼 tab.
        /// </summary>
        private void OnChangeTab(EventContext context)
        {
            // Clears the awaken material selection on every tab switch, so coming back to tab 3
            // requires choosing materials again.
            this.materials.Clear();
            this.RefreshHeroInfo();

            // Sends an analytics dot for tabs 0 to 3.
            int index = heroContent.m_tab.selectedIndex;
            if (index == 0)
            {
                DotManager.PlayerDot(DotConst.gods_equipmentBtn);
            }
            else if (index == 1)
            {
                DotManager.PlayerDot(DotConst.gods_Upgrade_pageBtn);
            }
            else if (index == 2)
            {
                DotManager.PlayerDot(DotConst.gods_Metempsychosis_pageBtn);
            }
            else if (index == 3)
            {
                DotManager.PlayerDot(DotConst.gods_awakening_pageBtn);
            }
        }
        
        /// 神灵界面 切换详情tab.
        public void SwitchTab(int tabIndex)
        {
            // Only sets the controller index. The repaint comes from the onChanged handler bound
            // in the constructor, which FairyGUI raises when the index actually changes.
            heroContent.m_tab.selectedIndex = tabIndex;
        }

        /// 神灵界面显示对应神灵.
        public void SetHeroUpModel(HeroUpModel heroUpModel)
        {
            // A null hero shows the empty state (index 1) and returns early, so heroUpModel keeps
            // the previous hero.
            if (heroUpModel == null)
            {
                view.container.m_isEmpty.selectedIndex = 1;
                return;
            }

            view.container.m_isEmpty.selectedIndex = 0;
            // A new hero replaces the model, drops the previous hero's material selection and
            // repaints with the same tab kept.
            this.heroUpModel = heroUpModel;
            materials.Clear();
            RefreshHeroInfo();
        }

        /// <summary>
        /// Handles the reply to the GetHeroNextAttribute request sent by RefreshHeroInfo on tabs 1
        /// to 3.
        /// </summary>
        private void GetHeroNextAttribute(object data)
        {
            // Stores the reply before filling the preview values.
            nextAttrs = (GetHeroNextAttributeResponse) data;
            RefreshNextBaseAttrs(nextAttrs);
            GameLog.LiInfo($"获取神灵下一级、下一洗髓、下一觉醒属性");
        }

        /// 洗髓成功.
        private void OnHeroWash(object data)
        {
            // Base info is refreshed before the panel so both show the new wash level.
            view.RefreshBaseInfo();
            RefreshHeroInfo();

            // 播放等级特效
            if (heroUpModel.netData.washLv > 0 && heroContent.m_startList.numChildren >= heroUpModel.netData.washLv - 1)
            {
                UICommonUtils.PlayOnceClip((heroContent.m_startList.GetChildAt(heroUpModel.netData.washLv - 1) as UI_starBtn)!.m_clip);
            }
            // Also plays the panel-wide reincarnation clip and the level-up sound.
            UICommonUtils.PlayOnceClip(view.container.m_reincarnatedClip);
            XSoundManager.instance.effectPlayer.Play("audio/SLshengji.mp3");
        }

        /// 觉醒成功, 进阶神灵成功.
        private void OnHeroAwaken(object data)
        {
            view.RefreshBaseInfo();
            // Materials are cleared because the server consumed them, and the refresh then shows a
            // count of 0 against the new cost.
            materials.Clear();
            RefreshHeroInfo();
            UICommonUtils.PlayOnceClip(view.container.m_awakenClip);
            view.SetTalentRedPoint(null);
            XSoundManager.instance.effectPlayer.Play("audio/SLshengji.mp3");
        }

        /// 神灵升级成功、神灵分解变异成功.
        private void OnHeroUpLv(object data)
        {
            view.RefreshBaseInfo();
            RefreshHeroInfo();
            // Plays the level-up clip and sound after the data refresh.
            UICommonUtils.PlayOnceClip(view.container.m_levelUpClip);
            view.SetTalentRedPoint(null);
            XSoundManager.instance.effectPlayer.Play("audio/SLshengji.mp3");
        }

        /// 神灵变异替换.
        private void OnHeroReplace(object data)
        {
            // Removes the hero's own bag entry from the material selection before repainting.
            materials.Remove(heroUpModel.bagData);
            view.RefreshBaseInfo();
            view.SetTalentRedPoint(null);
            RefreshHeroInfo();
        }

        /// <summary>
        /// 点开基础属性tips.
        /// </summary>
        private void OnClickBaseAttrHelpBtn(EventContext context)
        {
            Mvc.Open(HeroBaseAttrTipView.Name);
        }


        /// <summary>
        /// 点击确认, 升级/洗髓/觉醒.
        /// </summary>
        private void OnClickHeroConfirm(EventContext context)
        {
            // The equipment tab has no confirm action.
            if (heroContent.m_tab.selectedIndex == 0)
            {
                return;
            }

            if (heroContent.m_tab.selectedIndex == 1) // 升级
            {
                DotManager.PlayerDot(DotConst.gods_upgradeBtn);
                // An argument of 1 asks for the error for one level. A null result means the
                // upgrade is allowed: the attribute clips play before the request is sent, and
                // otherwise the error text is shown.
                string error = heroUpModel.GetUpLevelError(1);
                if (error == null)
                {
                    PlayBaseAttrClip();
                    SocketRequests.HeroUpLv(heroUpModel.netData.id);
                    return;
                }

                Mvc.Open(MessagePopupView.Name, error);
                return;
            }

            if (heroContent.m_tab.selectedIndex == 2) // 洗髓
            {
                // The dot chosen follows the same threshold as the button label set in
                // RefreshHeroInfo: below wash level 10 it is a wash, and from 10 on it is a
                // rebirth.
                if (this.heroUpModel.netData.washLv < 10)
                {
                    DotManager.PlayerDot(DotConst.gods_washBtn);
                }
                else
                {
                    DotManager.PlayerDot(DotConst.gods_suicideBtn);
                }
                // The same null-means-allowed pattern applies here: clips play and the wash
                // request is sent, otherwise the error is shown.
                string error = heroUpModel.GetPurifiError(1);
                if (error == null)
                {
                    PlayBaseAttrClip();
                    SocketRequests.HeroWash(heroUpModel.netData.id);
                    return;
                }

                Mvc.Open(MessagePopupView.Name, error);
                return;
            }

            if (heroContent.m_tab.selectedIndex == 3) // 觉醒
            {
                DotManager.PlayerDot(DotConst.gods_awakeningBtn);
                // Awaken checks run in order: the model's own error, then a non-empty selection,
                // then that the hero itself is not selected, then that enough cards are selected.
                string error = heroUpModel.GetAwakenError(1);
                if (error != null)
                {
                    Mvc.Open(MessagePopupView.Name, error);
                    return;
                }

                // Materials are filled only through the HeroSelectPopupView callback.
                if (materials.Count == 0)
                {
                    Mvc.Open(MessagePopupView.Name, $"请选择消耗的神灵卡牌。");
                    return;
                }

                for (int i = 0; i < materials.Count; i++)
                {
                    // Compares the server ids of each selected card with the hero's own bag entry.
                    if (materials[i].netData.id == heroUpModel.bagData.netData.id)
                    {
                        Mvc.Open(MessagePopupView.Name, "消耗的神灵含有升级神灵, 请重新选择。");
                        return;
                    }
                }

                // Collects the selected cards' ids in selection order for the request.
                string[] materialIDs = new string[materials.Count];
                for (int i = 0; i < materialIDs.Length; i++)
                {
                    materialIDs[i] = materials[i].netData.id;
                }

                // The cost row is for the next awaken level, awakenLv + 1. For example, if that
                // row needs 3 cards and 2 are selected, a shortage message is shown and no request
                // is sent.
                HeroQualityAddBean addData = TableManagerExt.GetHeroQualityAddData(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv + 1);
                if (materialIDs.Length < addData.costHeroCount)
                {
                    Mvc.Open(MessagePopupView.Name, $"同卡神灵\"{heroUpModel.cfgData.name}\"不足。");
                    return;
                }

                // Clips play before sending, as in the other two tabs.
                PlayBaseAttrClip();
                SocketRequests.HeroAwaken(heroUpModel.netData.id, materialIDs);
                return;
            }
        }
        
        /// 刷新当前出战装备部件 红色.
        private void RefreshEquipSlots()
        {
            // Hides the quick-equip red dot first. The per-part loop turns it back on if any part
            // has a free item.
            GObject quickEquipRed = heroContent.m_quickEquipBtn.GetChild("red");
            quickEquipRed.visible = false;
            for (int part = 1; part <= 7; part++)
            {
                // First pass resets each slot: red shows only on tab 0 when a free item exists,
                // the avatar and wing widgets are hidden, and data is nulled so that a slot with
                // nothing worn reads as empty when clicked.
                var equipSlotItem = heroContent.GetChild("equipSlots" + part) as UI_EquipSlotItem;
                EquipModel free = DB.EquipDB.GetMostPowerFreeEquipOfPart(heroUpModel, part);
                equipSlotItem!.m_red.visible = heroContent.m_tab.selectedIndex == 0 && free != null;
                equipSlotItem.m_avatar.visible = false;
                equipSlotItem.m_wing.visible = false;
                equipSlotItem.data = null;

                // Shows the wing lock while the hero level is below the wing unlock level from the
                // sundry table.
                if (part == 7)
                {
                    ASundryBean bean = TableManagerExt.GetASundryBean();
                    equipSlotItem.m_wingLock.visible = heroUpModel.netData.heroLv < bean.wings;
                }

                // Once any part has set the quick-equip dot, later parts do not clear it.
                if (quickEquipRed.visible == false)
                {
                    quickEquipRed.visible = free != null;
                }
            }
            
            // Second pass walks the worn items and fills each slot chosen by equipConfig.pos. This
            // can also turn on red dots that the first pass left off, on any tab.
            List<EquipModel> equips = DB.EquipDB.GetEquipsByHeroUID(heroUpModel.netData.id);
            for (int i = 0; i < equips.Count; i++)
            {
                EquipModel equipData = equips[i];
                int pos = equipData.equipConfig.pos;
                
                var equipSlotItem = heroContent.GetChild("equipSlots" + pos) as UI_EquipSlotItem;
                // The wing slot gets red when the wing is not at its talent maximum and
                // GetWingUpError reports no error.
                if (pos == 7 && equipSlotItem!.m_red.visible == false)
                {
                    if (equipData.isTalentMax() == false)
                    {
                        equipSlotItem!.m_red.visible = equipData.GetWingUpError() == null;
                    }
                    else
                    {
                        equipSlotItem!.m_red.visible = false;
                    }
                }
                // Other slots get red when a one-level intensify or an advance has no error.
                if (pos != 7 && equipSlotItem!.m_red.visible == false)
                {
                    equipSlotItem!.m_red.visible = equipData.GetNormalIntensifyError(1) == null ||
                                                   equipData.GetNormalAdvanceError() == null;
                }
                
                // Stores the worn item so OnClickEquipSlot can tell the slot is occupied.
                equipSlotItem.data = equipData;
                // Both icon widgets are hidden first, and then exactly one is shown, depending on
                // whether GetPos returns 7.
                bool showAvatar = false;
                equipSlotItem.m_avatar.visible = equipSlotItem.m_wing.visible = showAvatar;
                if (equipData.GetPos() != 7)
                {
                    equipSlotItem.m_avatar.visible = true;
                    UICommonUtils.SetEquipItemBtn(equipSlotItem.m_avatar, equipData);
                }
                else if (equipData.GetPos() == 7)
                {
                    equipSlotItem.m_wing.visible = true;
                    UICommonUtils.SetWingItemBtn(equipSlotItem.m_wing, equipData);
                }
            }
        }

        /// <summary>
        /// 选择材料神灵.
        /// </summary>
        private void OnClickCostHeroIron(EventContext context)
        {
            // Reads the cost row for the next awaken level. A null row means no such level exists,
            // and a message is shown.
            HeroQualityAddBean addData = TableManagerExt.GetHeroQualityAddData(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv + 1);
            if (addData == null)
            {
                Mvc.Open(MessagePopupView.Name, $"不存在的进阶数据: {heroUpModel.netData.heroId}神灵。");
                return;
            }

            // Candidate cards come from GetTheKindOfHero. An empty list shows a message instead of
            // the popup.
            List<HeroBagModel> list = DB.HeroDB.GetTheKindOfHero(heroUpModel);
            if (list.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name, $"没有觉醒材料。");
                return;
            }

            // The popup is capped at the table's card count, receives the current selection to
            // start from, and reports back through GetSelectedHeroList.
            int maxSelectCount = addData.costHeroCount;
            Mvc.Open(HeroSelectPopupView.Name, new HeroSelectPopupView.Arg()
            {
                callback = GetSelectedHeroList,
                maxSelectCount = maxSelectCount,
                selectedHeros = materials,
                heroUpModel = heroUpModel,
                list = list
            });
        }
        
        /// <summary>
        /// 回调透传 觉醒素材.
        /// </summary>
        private void GetSelectedHeroList(List<HeroBagModel> list)
        {
            // Replaces the list with the one the popup returned, then repaints so the selected
            // count and its color update.
            materials = list;
            RefreshHeroInfo();
        }

        /// <summary>
        /// Fills the "up" text of the five base attribute rows from the reply.
        /// </summary>
        private void RefreshNextBaseAttrs(GetHeroNextAttributeResponse nextAttrs)
        {
            // A null reply blanks all five up values. On tab 0 the method returns without changing
            // anything, because that tab shows no preview.
            if (nextAttrs == null)
            {
                heroContent.m_baseAttr0.m_upValue.text = "";
                heroContent.m_baseAttr1.m_upValue.text = "";
                heroContent.m_baseAttr2.m_upValue.text = "";
                heroContent.m_baseAttr3.m_upValue.text = "";
                heroContent.m_baseAttr4.m_upValue.text = "";
                return;
            }
            
            if (heroContent.m_tab.selectedIndex == 0)
            {
                return;
            }

            BasicAttributeStruct basicAttr;
            // Tab 1 uses the next-level values, tab 2 the next wash values, and any other index
            // (tab 3) the next awaken values.
            if (heroContent.m_tab.selectedIndex == 1)
            {
                basicAttr = nextAttrs.lvStruct;
                GameLog.LiInfo("使用下一等级属性");
            }
            else if (heroContent.m_tab.selectedIndex == 2)
            {
                basicAttr = nextAttrs.washStruct;
                GameLog.LiInfo("使用下一洗髓等级属性");
            }
            else
            {
                basicAttr = nextAttrs.awakenStruct;
                GameLog.LiInfo("使用下一觉醒等级属性");
            }

            heroContent.m_baseAttr0.m_upValue.text = basicAttr.basicHp.ToString();
            heroContent.m_baseAttr1.m_upValue.text = basicAttr.basicAtk.ToString();
            heroContent.m_baseAttr2.m_upValue.text = basicAttr.basicMAtk.ToString();
            heroContent.m_baseAttr3.m_upValue.text = basicAttr.basicDc.ToString();
            heroContent.m_baseAttr4.m_upValue.text = basicAttr.basicMdc.ToString();

            // Copies the panel-wide max state into each row. That state was set by RefreshHeroInfo
            // before the reply arrived, so it matches the hero the request was sent for.
            heroContent.m_baseAttr0.m_isMax.selectedIndex = heroContent.m_isMax.selectedIndex;
            heroContent.m_baseAttr1.m_isMax.selectedIndex = heroContent.m_isMax.selectedIndex;
            heroContent.m_baseAttr2.m_isMax.selectedIndex = heroContent.m_isMax.selectedIndex;
            heroContent.m_baseAttr3.m_isMax.selectedIndex = heroContent.m_isMax.selectedIndex;
            heroContent.m_baseAttr4.m_isMax.selectedIndex = heroContent.m_isMax.selectedIndex;
        }
        
        /// <summary>
        /// Plays the up and float clips on all five base rows. On the extra rows, the clips play
        /// only on tabs 2 and 3, and only when the row's up value is visible.
        /// </summary>
        public void PlayBaseAttrClip()
        {
            for (int i = 0; i < 5; i++)
            {
                UI_AttrItem item = heroContent.GetChild("baseAttr" + i) as UI_AttrItem;
                UICommonUtils.PlayOnceClip(item.m_upClip);
                UICommonUtils.PlayOnceClip(item.m_floatClip);
            }
            for (int i = 0; i < 5; i++)
            {
                UI_AttrItem item = heroContent.GetChild("extraAttr" + i) as UI_AttrItem;
                if (item.m_upValue.visible == false || heroContent.m_tab.selectedIndex == 0 || heroContent.m_tab.selectedIndex == 1)
                {
                    continue;
                }
                
                UICommonUtils.PlayOnceClip(item.m_upClip);
                UICommonUtils.PlayOnceClip(item.m_floatClip);
            }
        }

        /// 向神殿界面提供 标签页页签上的红点显示.
        public bool HaveRed()
        {
            // Reports a red dot when any of the first three tab buttons shows one. These dots are
            // set at the end of RefreshHeroInfo.
            return heroContent.m_tab0.GetChild("red").visible
                   || heroContent.m_tab1.GetChild("red").visible
                   || heroContent.m_tab2.GetChild("red").visible;
        }

        /// 刷新神灵信息相关界面数据.
        private void RefreshHeroInfo()
        {
            // Nothing can be drawn until SetHeroUpModel supplies a hero.
            if (heroUpModel == null)
            {
                return;
            }

            GameLog.LiInfo($"刷新神灵信息");
            // Computes the next wash target. Star levels run past 10 into the next rebirth at star
            // 0. For example, rebirth 1 with wash 4 gives (1, 5), and rebirth 1 with wash 10 gives
            // (2, 0).
            int starLv = heroUpModel.netData.washLv + 1;
            int rebirthLv = heroUpModel.netData.rebirthLv;
            if (starLv > 10)
            {
                starLv = 0;
                rebirthLv++;
            }
            // A null row means there is no next wash step. This hides the preview text below and
            // puts tab 2 into its max state.
            HeroPurifiAddBean addData = TableManagerExt.GetHeroPurifiAddData(rebirthLv, starLv);

            var h = heroContent;
            // Each label is a template. SetVar fills the named placeholder, and FlushVars applies
            // it.
            h.m_jobName.SetVar("value", heroUpModel.bagData.jobName).FlushVars();
            h.m_aptitude.SetVar("value", heroUpModel.GetAptitude().ToString()).FlushVars();
            h.m_level.SetVar("value", heroUpModel.netData.heroLv.ToString()).FlushVars();
            h.m_awakenNum.SetVar("value", heroUpModel.netData.awakenLv.ToString()).FlushVars();
            h.m_reincarnationNum.SetVar("rebirth", heroUpModel.netData.rebirthLv.ToString())
                .SetVar("star", heroUpModel.netData.washLv.ToString())
                .FlushVars();

            if (addData == null)
            {
                h.m_upReincarnationNum.visible = false;
            }
            else
            {
                h.m_upReincarnationNum.visible = true;
                h.m_upReincarnationNum.SetVar("rebirth", rebirthLv.ToString()).SetVar("star", starLv.ToString()).FlushVars();
            }

            h.m_selfFightPower.text = heroUpModel.fightPower.ToString();
            // The growth row for the hero's quality supplies the min–max range shown after power,
            // spirit and physique. Without a row, only the raw values are shown.
            HeroGrowUpBean bean = TableManagerExt.GetHeroGroupBean(heroUpModel.GetQuality());

            if (bean == null)
            {
                h.m_fixAttr0.text = $"力量：{heroUpModel.bagData.netData.power}";
                h.m_fixAttr1.text = $"精神：{heroUpModel.bagData.netData.spirit}";
                h.m_fixAttr2.text = $"体质：{heroUpModel.bagData.netData.physique}";
            }
            else
            {
                h.m_fixAttr0.text = $"力量：{heroUpModel.bagData.netData.power}({bean.attrMin}~{bean.attrMax})";
                h.m_fixAttr1.text = $"精神：{heroUpModel.bagData.netData.spirit}({bean.attrMin}~{bean.attrMax})";
                h.m_fixAttr2.text = $"体质：{heroUpModel.bagData.netData.physique}({bean.attrMin}~{bean.attrMax})";
            }

            // Base attribute values come from the hero DB by config id. Each row's label is the
            // name of a fixed attribute id from the attribute table.
            BasicAttributeStruct baseAttr = DB.HeroDB.GetHeroBaseAttrs(heroUpModel.cfgData.id);
            h.m_baseAttr0.m_value.text =
                $"{TableManager.GetAttrData(201).name}：{baseAttr.basicHp}";
            h.m_baseAttr1.m_value.text =
                $"{TableManager.GetAttrData(202).name}：{baseAttr.basicAtk}";
            h.m_baseAttr2.m_value.text =
                $"{TableManager.GetAttrData(206).name}：{baseAttr.basicMAtk}";
            h.m_baseAttr3.m_value.text =
                $"{TableManager.GetAttrData(204).name}：{baseAttr.basicDc}";
            h.m_baseAttr4.m_value.text =
                $"{TableManager.GetAttrData(208).name}：{baseAttr.basicMdc}";

            // Tab 0 draws the equipment slots and only requests fight attributes, not next-level
            // attributes.
            if (heroContent.m_tab.selectedIndex == 0)
            {
                RefreshEquipSlots();
                SocketRequests.GetHeroFightAttribute(heroUpModel.netData.id);
            }
            else if (heroContent.m_tab.selectedIndex == 1)
            {
                // A missing level row for heroLv + 1 means the hero is at the maximum level: the
                // confirm button and cost are hidden, and the max state (index 1) is set.
                SocketRequests.GetHeroNextAttribute(heroUpModel.netData.id);
                HeroLvBean lvData = TableManager.GetHeroLvData(heroUpModel.netData.heroLv + 1);
                if (lvData == null)
                {
                    h.m_heroConfirmBtn.visible = false;
                    h.m_upLevel.visible = false;
                    h.m_costMaterialIron.visible = false;
                    h.m_costMaterialIron.visible = false;
                    h.m_isMax.selectedIndex = 1;
                }
                else
                {
                    h.m_isMax.selectedIndex = 0;
                    h.m_heroConfirmBtn.visible = true;
                    h.m_upLevel.visible = true;
                    h.m_costMaterialIron.visible = true;
                    h.m_costMaterialIron.visible = true;
                    
                    h.m_heroConfirmBtn.GetChild("red").visible = heroUpModel.GetUpLevelError(1) == null;
                    ItemBean itemBean = TableManager.GetItemData(lvData.costItemTid);
                    int count = lvData.costItemCount;
                    int curCount = DB.BagDB.GetAmountByTID(lvData.costItemTid);
                    h.m_costMaterialIron.url = UICommonUtils.GetProperty32X32Url(itemBean.icon);
                    // The count turns red when the amount owned is below the cost and green
                    // otherwise. For example, 5/8 is red and 8/8 is green.
                    string color = curCount < count ? "#F93819" : "#0E8621";
                    h.m_costMaterialNum.text = $"[color={color}]{curCount}/{count}";
                    h.m_upLevel.text = (heroUpModel.netData.heroLv + 1).ToString();
                }

                // A hero in the view's upHeroEcho collection gets max state index 2, which
                // overrides the value set above. The same collection suppresses the tab 1 red dot
                // at the end of the refresh.
                if (view.upHeroEcho.Contains(heroUpModel.netData.id))
                {
                    h.m_isMax.selectedIndex = 2;
                }

                SocketRequests.GetHeroFightAttribute(heroUpModel.netData.id);
                GameLog.LiInfo($"请求战斗属性");
            }
            else if (heroContent.m_tab.selectedIndex == 2)
            {
                SocketRequests.GetHeroNextAttribute(heroUpModel.netData.id);
                
                // There are three cases. If the row for the current rebirth and wash level is
                // missing, the controls are hidden and the extra attributes are masked. If only
                // the next row is missing, the max state is shown. Otherwise the cost and a
                // current-versus-next comparison of extra attributes are shown.
                if (TableManagerExt.GetHeroPurifiAddData(heroUpModel.netData.rebirthLv, heroUpModel.netData.washLv) == null)
                {
                    h.m_heroConfirmBtn.visible = false;
                    h.m_costMaterialNum.visible = false;
                    h.m_costMaterialIron.visible = false;
                    SetUnknownExtraAttrs();
                }
                else if (addData == null)
                {
                    h.m_isMax.selectedIndex = 1;
                }
                else
                {
                    h.m_isMax.selectedIndex = 0;
                    GameLog.LiInfo($"转生等级: {addData.reincarnationLv}, 洗髓等级: {addData.washLv}");
                    h.m_heroConfirmBtn.visible = true;
                    h.m_costMaterialIron.visible = true;
                    h.m_costMaterialNum.visible = true;
                    
                    h.m_heroConfirmBtn.GetChild("red").visible = heroUpModel.GetPurifiError(1) == null;
                    ItemBean itemBean = TableManager.GetItemData(addData.costItemTid);
                    int count = addData.costItemCount;
                    int curCount = DB.BagDB.GetAmountByTID(addData.costItemTid);
                    h.m_costMaterialIron.url = UICommonUtils.GetProperty32X32Url(itemBean.icon);
                    string color = curCount < count ? "#F93819" : "#0E8621";
                    h.m_costMaterialNum.text = $"[color={color}]{curCount}/{count}";

                    // Compares extra attributes at the current level with those at the rolled-over
                    // next target computed at the top of this method.
                    Dictionary<int, double> currentRebirthtionExtraAttr =
                        DB.HeroDB.GetRebirthtionExtraAttr(heroUpModel.netData.rebirthLv, heroUpModel.netData.washLv);
                    Dictionary<int, double> nextRebirthtionExtraAttr =
                        DB.HeroDB.GetRebirthtionExtraAttr(rebirthLv, starLv);
                    SetExtraAttrs(currentRebirthtionExtraAttr, nextRebirthtionExtraAttr);
                }
                
                // Lights the first washLv stars. For example, washLv 3 selects indexes 0, 1 and 2.
                h.m_startList.ClearSelection();
                for (int index = 0; index < heroUpModel.netData.washLv; index++)
                {
                    h.m_startList.AddSelection(index, true);
                }
                // The label uses the same threshold of 10 as the analytics dot in
                // OnClickHeroConfirm.
                h.m_heroConfirmBtn.text = heroUpModel.netData.washLv < 10 ? "洗髓": "转生";
            }
            else if (heroContent.m_tab.selectedIndex == 3)
            {
                SocketRequests.GetHeroNextAttribute(heroUpModel.netData.id);
                
                // Shows the awaken level that the next action would reach.
                h.m_upAwakenLevel.text = $"+{heroUpModel.netData.awakenLv + 1}";
                
                // Compares awaken extra attributes at the current level with those at the next
                // level.
                Dictionary<int, double> currentRebirthtionExtraAttr =
                    DB.HeroDB.GetAwakenExtraAttr(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv);
                Dictionary<int, double> nextRebirthtionExtraAttr =
                    DB.HeroDB.GetAwakenExtraAttr(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv + 1);
                SetExtraAttrs(currentRebirthtionExtraAttr, nextRebirthtionExtraAttr);
                
                HeroQualityAddBean qualityAddData = TableManagerExt.GetHeroQualityAddData(heroUpModel.netData.heroId, heroUpModel.netData.awakenLv + 1);
                // Without a cost row for the next awaken level, the cost widgets are hidden and
                // the max state is shown.
                if (qualityAddData == null)
                {
                    h.m_costHeroIron.visible = false;
                    h.m_heroConfirmBtn.visible = false;
                    h.m_costMaterialIron.visible = false;
                    h.m_costHeroTip.visible = false;
                    h.m_costMaterialNum.text = "";
                    h.m_costMaterialNum.text = "";
                    h.m_costHeroNum.text = "";
                    h.m_isMax.selectedIndex = 1;
                }
                else
                {
                    h.m_isMax.selectedIndex = 0;
                    h.m_heroConfirmBtn.visible = true;
                    h.m_heroConfirmBtn.GetChild("red").visible = heroUpModel.GetAwakenError(1) == null;
                    h.m_costMaterialIron.visible = true;
                    h.m_costHeroTip.visible = true;
                    h.m_costHeroIron.visible = true;
                    
                    ItemBean itemBean = TableManager.GetItemData(qualityAddData.costItemTid);
                    int count = qualityAddData.costItemCount;
                    int curCount = DB.BagDB.GetAmountByTID(qualityAddData.costItemTid);
                    // The number of same-kind cards needed. It sets the color of the selected
                    // count and the limit in the selection popup.
                    int costHeroCount = qualityAddData.costHeroCount;

                    HeroBean heroBean = TableManager.GetHeroData(qualityAddData.costHeroTid);
                    h.m_costMaterialIron.url = UICommonUtils.GetProperty32X32Url(itemBean.icon);
                    h.m_costMaterialNum.text = $"{curCount}/{count}";
                    
                    string color1 = curCount < count ? "#F93819" : "#0E8621";
                    h.m_costMaterialNum.text = $"[color={color1}]{curCount}/{count}";

                    h.m_costHeroIron.url = UICommonUtils.GetHeroUrl84X84(heroBean.avatar);
                    // The selected card count is red below the cost and green at or above it, for
                    // example 1/2 is red and 2/2 is green.
                    string color = materials.Count < costHeroCount ? "#F93819" : "#0E8621";
                    h.m_costHeroNum.text = $"[color={color}]{materials.Count}/{costHeroCount}";
                    // The card tip shows only when the hero bag count reaches the required card
                    // count.
                    h.m_costHeroTip.visible = DB.HeroDB.GetBagCount() >= costHeroCount;
                    h.m_currentSkillDesc.text = DB.HeroDB.GetSkillTip(heroUpModel);
                }
            }

            // Tab dots are recomputed on every refresh. Tab 0 is derived from the slot red dots,
            // which keep their last values when tab 0 is not the one being drawn.
            heroContent.m_tab0.GetChild("red").visible = HaveEquipRed();
            if (view.upHeroEcho.Contains(heroUpModel.netData.id))
            {
                heroContent.m_tab1.GetChild("red").visible = false;
            }
            else
            {
                heroContent.m_tab1.GetChild("red").visible = heroUpModel.GetUpLevelError(1) == null;
            }

            heroContent.m_tab2.GetChild("red").visible = heroUpModel.GetPurifiError(1) == null;
            heroContent.m_tab3.GetChild("red").visible = heroUpModel.GetAwakenError(1) == null;
        }
        
        /// <summary>
        /// Returns true as soon as any of the seven equipment slots shows its red dot. A slot that
        /// cannot be cast is skipped.
        /// </summary>
        private bool HaveEquipRed()
        {
            for (int i = 1; i <= 7; i++)
            {
                UI_EquipSlotItem equipSlotItem =
                    heroContent.GetChild("equipSlots" + i) as UI_EquipSlotItem;
                if (equipSlotItem != null && equipSlotItem.m_red.visible)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Masks all five extra attribute rows with placeholder text and hides their up values. It
        /// leaves each row's own visibility unchanged.
        /// </summary>
        private void SetUnknownExtraAttrs()
        {
            for (int i = 0; i < 5; i++)
            {
                UI_AttrItem item = heroContent.GetChild("extraAttr" + i) as UI_AttrItem;
                if (item != null)
                {
                    item.m_value.text = "???：???";
                    item.m_upValue.text = "???";
                    item.m_upValue.visible = false;
                }
            }
        }

        /// <summary>
        /// Fills the extra attribute rows in order. The first pass covers ids present in both
        /// dictionaries, the second covers ids found only in the next dictionary, which are shown
        /// as rising from 0, and the remaining rows up to index 4 are hidden. Ids found only in the
        /// current dictionary get no row.
        /// </summary>
        private void SetExtraAttrs(Dictionary<int, double> currentExtraAttrs, Dictionary<int, double> nextExtraAttrs)
        {
            int extraAttrIndex = 0;
            foreach (int attrID in currentExtraAttrs.Keys.ToArray())
            {
                double currentAttrValue = currentExtraAttrs[attrID];
                
                if (nextExtraAttrs.ContainsKey(attrID))
                {
                    // The row index advances even when the row or its attribute data is missing,
                    // so that row is left as it was.
                    UI_AttrItem item = heroContent.GetChild("extraAttr" + extraAttrIndex++) as UI_AttrItem;

                    AttrBean attrData = TableManager.GetAttrData(attrID);
                    if (item != null && attrData != null)
                    {
                        item.visible = true;
                        if (attrData.unit == "%")
                        {
                            // Percentage attributes use the P0 format, which multiplies by 100 and
                            // rounds to whole numbers. For example, 0.15 displays as about 15%,
                            // with spacing that depends on the culture.
                            item.m_value.text = $"{attrData.name}：{currentAttrValue:P0}";
                            item.m_upValue.text = $"{nextExtraAttrs[attrID]:P0}"; 
                        }
                        else
                        {
                            item.m_value.text = $"{attrData.name}：{currentAttrValue}{attrData.unit}";
                            item.m_upValue.text = $"{nextExtraAttrs[attrID]}{attrData.unit}"; 
                        }
                        // The up value and arrow show only when the next value is strictly greater
                        // than the current one.
                        item.m_upValue.visible = nextExtraAttrs[attrID] > currentAttrValue;
                        item.m_arrow.visible = item.m_upValue.visible;
                    }
                }
            }
            
            foreach (int attrID in nextExtraAttrs.Keys.ToArray())
            {
                // Despite its name, this variable holds the next value, because the id has no
                // current entry.
                double currentAttrValue = nextExtraAttrs[attrID];
                
                if (currentExtraAttrs.ContainsKey(attrID) == false)
                {
                    UI_AttrItem item = heroContent.GetChild("extraAttr" + extraAttrIndex++) as UI_AttrItem;

                    AttrBean attrData = TableManager.GetAttrData(attrID);
                    if (item != null && attrData != null)
                    {
                        item.visible = true;
                        if (attrData.unit == "%")
                        {
                            item.m_value.text = $"{attrData.name}：0%";
                            item.m_upValue.text = $"{currentAttrValue:P0}"; 
                        }
                        else
                        {
                            item.m_value.text = $"{attrData.name}：0{attrData.unit}";
                            item.m_upValue.text = $"{currentAttrValue}{attrData.unit}"; 
                        }
                        // New attributes always count as an increase, so the up value and arrow
                        // are shown.
                        item.m_upValue.visible = true;
                        item.m_arrow.visible = item.m_upValue.visible;
                    }
                }
            }

            // Hides the rows that were not used. For example, if three rows were filled, rows 3
            // and 4 are hidden.
            for (int i = extraAttrIndex; i < 5; i++)
            {
                UI_AttrItem item = heroContent.GetChild("extraAttr" + i) as UI_AttrItem;
                if (item != null)
                {
                    item.visible = false;
                    item.m_upValue.visible = false;
                }
            }
        }
    }
}
