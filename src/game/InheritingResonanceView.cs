/*
 * Shows the resonance screen: five top heroes, and one row per resonance config entry that is
 * paired with the server slot at the same position. OnOpen loads the config table, asks the server
 * for the echo list and registers handlers for the list, link, break and buy-slot responses. It
 * also starts a one-second loop that re-renders the slot list so cooldown countdowns move. Each
 * slot renders as locked, empty (possibly cooling down) or occupied. Clicking it opens
 * HeroResonanceLockTipsView, PrepareWarView or PrepareWarTipsView in those three cases, and
 * OnClose stops the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.manager;
using com.fentavan.mvc;
using FairyGUI;
using game.common;
using game.constant;
using game.fairy;
using game.model;
using game.protocol;
using game.ui.InheritingResonance;
using Script.core.u3d.tick;
using Script.game.constant;
using UnityEngine;
using XLua;

namespace game
{
    public class InheritingResonanceView: FairyBaseView<UI_InheritingResonanceView,object,object>
    {
        public static readonly string Name = typeof(InheritingResonanceView).FullName;
        public List<HeroUpModel> heroUpModels;
        /// <summary>
        /// Cached echo list: heroId is the hero being resonated, ids holds the slots in order and
        /// topIds the top heroes; it is re-read from HeroDB whenever a list response arrives.
        /// </summary>
        private proto.HeroEchoListResponse heroEchoListResponse;
        /// <summary>
        /// Config rows from the Resonance table; row i describes slot i, and the row count, not the
        /// server slot count, sets how many slot items are shown.
        /// </summary>
        private List<tab.ResonanceBean> resonanceList;
        private List<HeroUpModel> upHeros;
        /// <summary>
        /// Timer handle from DoLoop, kept so OnClose can clear the loop; -1 before the first start.
        /// </summary>
        private int tick = -1;
        /// <summary>
        /// Click payload handed to PrepareWarTipsView and HeroResonanceLockTipsView; type copies
        /// the controller page the slot was rendered with.
        /// </summary>
        public class Arg
        {
            public int type;
            public string upUid;
            public tab.ResonanceBean cfg;
            public string id;
        }
        
        public InheritingResonanceView()
        {
            this.resPath = "ui/InheritingResonance";
            this.lv = com.fentavan.mvc.MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            InheritingResonanceBinder.BindAll();
            InitContainer(UI_InheritingResonanceView.CreateInstance());
            // Renderers must be in place before any numItems assignment, because setting numItems
            // on a FairyGUI list renders its items at once.
            container.m_preHeroList.itemRenderer = PreHeroRender;
            container.m_shareHeroList.itemRenderer = ShareHeroRender;
            container.m_closeBtn.onClick.Add(CloseView);
            InitTopTips();
        }

        private void InitTopTips()
        {
            var rulesBean = TableManager.GetRulesData(114);
            container.m_topTips.text = rulesBean.txt;
        }

        private void CloseView(EventContext context)
        {
            Close();
            Mvc.Send(NC.FunctionGuide_CheckView);
        }

        public override void OnOpen(object param)
        {
            InitData();
            SocketRequests.HeroEchoList();
            // Reads the copy already cached in HeroDB so the timer's renders have data before the
            // requested list arrives.
            heroEchoListResponse = DB.HeroDB.heroEchoListResponse;
            onCmd(CmdConst.S_HeroEchoList, InitShareHeroList);
            onCmd(CmdConst.S_HeroEchoLink, HeroEchoLink);
            onCmd(CmdConst.S_HeroEchoBreak, HeroEchoBreak);
            onCmd(CmdConst.S_HeroEchoBuySlot, HeroEchoBuySlot);
            // Re-assigning numItems every 1000 ms re-runs ShareHeroRender, which recomputes each
            // cooldown text from the current timestamp.
            tick = UnityTick.timer.DoLoop(1000, TimeComplete, tick);
        }

        private void TimeComplete()
        {
            container.m_shareHeroList.numItems = resonanceList.Count;
        }

        private void HeroEchoBuySlot(object data)
        {
            var backData = (proto.HeroEchoBuySlotResponse)data;
            // Buying a slot changes the slot list, so the list is requested again and
            // InitShareHeroList redraws it.
            SocketRequests.HeroEchoList();
        }

        private void HeroEchoBreak(object data)
        {
            var backData = (proto.HeroEchoBreakResponse)data;
        }

        private void HeroEchoLink(object data)
        {
            var backData = (proto.HeroEchoLinkResponse) data;
            GameLog.DalrovioDebug("共鸣链接返回");
        }

        private void InitShareHeroList(object data)
        {
            var backData = (proto.HeroEchoListResponse)data;
            GameLog.DalrovioDebug("view-共鸣列表返回");
            // The response payload is not used; the view takes the copy HeroDB holds.
            heroEchoListResponse = DB.HeroDB.heroEchoListResponse;
            container.m_shareHeroList.numItems = resonanceList.Count;
            InitPowerList();
        }

        private void ShareHeroRender(int index, GObject item)
        {
            var bean = resonanceList[index];
            var ui = FairyILRObject.Cast<UI_PreHeroItem>(item);
            var arg = new Arg();
            arg.cfg = bean;
            arg.id = heroEchoListResponse.heroId;
            // Rows past the server's slot count are locked: with 3 slots, indexes 3 and up (the
            // 4th row on) get page 2 and the unlock handler.
            if (index+1 > heroEchoListResponse.ids.Count)
            {
                arg.type = ui.m_isAddBtn.selectedIndex = 2;
                ui.m_lockBtn.data = arg;
                ui.m_lockBtn.onClick.Set(UnLockHero);
                return;
            }

            var upId = heroEchoListResponse.ids[index].echoHeroId;
            // An echoHeroId of "0" marks an empty slot that can take a hero.
            if (upId == "0")
            {
                //可添加状态
                var coolingTime = heroEchoListResponse.ids[index].coolingTime;
                // cd is treated as seconds and the timestamps as milliseconds, so the slot cools
                // until coolingTime + cd*1000.
                if (bean.cd * 1000 + coolingTime > TimeUtils.GetCurrentTimestamp())
                {
                    //大于当前时间戳，在冷却中
                    ui.m_time.visible = true;
                    var nowTime = TimeUtils.GetCurrentTimestamp();
                    // Example: cd 3600 and coolingTime 600000 ms before now give (3600000 -
                    // 600000)/1000 = 3000 seconds, shown as "00:50:00".
                    var second = (coolingTime + bean.cd * 1000 - nowTime)/1000;
                    var span = new TimeSpan(0, 0,(int)second);
                    // Hours come from the floored TotalHours, so 90000 seconds shows "25:00:00"
                    // rather than wrapping at a day.
                    ui.m_time.text =
                        $"{Math.Floor(span.TotalHours).ToString().PadLeft(2,'0')}:{span.Minutes.ToString().PadLeft(2,'0')}:{span.Seconds.ToString().PadLeft(2,'0')}";
                }
                else
                {
                    ui.m_time.visible = false;
                }
                ui.m_isAddBtn.selectedIndex = 1;
                arg.type = ui.m_isAddBtn.selectedIndex = 1;
                ui.m_addBtn.data = heroEchoListResponse.ids[index];
                ui.m_addBtn.onClick.Set(AddHero);
                return;
            }

            ui.m_isAddBtn.selectedIndex = 0;
            arg.type = ui.m_isAddBtn.selectedIndex;
            var heroUpModel = DB.HeroDB.GetHeroUpModelByUID(upId);
            UICommonUtils.SetHeroAvatar(ui.m_heroHeadBtn, heroUpModel);
            arg.upUid = upId;
            ui.m_campType.url = UICommonUtils.GetCampIconUrl(heroUpModel.cfgData.camp);
            ui.m_damageType.url = UICommonUtils.GetDamageUrl(heroUpModel.cfgData.damageType);
            ui.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(heroUpModel.cfgData.job);
            ui.m_name.text = heroUpModel.cfgData.name;
            ui.m_heroHeadBtn.data = arg;
            ui.m_heroHeadBtn.onClick.Set(HeroClick);
        }

        private void HeroClick(EventContext context)
        {
            // Every occupied slot stores its Arg on the head button, so the sender's data carries
            // the config row, slot hero uid and resonated hero id.
            var arg = (Arg) ((GObject) context.sender).data;
            Mvc.Open(PrepareWarTipsView.Name,arg);
        }
        private void AddHero(EventContext context)
        {
            DotManager.PlayerDot(DotConst.InheritingResonance_jiahaoBtn);
            var data = (proto.HeroEchoListStruct) ((GObject) context.sender).data;
            GameLog.DalrovioDebug($"被共鸣的id：{heroEchoListResponse.heroId}");
            // The slot's position is found by looking the clicked struct up in HeroDB's list. The
            // cooldown is checked again here because the displayed countdown only refreshes once a
            // second.
            var index = DB.HeroDB.heroEchoListResponse.ids.IndexOf(data);
            
            //判断槽位是否在冷却
            if (resonanceList[index].cd * 1000 + data.coolingTime > TimeUtils.GetCurrentTimestamp())
            {
                GameLog.DalrovioDebug("在冷却中");
                return;
            }
            // Passes the resonated hero, all slots, the chosen slot id and the top hero ids so
            // PrepareWarView can exclude heroes already in use.
            Mvc.Open(PrepareWarView.Name,new PrepareWarView.Arg()
            {
                id = heroEchoListResponse.heroId,
                idList = heroEchoListResponse.ids,
                pointId = data.id,
                pre5List = heroEchoListResponse.topIds
            });
        }

        private void UnLockHero(EventContext context)
        {
            var data = (Arg) ((GObject) context.sender).data;
            // Only the next slot after the existing ones can be unlocked: with 3 slots, config id
            // 4 opens the unlock tips while id 5 shows the "unlock the previous slot" popup.
            var count = heroEchoListResponse.ids.Count;
            //加1后不满足条件
            if (data.cfg.id > count+1)
            {
                Mvc.Open(MessagePopupView.Name,"请解锁上一个槽位");
                return;
            }
            Mvc.Open(HeroResonanceLockTipsView.Name,data);
        }

        private void InitData()
        {
            heroUpModels = DB.HeroDB.GetUpList();
            heroUpModels.Sort(SortConst.HeroUpSort2);
            var dic = TableManager.GetTable<tab.ResonanceBean>("Resonance");
            // Slot pairing follows the dictionary's value enumeration order.
            resonanceList = dic.Values.ToList();
        }

        private void InitPowerList()
        {
            upHeros = DB.HeroDB.GetHeroEchoTopHero();
            // Always five items; PreHeroRender shows page 3 for positions that topIds does not
            // fill.
            container.m_preHeroList.numItems = 5;
            GameLog.DalrovioDebug($"top英雄数量：{heroEchoListResponse.topIds.Count}");
        }
        
        private void PreHeroRender(int index, GObject item)
        {
            var ui = FairyILRObject.Cast<UI_PreHeroItem>(item);
            if (index+1 > heroEchoListResponse.topIds.Count)
            {
                ui.m_isAddBtn.selectedIndex = 3;
                return;
            }

            ui.m_isAddBtn.selectedIndex = 0;
            // upHeros is read by position, alongside the topIds count check above.
            var uPheroModel = upHeros[index];
            UICommonUtils.SetHeroAvatar(ui.m_heroHeadBtn, uPheroModel);
            ui.m_campType.url = UICommonUtils.GetCampIconUrl(uPheroModel.cfgData.camp);
            ui.m_damageType.url = UICommonUtils.GetDamageUrl(uPheroModel.cfgData.damageType);
            ui.m_jobType.url = UICommonUtils.GetWhiteJobIconUrl(uPheroModel.cfgData.job);
            ui.m_name.text = uPheroModel.cfgData.name;
        }

        public override void OnClose()
        {
            // Without clearing, the loop would keep setting numItems on the closed view.
            UnityTick.timer.ClearTimer(tick);
        }
    }
    
}
