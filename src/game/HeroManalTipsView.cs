/*
 * Shows a popup card for one hero and lets the player combine that hero from fragments. OnOpen
 * picks the hero model: the owned copy from NewHeroDB, or a fresh model built from local config.
 * It also fills the fragment progress panel when the hero is not owned. RefreshHeroUI then writes
 * the card fields. The use button checks fragment counts and sends a synthesis request, and the
 * popup closes only when the server's S_NewHeroSynthesis reply arrives.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.ui.Common;
using game.ui.NewHeroManual;
using System;
using game.protocol;
using game.constant;

namespace game
{
    /// <summary>
    /// Open argument for the view, carrying the hero id and the isManal flag.
    /// </summary>
    public class HeroManalTipsViewArg
    {
        public int heroId;

        /// <summary>
        /// When false, OnOpen shows the hero in the obtained state (m_isGetHero index 1) but builds
        /// it from local config rather than from NewHeroDB.
        /// </summary>
        public bool isManal;

        public HeroManalTipsViewArg(int heroId,bool isManal = true)
        {
            this.heroId = heroId;
            this.isManal = isManal;
        }
    }

    public class HeroManalTipsView : FairyBaseView<UI_HeroManualTipsView, object, object>
    {
        /// <summary>
        /// Key passed to Mvc.Open, and also handed to ItemGetWayView as the view to come back to.
        /// </summary>
        public static readonly string Name = typeof(HeroManalTipsView).FullName;

        /// <summary>
        /// Set in OnOpen on every branch before RefreshHeroUI reads it; also the model passed to
        /// SkillInfoView and the source of the tid sent in the synthesis request.
        /// </summary>
        private NewHeroModel hero;

        /// <summary>
        /// Config row looked up by hero id in OnOpen; supplies fragment id, quality, camp, combat
        /// and job text.
        /// </summary>
        private game.tab.XqHeroRoleBean heroBean;

        public HeroManalTipsView()
        {
            this.resPath = "ui/NewHeroManual";
            this.lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            NewHeroManualBinder.BindAll();
            InitContainer(UI_HeroManualTipsView.CreateInstance());

            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
            // Rows are filled lazily by AttrRender; the row count is fixed in RefreshHeroUI.
            container.m_attrList.itemRenderer = AttrRender;
            container.m_useBtn.onClick.Add(OnClickUseBtn);
            // The popup stays open after the request is sent and closes only when the server
            // answers the synthesis command.
            onCmd(CmdConst.S_NewHeroSynthesis, S_NewHeroSynthesis);
            container.m_skillBtn.onClick.Add(OnClickSkillBtn);
            container.m_tipsBtn.onClick.Add(OnClickTipsBtn);
            container.m_mask.onClick.Add(OnClickMask);
        }

        private void OnClickTipsBtn(EventContext context)
        {
            // Controller index 1 reveals the tips panel; clicking the mask resets it to 0.
            container.m_isShowTips.selectedIndex = 1;
        }

        private void OnClickMask(EventContext context)
        {
            container.m_isShowTips.selectedIndex = 0;
        }

        private void OnClickSkillBtn(EventContext context)
        {
            Mvc.Open(SkillInfoView.Name, hero);
        }

        private void S_NewHeroSynthesis(object data)
        {
            Close();
        }

        /// <summary>
        /// need is the shortfall between the hero's own fragments and the recipe count. For
        /// example, a recipe of 50 with 30 owned gives need 20: holding 15 of item 601 opens the
        /// get-way view and returns, while 20 or more sends the request. When GetHeroCompoundConfig
        /// returns null, the request is sent without any check.
        /// </summary>
        private void OnClickUseBtn(EventContext context)
        {
            var curSui = DB.ItemDB.GetCountByTid(heroBean.suipian);
            var heroCompound = GetHeroCompoundConfig(heroBean.quality,heroBean.camp);
            if (heroCompound != null)
            {
                var need = heroCompound.hero_shatter - curSui;
                if (DB.ItemDB.GetCountByTid(601) < need)//需要碎片类型
                {
                    Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(601, HeroManalTipsView.Name));
                    return;
                }
            }
            SocketRequests.NewHeroSynthesis(hero.tid);
        }

        private void AttrRender(int index, FairyGUI.GObject item)
        {
            var uI_AttrValue2 = FairyILRObject.Cast<UI_AttrValue2>(item);
            // Rows index ConfigAttrList directly, and RefreshHeroUI sets 8 rows, so the list must
            // hold at least 8 entries.
            var attrs = this.hero.ConfigAttrList[index];
            uI_AttrValue2.m_attrName.text = attrs.name;
            // A raw value of 0 is shown as "0" rather than the formatted string; other values have
            // their formatted text trimmed.
            uI_AttrValue2.m_attrNum.text = attrs.valueOrigin == 0 ? "0" : attrs.valueStr.Trim();
        }

        public override void OnOpen(object param)
        {
            // param must be a HeroManalTipsViewArg; any other type makes the cast throw.
            var o = (HeroManalTipsViewArg)param;
            var heroId = o.heroId;
            heroBean = TableManager.GetXqHeroRoleData(heroId);
            if(!o.isManal)
            {
                container.m_isGetHero.selectedIndex = 1;
                hero = new NewHeroModel().SetHeroLocalData(heroId);
            }
            else if (DB.NewHeroDB.IsGetHero(heroId))//已获得
            {
                container.m_isGetHero.selectedIndex = 1;
                hero = DB.NewHeroDB.GetHero(heroId);
            }
            else
            {
                container.m_isGetHero.selectedIndex = 0;
                hero = new NewHeroModel().SetHeroLocalData(heroId);

                // The fragment bar and the cost texts are filled only when both the config row and
                // a recipe exist. Item 601's icon and name are shown whenever the config row
                // exists.
                if (heroBean != null)
                {
                    var cur = DB.ItemDB.GetCountByTid(heroBean.suipian);
                    var heroCompound = GetHeroCompoundConfig(heroBean.quality, heroBean.camp);
                    if (heroCompound != null)
                    {
                        container.m_debrisBar.max = heroCompound.hero_shatter;
                        container.m_debrisBar.value = cur;
                        container.m_needText.text = string.Format("需要碎片：{0}/{1}", cur, heroCompound.hero_shatter);
                        // Cost text is recipe count minus owned fragments, e.g. 50 and 30 give
                        // "消耗-20".
                        container.m_expendText.text = string.Format("消耗-{0}", heroCompound.hero_shatter - cur);
                    }
                    var item = DB.ItemDB.GetItem(601);
                    UICommonUtils.SetNewItemIcon(container.m_itemIcon, item);
                    container.m_itemName.text = item.name;
                }
            }
            // Runs after each branch has set hero, so the card is drawn for owned and unowned
            // heroes alike.
            RefreshHeroUI();
        }

        /// <summary>
        /// Maps quality (the star parameter) and camp to a convert-table id. Quality 3 gives id 1
        /// and quality 4 gives id 2. Quality 5 gives id 4 for camps 1 and 2, and id 3 for any other
        /// camp. Any other quality returns null, which makes both callers skip their recipe logic.
        /// </summary>
        private game.tab.XqHeroconvertBean GetHeroCompoundConfig(int star,int camp)
        {
            if (star == 3)
            {
                return TableManager.GetXqHeroconvertData(1);
            }
            else if (star == 4)
            {
                return TableManager.GetXqHeroconvertData(2);
            }
            else if (star == 5)
            {
                if (camp == 1 || camp == 2)
                {
                    return TableManager.GetXqHeroconvertData(4);
                }
                else
                {
                    return TableManager.GetXqHeroconvertData(3);
                }
            }
            return null;
        }

        private void RefreshHeroUI()
        {
            container.m_icon.SetSprite("atlas_hero_fight_paint", hero.icon);
            // Frame sprite name is "color" plus quality, e.g. quality 4 gives "color4".
            container.m_frame.SetSprite("atlas_fight", "color" + hero.quality);
            container.m_skillBtn.title = hero.skill1.name;
            container.m_heroName.text = hero.name;
            // Combat power comes from the config row, not from the hero model, and is converted to
            // an int for display.
            container.m_fightPower.text = string.Format("战斗力：{0}", Convert.ToInt32(heroBean.combat));
            // Level is always shown as 1 out of quality times 10, e.g. quality 4 gives "等级：1/40".
            container.m_heroLv.text = string.Format("等级：{0}/{1}", 1, hero.quality * 10); 
            UICommonUtils.SetHeroStar(container.m_starList, hero.quality, hero.star, hero.awakenLv);
            // Fixed row count that drives AttrRender for indexes 0 through 7.
            container.m_attrList.numItems = 8;
            container.m_campIcon.url = UICommonUtils.GetNewJobIconUrl(hero.campTid);
            container.m_jobName.text = heroBean.jobstr;
            container.m_jobType.text = string.Format("（{0}）", heroBean.positioning);
            container.m_expBar.max = hero.heroExpMax;
            container.m_expBar.value = hero.heroExp;
            container.m_expText.text = string.Format("{0}/{1}", hero.heroExp, hero.heroExpMax);
            container.m_skillName.text = hero.skill1.name;
            container.m_skillDescribe.text = hero.skill1.skill_tips;
            container.m_skillIcon.SetSprite("atlas_skill_icon", hero.skill1.icon);
            // Sprite name joins the two ids as text, e.g. campTid 2 and jobTid 3 give "job_23";
            // this comes after the url assignment made earlier to the same loader.
            container.m_campIcon.SetSprite("atlas_hero_job_icon", "job_" + hero.campTid + hero.jobTid);
        }
    }
}
