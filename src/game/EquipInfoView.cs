/*
 * Shows one owned equipment model and the actions on it. OnOpen stores the NewEquipModel and its
 * assistant attribute list, and RefreshUI fills in the icon, score, main attribute, attribute
 * list, suit progress, wearer and lock state. Init subscribes to NC.EquipDB_Refresh, which
 * re-reads the list from the same model and redraws. The buttons open other views or send socket
 * requests: intensify, change, discharge through DischargeEquipTipsView with DischargeEquip as its
 * callback, a lock toggle throttled for one second, and sell. Sell is refused for worn or locked
 * items.
 */
using com.fentavan.mvc;
using FairyGUI;
using System;
using System.Collections.Generic;
using game.fairy;
using game.module.EquipFitter;
using game.protocol;
using game.tab;
using Script.core.u3d.tick;
using UnityEngine;
using game.ui.EquipInfo;

namespace game
{

    public class EquipInfoView : FairyBaseView<UI_EquipInfoView, object, object>
    {
        public new static readonly string Name = typeof(EquipInfoView).FullName;

        private NewEquipModel equip;

        public EquipInfoView()
        {
            resPath = "ui/EquipInfo";
            layer   = MvcConst.Main_Top_Layer;
            lv = MvcConst.View_Lv_2;
        }

        public override void Init()
        {
            EquipInfoBinder.BindAll();

            InitContainer(UI_EquipInfoView.CreateInstance());

            // Unlike DischargeEquipTipsView, this mask variant lets the view be closed from the
            // background.
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);

            OnMvc(NC.EquipDB_Refresh, EquipDB_Refresh);

            // The list renders through AttrRender by index, so attrList must be set before
            // numItems is assigned.
            container.m_attrList.itemRenderer = AttrRender;

            container.m_intensifyBtn.onClick.Add(OnClickIntensifyBtn);
            container.m_changeBtn.onClick.Add(OnClickChangeBtn);
            container.m_dischargeBtn.onClick.Add(OnClickDischargeBtn);
            container.m_lockBtn.onClick.Add(OnClickLockBtn);
            container.m_sellBtn.onClick.Add(OnClickSellBtn);
        }

        private void OnClickSellBtn(EventContext context)
        {
            // The worn check comes first, so an item that is both worn and locked shows the worn
            // message.
            if (equip.Hero()!= null)
            {
                Mvc.Open(MessagePopupView.Name,"无法出售佩戴中的装备。");
                return;
            }
            if (equip.haveLock == 1)
            {
                Mvc.Open(MessagePopupView.Name,"无法出售保护中的装备。");
                return;
            }
            SocketRequests.ShowSellAcquire(new []{equip.uid},2);
        }

        private bool lockInterval;

        private void OnClickLockBtn(EventContext context)
        {
            // While the flag is set, further clicks show a "too fast" message and send nothing.
            if (lockInterval== false)
            {
                // The request asks for the opposite of the current haveLock: 0 sends 1, and any
                // other value sends 0.
                if (equip.haveLock == 0)
                {
                    SocketRequests.BagEquipLock(1, equip.uid);
                }
                else
                {
                    SocketRequests.BagEquipLock(0, equip.uid);
                }
                lockInterval = true;
                // ClearLockInterval clears the flag after the delay; the flag is an instance field, so one
                // pending timer covers the view.
                UnityTick.timer.DoOnce(1000, ClearLockInterval);
            }
            else
            {
                Mvc.Open(MessagePopupView.Name, "点击过快。");
            }
        }

        private void ClearLockInterval()
        {
            lockInterval = false;
        }

        private List<AttrModel> attrList;

        private void AttrRender(int index, GObject item)
        {
            var attrData = attrList[index];
            var progress = FairyILRObject.Cast<UI_EquipInfoAttrItem>(item);
            progress.m_attrName.text = attrData.name;
            // Percent values are floored after scaling, so 0.127 shows as "12%". The bar's max and
            // value use the same scaling, so the fill ratio stays the same as for raw values.
            progress.m_attrNum.text  = attrData.unit == "%" ? $"{Math.Floor(attrData.value * 100)}%" : $"{attrData.value}";
            progress.m_currentBar.max = attrData.unit == "%" ? Math.Floor(attrData.maxValue*100) : attrData.maxValue;
            progress.m_currentBar.value = attrData.unit == "%" ? Math.Floor(attrData.value*100) : attrData.value;
        }

        private void OnClickDischargeBtn(EventContext context)
        {
            // The cost depends only on the equipment level. Its number is built into both the
            // message and the button title.
            var unloadNum = DB.NewEquipDB.GetUnloadMoney(equip.lv);
            // For unworn equipment the click does nothing, and RefreshUI also disables this button
            // in that case.
            if (equip.Hero() != null)
            {
                var item = TableManager.GetXQItemData(3);
                Mvc.Open(DischargeEquipTipsView.Name, new DischargeEquipParam()
                {
                    content="卸下装备需要消耗"+unloadNum+item.name+"。确定要卸下吗？",
                    expendNum = unloadNum,
                    callBack  = DischargeEquip
                });
            }
        }

        private void DischargeEquip()
        {
            // The wearer is read again when the confirm callback runs, not when the popup was
            // opened.
            SocketRequests.NewDisboardEquip(equip.Hero().uid, equip.uid);
        }

        private void OnClickChangeBtn(EventContext context)
        {
            if (equip.Hero() != null)
            {
                // The fitter view opens for the current wearer and this equipment's part.
                Mvc.Open(EquipFitterView.Name,new EquipFitterViewArg(equip.Hero(),equip.partTid));
            }
        }

        private void OnClickIntensifyBtn(EventContext context)
        {
            Mvc.Open(EquipIntensifyView.Name,equip);
        }

        private void EquipDB_Refresh(object data)
        {
            // The list is re-read from the model, so a replaced list object is picked up before
            // redrawing.
            attrList = equip.assistantAttrList;
            RefreshUI();
        }

        public override void OnOpen(object param)
        {
            equip = (NewEquipModel) param;
            attrList = equip.assistantAttrList;
            RefreshUI();
        }

        private void RefreshUI()
        {
            UICommonUtils.SetNewEquipIcon(container.m_equip, equip);
            container.m_equipName.text = equip.name;
            container.m_scoreText.text = equip.fightPower.ToString();

            container.m_equipDescribeText.text = equip.describe;

            container.m_mainAttrName.text = equip.currentMainAttr.name;
            // Unlike the assistant list, the main percent value is scaled but not floored.
            container.m_mainAttrNum.text = equip.currentMainAttr.unit == "%"
                    ? $"{equip.currentMainAttr.value * 100}%"
                    : $"{equip.currentMainAttr.value}";

            // Assigning numItems makes the list call AttrRender for the rows it shows.
            container.m_attrList.numItems = attrList.Count;

            container.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(equip.suitTid);
            var xqEquipSuitData = TableManager.GetXQEquipSuitData(equip.suitTid);

            if (xqEquipSuitData != null)
            {
                // The suit name is followed by "(active pieces/piece_num)". The active count comes
                // from DB.NewEquipDB for this suit and equipment.
                container.m_suitName.text =
                        $"{equip.suitName}   （{DB.NewEquipDB.GetThisEquipActivateSuitNum(xqEquipSuitData, equip)}/{xqEquipSuitData.piece_num}）";
                container.m_suitDescribe.text = xqEquipSuitData.describe;
            }

            // m_isWear index 0 is the unworn state and index 1 is the worn state. Change and
            // discharge are enabled only while the equipment is worn.
            if (equip.Hero() == null)
            {
                container.m_isWear.selectedIndex = 0;
                container.m_changeBtn.enabled    = container.m_dischargeBtn.enabled = false;
            }
            else
            {
                container.m_changeBtn.enabled    = container.m_dischargeBtn.enabled = true;
                container.m_isWear.selectedIndex = 1;
                var hero = equip.Hero();
                container.m_heroName.text = hero.name;
                UICommonUtils.SetNewHeroIcon(container.m_heroIcon, hero);
            }

            container.m_lockBtn.icon = equip.haveLock == 1 ? UICommonUtils.GetEquipInfoUrl("lock")
                    : UICommonUtils.GetEquipInfoUrl("unlock");
            // The sell button is enabled only at haveLock 0; OnClickSellBtn checks the lock again.
            container.m_sellBtn.enabled = equip.haveLock == 0;
        }
    }
}
