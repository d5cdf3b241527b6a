/*
 * Shows one hero's detail panel (job, level, experience, power, stars, affinity, eight attributes,
 * six equipment slots, three suit rows and server rank) and lets the player step through a hero
 * list and jump to related views. OnOpen takes the hero and list from a HeroViewArg or from the
 * hero database, then RefreshHeroUI and RefreshEquip fill the container. The same pair runs again
 * after the next and previous buttons and when the equipment or hero database notifications
 * arrive. The attribute and suit lists draw rows through AttrRender and SuitRender, which read the
 * current hero field at draw time. Init creates the container and binds handlers before OnOpen
 * runs, and four button lookups are registered with MessageManager on open and removed in OnClose.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.module;
using game.tab;
using game.ui.Common;
using game.ui.HeroDetails;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
    public class HeroDetailsView : FairyBaseView<UI_HeroDetailsView, object, object>
    {
        public static readonly string Name = typeof(HeroDetailsView).FullName;
      
        /// <summary>
        /// The hero being shown; every refresh and row renderer reads it, so it must be set before
        /// RefreshHeroUI runs.
        /// </summary>
        private NewHeroModel hero;
        /// <summary>
        /// The heroes that next and previous cycle through, also passed on to the foster, talent
        /// and intimacy views.
        /// </summary>
        private List<NewHeroModel> heroList;			//所有英雄

        /// <summary>
        /// Table row for hero.tid, reloaded on each RefreshHeroUI and used for the job name and
        /// positioning text.
        /// </summary>
        private XqHeroRoleBean heroBean;

        public HeroDetailsView()
        {
            resPath = "ui/HeroDetails";
            lv = MvcConst.View_Lv_2;
        }


        public override void Init()
        {
            HeroDetailsBinder.BindAll();
            InitContainer(UI_HeroDetailsView.CreateInstance());
            // The four tab buttons start untouchable and are enabled once after the
            // GameConfig.timer delay, so they cannot be pressed as the view appears.
            container.m_heroInfoBtn.touchable = false;
            container.m_heroFosterBtn.touchable = false;
            container.m_talentBtn.touchable = false;
            container.m_intimacyBtn.touchable = false;
            Script.core.u3d.tick.UnityTick.timer.DoOnce(GameConfig.timer, delegate ()
            {
                container.m_heroInfoBtn.touchable = true;
                container.m_heroFosterBtn.touchable = true;
                container.m_talentBtn.touchable = true;
                container.m_intimacyBtn.touchable = true;
            }, 0);

            // Both renderers read the hero field when rows are drawn, so setting numItems after
            // hero changes redraws them for the new hero.
            container.m_attrList.itemRenderer = AttrRender;
            container.m_suitList.itemRenderer = SuitRender;

            // Either notification re-runs both refreshes for the current hero; OnClose
            // unsubscribes both.
            OnMvc(NC.EquipDB_Refresh, EquipDB_Refresh);
            OnMvc(NC.HeroDBUpDate, HeroDBUpDate);

            container.m_lastBtn.onClick.Add(OnClickLastBtn);
            container.m_nextBtn.onClick.Add(OnClickNextBtn);
            container.m_EquipFitterBtn.onClick.Add(OnClickEquipFitterBtn);
            container.m_heroFosterBtn.onClick.Add(OnClickHeroFosterBtn);
            container.m_talentBtn.onClick.Add(OnClickTalentBtn);
            container.m_intimacyBtn.onClick.Add(OnClickIntimacyBtn);
            container.m_closeBtn.onClick.Add(Close);
            container.m_skillBtn.onClick.Add(OnClickSkillBtn);
            container.m_favorabilityBar.onClick.Add(OnClickFavorabilityBar);
            container.m_tipsBtn.onClick.Add(OnClickTipsBtn);
            container.m_mask.onClick.Add(OnClickMask);
        }

        private void OnClickEquipFitterBtn(EventContext context)
        {
            // Opens the equipment fitter with part id 1 as its starting slot.
            EquipFitterViewArg fitterViewArg = new EquipFitterViewArg(hero, 1);
            Mvc.Open(game.module.EquipFitter.EquipFitterView.Name, fitterViewArg);
        }




        /// <summary>
        /// These four lookups hand the button objects to whoever queries the MessageManager key of
        /// the same name; they are added in OnOpen and AddListenNow and removed in OnClose.
        /// </summary>
        private object HeroViewHeroFosterBtn(object arg)
        {
            return container.m_heroFosterBtn;
        }

        private object HeroViewIntimacyBtn(object arg)
        {
            return container.m_intimacyBtn;
        }

        private object HeroViewTalentBtn(object arg)
        {
            return container.m_talentBtn;
        }

        private object HeroViewHeroInfoButton(object arg)
        {
            return container.m_heroInfoBtn;
        }

        public override void OnClose()
        {
            base.OnClose();
            MessageManager.RemoveListenFunc("HeroViewHeroInfoButton");
            MessageManager.RemoveListenFunc("HeroViewTalentBtn");
            MessageManager.RemoveListenFunc("HeroViewIntimacyBtn");
            MessageManager.RemoveListenFunc("HeroViewHeroFosterBtn");


            Mvc.Off(NC.EquipDB_Refresh, EquipDB_Refresh);
            Mvc.Off(NC.HeroDBUpDate, HeroDBUpDate);
        }

        private void OnClickMask(EventContext context)
        {
            // The m_isShowTips controller uses 1 for tips shown and 0 for hidden, so a click on
            // the mask undoes the tips button.
            container.m_isShowTips.selectedIndex = 0;
        }

        private void OnClickTipsBtn(EventContext context)
        {
            container.m_isShowTips.selectedIndex = 1;
        }

        private void OnClickFavorabilityBar(EventContext context)
        {
            // Opens the intimacy view on top while this view stays open, unlike
            // OnClickIntimacyBtn, which closes it first.
            Mvc.Open(HeroIntimacyView.Name, new HeroViewArg(heroList, hero));
        }

        private void OnClickSkillBtn(EventContext context)
        {
            Mvc.Open(SkillInfoView.Name, hero);
        }

        private void OnClickNextBtn(EventContext context)
        {
            // Moves only when the current hero is in the list, and wraps at the end: with five
            // heroes, index 4 goes to 0.
            if (heroList.IndexOf(hero) != -1)
            {
                int index = heroList.IndexOf(hero);
                if (index == heroList.Count - 1)
                {
                    index = 0;
                }
                else
                {
                    index++;
                }
                hero = heroList[index];
                RefreshHeroUI();
                RefreshEquip();
            }
        }

        private void OnClickLastBtn(EventContext context)
        {
            if (heroList.IndexOf(hero) != -1)
            {
                int index = heroList.IndexOf(hero);
                // Wraps at the start: index 0 goes to Count - 1, for example 4 in a list of five.
                if (index == 0)
                {
                    index = heroList.Count - 1;
                }
                else
                {
                    index--;
                }
                hero = heroList[index];
                RefreshHeroUI();
                RefreshEquip();
            }
        }

        private void OnClickIntimacyBtn(EventContext context)
        {
            // This view closes before the target opens, and the target gets the same list and
            // hero; OnOpen here in turn closes these three views.
            Close();
            Mvc.Open(HeroIntimacyView.Name, new HeroViewArg(heroList, hero));
        }

        private void OnClickTalentBtn(EventContext context)
        {
            Close();
            Mvc.Open(TalentView.Name, new HeroViewArg(heroList, hero));
        }

        private void OnClickHeroFosterBtn(EventContext context)
        {
            Close();
            Mvc.Open(HeroFosterView.Name, new HeroViewArg(heroList, hero));
        }
        /// <summary>
        /// RefreshEquip sets numItems to 3, so rows past the end of hero.suitList show the inactive
        /// placeholder. A listed suit sets m_isActivate to 1 but shows its icon and name only when
        /// value reaches maxValue; value 2 of maxValue 4 still shows the placeholder text.
        /// </summary>
        private void SuitRender(int index, GObject item)
        {
            UI_SuitItem ui = FairyILRObject.Cast<UI_SuitItem>(item);
            if (index > hero.suitList.Count - 1)
            {
                ui.m_isActivate.selectedIndex = 0;
                ui.m_suitIcon.url = "";
                ui.m_name.text = "没有套装效果";
            }
            else
            {
                SuitModel suit = hero.suitList[index];
                ui.m_isActivate.selectedIndex = 1;
                if (suit.value >= suit.maxValue)
                {
                    ui.m_suitIcon.url = UICommonUtils.GetEquipSuitUrl(suit.tid);
                    ui.m_name.text = suit.name;
                }
                else
                {
                    ui.m_suitIcon.url = "";
                    ui.m_name.text = "没有套装效果";
                }
            }
        }

   

        private void HeroDBUpDate(object data)
        {
            RefreshHeroUI();
            RefreshEquip();
        }

        private void EquipDB_Refresh(object data)
        {
            RefreshHeroUI();
            RefreshEquip();
        }

        /// <summary>
        /// panelAttrList and baseAttrList are read at the same index, and RefreshHeroUI sets
        /// numItems to 8, so both lists need at least eight entries.
        /// </summary>
        private void AttrRender(int index, GObject item)
        {
            UI_AttrValue ui = FairyILRObject.Cast<UI_AttrValue>(item);
            HeroAttrModel panelAttr = hero.panelAttrList[index];
            HeroAttrModel baseAttr = hero.baseAttrList[index];
            ui.m_attrName.text = panelAttr.name;
            // A zero origin value prints "0" instead of valueStr.
            ui.m_attrNum.text = panelAttr.valueOrigin == 0 ? "0" : panelAttr.valueStr;
            // When the panel value differs from the base value, a second text shows
            // panelAttr.LoseValue of the base value; equal values hide it.
            if (baseAttr.valueOrigin != panelAttr.valueOrigin)
            {
                ui.m_isShowNext.selectedIndex = 1;
                ui.m_nextAttrNum.text = panelAttr.LoseValue(baseAttr.valueOrigin);
            }
            else
            {
                ui.m_isShowNext.selectedIndex = 0;
            }

        }

        public override void OnOpen(object param)
        {
            // Closes the sibling views the tab buttons open and opens NewHeroBagView alongside
            // this view.
            Mvc.Close(HeroFosterView.Name, false);
            Mvc.Close(TalentView.Name, false);
            Mvc.Close(HeroIntimacyView.Name, false);
            Mvc.Open(NewHeroBagView.Name, null);
            // The same four lookups are registered again one frame later by AddListenNow.
            MessageManager.AddListenFunc("HeroViewHeroInfoButton", HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn", HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn", HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn", HeroViewHeroFosterBtn);
            HeroViewArg arg = null;
            // With an argument, its hero is used together with its list, or the full database list
            // when that list is null.
            if (param != null)
            {
                arg = (HeroViewArg)param;
                hero = arg.hero;

                if (arg.heroList != null)
                    heroList = arg.heroList;
                else
                    heroList = DB.NewHeroDB.GetHeroList();
            }
            else
            {
                // Without an argument, the first hero of the database list is shown, so that list
                // must not be empty here.
                heroList = DB.NewHeroDB.GetHeroList();
                arg = new HeroViewArg(heroList, heroList[0]);
                hero = arg.hero;
                heroList = arg.heroList;
            }
            RefreshHeroUI();
            RefreshEquip();
            Main.instance.StartCoroutine(AddListenNow());
            // The navigation arrows are shown only when there is more than one hero to step
            // through.
            container.m_lastBtn.visible = container.m_nextBtn.visible = heroList.Count > 1;
        }

        private IEnumerator AddListenNow()
        {
            // Waits one frame before registering the four lookups again.
            yield return null;
            MessageManager.AddListenFunc("HeroViewHeroInfoButton", HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn", HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn", HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn", HeroViewHeroFosterBtn);
        }


        /// <summary>
        /// 刷新英雄信息
        /// </summary>
        private void RefreshHeroUI()
        {
            heroBean = TableManager.GetXqHeroRoleData(hero.tid);

            container.m_jobName.text = heroBean.jobstr;
            container.m_jobType.text = "（" + heroBean.positioning + "）";
            container.m_heroLv.text = string.Format("等级：{0}/{1}", hero.level, hero.maxLevel);
            container.m_fightPower.text = string.Format("战斗力：{0}", hero.fightPower);
            container.m_skillBtn.title = hero.skill1 != null ? hero.skill1.name : "";

            container.m_FosterRed.visible = hero.FosterRed;
            container.m_heroIcon.SetSprite("atlas_hero_fight_paint", hero.icon);
            // Sprite names are built from hero fields: the job icon key joins campTid and jobTid,
            // so camp 2 and job 3 give "job_23".
            container.m_frame.SetSprite("atlas_fight", "color" + hero.quality);
            container.m_jobIcon.SetSprite("atlas_hero_job_icon", "job_" + hero.campTid + hero.jobTid);
            container.m_heroName.text = hero.name;
            UICommonUtils.SetHeroStar(container.m_heroStarList, hero.quality, hero.star, hero.awakenLv);
            container.m_attrList.numItems = 8;
            // Intimacy is split into levels of 160: an intimacy of 350 gives level 2 and a bar at
            // 30 of 160.
            container.m_favorabilityBar.max = 160;
            container.m_favorabilityBar.value = hero.intimacy % 160;
            container.m_favorabilityLv.text = (hero.intimacy / 160).ToString();
            // At max level both bars are set to 100 of 100 and the text is replaced; otherwise
            // both bars show heroExp of heroExpMax.
            if (hero.level == hero.maxLevel)
            {
                container.m_currentExpBar.max = container.m_currentExpBar.value = container.m_previewBar.max
                    = container.m_previewBar.value = 100;
                container.m_expText.text = "已满级";
            }
            else
            {
                container.m_currentExpBar.max = hero.heroExpMax;
                container.m_currentExpBar.value = hero.heroExp;
                container.m_previewBar.max = hero.heroExpMax;
                container.m_previewBar.value = hero.heroExp;
                container.m_expText.text = string.Format("{0}/{1}", hero.heroExp, hero.heroExpMax);
            }
        }

        /// <summary>
        /// 刷新装备信息
        /// </summary>
        private void RefreshEquip()
        {
            // Slots are part ids 1 to 6, matched to the children "equip1" to "equip6"; the part id
            // is stored in ui.data for OnClickEquip.
            for (int i = 1; i <= 6; i++)
            {
                NewEquipModel equip = hero.GetEquipByPartTid(i);
                UI_EquipPosItem ui = FairyILRObject.Cast<UI_EquipPosItem>(container.GetChild("equip" + i));
                ui.data = i;
                if (equip == null)
                    ui.m_hasEquip.selectedIndex = 0;
                else
                {
                    ui.m_hasEquip.selectedIndex = 1;
                    UICommonUtils.SetNewEquipIcon(ui.m_equip, equip, true, true);
                    FairyILRObject.Cast<UI_EquipIcon>(ui.m_equip).m_usePoint.visible = false;
                }
                ui.onClick.Add(OnClickEquip);
            }

            container.m_suitList.numItems = 3;

            // Rank controller 0 shows no badge, 1 marks rank 1, and 2 shows the text for ranks 2
            // to 20; -1 or any rank above 20 stays at 0.
            container.m_rank.selectedIndex = 0;

            if (DB.NewHeroDB.GetHeroRank(hero.tid) != -1)
            {
                int rank = DB.NewHeroDB.GetHeroRank(hero.tid);
                if (rank == 1)
                {
                    container.m_rank.selectedIndex = 1;
                }
                else if (rank > 1 && rank <= 20)
                {
                    container.m_rank.selectedIndex = 2;
                    container.m_rankText.text = "全服" + rank;
                }
            }
        }

        private void OnClickEquip(EventContext context)
        {
            // Reads the part id stored in the slot's data; an empty slot opens the fitter for that
            // part and a filled slot opens the equipment info.
            int equipTid = Convert.ToInt32(((GObject)context.sender).data);
            NewEquipModel equip = hero.GetEquipByPartTid(equipTid);
            if (equip == null)
            {
                EquipFitterViewArg fitterViewArg = new EquipFitterViewArg(hero, equipTid);
                Mvc.Open(game.module.EquipFitter.EquipFitterView.Name, fitterViewArg);
            }
            else
            {
                Mvc.Open(EquipInfoView.Name, equip);
            }
        }
    }
}
