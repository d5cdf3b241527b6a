/*
 * Shows every collectible hero grouped by quality, with each hero's ownership and fragment
 * progress, and lets the player craft heroes from fragments. OnOpen builds allHeroList from the
 * hero table as three groups, each preceded by a header entry with a negative id, and sets the
 * overall progress from the owned hero count. HeroRender draws header entries as wide title rows
 * and heroes as cards whose fragment target comes from GetHeroCompoundConfig. Clicking a card
 * either sends a synthesis request or opens the hero tips. Each NC.HeroDBUpDate message redraws
 * the list and the overall progress.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.NewHeroManual;
using System.Collections.Generic;
using System.Linq;

namespace game
{
    public class NewHeroManualView : FairyBaseView<UI_NewHeroManualView, object, object>
    {
        public static readonly string Name = typeof(NewHeroManualView).FullName;
        /// <summary>
        /// Mixes header entries with ids -1, -2 and -3 and hero rows, in the order HeroRender draws
        /// them.
        /// </summary>
        public List<XqHeroRoleBean> allHeroList = new List<XqHeroRoleBean>();
        /// <summary>
        /// Number of real heroes, not counting the three headers. It is used as the overall
        /// progress maximum.
        /// </summary>
        private int allHeroCount = 0;

        public NewHeroManualView()
        {
            resPath = "ui/NewHeroManual";
            lv = MvcConst.View_Lv_1;
        }

        public override void Init()
        {
            NewHeroManualBinder.BindAll();
            InitContainer(UI_NewHeroManualView.CreateInstance());
            container.m_heroBagBtn.touchable = false;

            // The hero bag button stays untouchable until this one-shot timer, delayed by
            // GameConfig.timer, turns it back on.
            Script.core.u3d.tick.UnityTick.timer.DoOnce(GameConfig.timer, () => { container.m_heroBagBtn.touchable = true; }, 0);

            container.m_heroBagBtn.onClick.Add(OnClickHeroBagBtn);
            container.m_heroList.itemRenderer = HeroRender;

            OnMvc(NC.HeroDBUpDate, HeroDBUpDate);
        }

        private void HeroDBUpDate(object data)
        {
            // Resetting numItems makes the list redraw, so ownership and fragment counts show the
            // new hero data.
            container.m_heroList.numItems = allHeroList.Count;
            container.m_sumProgressBar.max = allHeroCount;
            container.m_sumProgressBar.value = DB.NewHeroDB.GetHeroList().Count;
        }

        private void HeroRender(int index, GObject item)
        {
            XqHeroRoleBean data = allHeroList[index];
            UI_HeroManualIcon icon = FairyILRObject.Cast<UI_HeroManualIcon>(item);
            // Negative ids mark header rows, sized 678 by 62. Id -1 picks title page 0, -2 picks
            // page 1 and any other negative id picks page 2.
            if (data.id<0)
            {
                icon.m_isTitle.selectedIndex = 1;
                icon.SetSize(678, 62);
                if (data.id==-1)
                {
                    icon.m_title.m_c1.selectedIndex = 0;
                }else if (data.id == -2)
                {
                    icon.m_title.m_c1.selectedIndex = 1;
                }
                else
                {
                    icon.m_title.m_c1.selectedIndex = 2;
                }
                return;
            }
            icon.m_isTitle.selectedIndex = 0;
            icon.SetSize(128,216);
            icon.m_frame.SetSprite("atlas_fight", $"color{data.quality}", false);
            UICommonUtils.SetHeroStar(icon.m_starList, data.quality, data.star, 0);
            icon.m_icon.SetSprite("atlas_hero_fight_paint", data.avatar, false);
            icon.m_jobIcon.SetSprite("atlas_hero_job_icon", $"job_{data.camp}{data.job}", false);
            icon.m_heroName.text = data.name;

            // The fragment target depends on quality and, for quality 5, also on camp.
            XqHeroconvertBean heroCompoundConfig = GetHeroCompoundConfig(data.quality,data.camp);
            if (heroCompoundConfig != null)
            {
                icon.m_progressBar.max = heroCompoundConfig.hero_shatter;
            }
            // An owned hero gets lock state 2, with the bar set full and hidden. Otherwise the bar
            // shows the fragment count, and lock state is 1 when that count reaches hero_shatter
            // and 0 below it.
            if (DB.NewHeroDB.IsGetHero(data.id))
            {
                icon.m_lockState.selectedIndex = 2;
                icon.m_progressBar.value = icon.m_progressBar.max;
                icon.m_progressBar.visible = false;
            }
            else
            {
                icon.m_progressBar.visible = true;
                icon.m_progressBar.value = DB.ItemDB.GetCountByTid(data.suipian);
                if (heroCompoundConfig != null)
                {
                    if (DB.ItemDB.GetCountByTid(data.suipian) >= heroCompoundConfig.hero_shatter)
                    {
                        icon.m_lockState.selectedIndex = 1;
                    }
                    else
                    {
                        icon.m_lockState.selectedIndex = 0;
                    }
                }
            }
            icon.data = data;
            icon.onClick.Add(OnCickHero);
        }

        /// <summary>
        /// Maps quality to a conversion table row: 3 to row 1, 4 to row 2, and 5 to row 4 for camp
        /// 1 or 2 and to row 3 for other camps. Any other quality returns null, so those heroes
        /// have no fragment target. For example, quality 5 with camp 2 reads row 4.
        /// </summary>
        private XqHeroconvertBean GetHeroCompoundConfig(int quality,int camp)
        {
            if (quality == 3)
            {
                return TableManager.GetXqHeroconvertData(1);
            }else if (quality == 4)
            {
                return TableManager.GetXqHeroconvertData(2);
            }else if (quality == 5)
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
            else
            {
                return null;
            }
        }

        private void OnCickHero(EventContext context)
        {
            XqHeroRoleBean data = (XqHeroRoleBean)((GObject)context.sender).data;
            XqHeroconvertBean heroCompoundConfig = GetHeroCompoundConfig(data.quality, data.camp);
            if (heroCompoundConfig != null)
            {
                // Synthesis is requested only for a hero not yet owned whose fragment count
                // reaches hero_shatter. Every other click falls through to the tips view.
                if (DB.NewHeroDB.IsGetHero(data.id)==false && DB.ItemDB.GetCountByTid(data.suipian) >= heroCompoundConfig.hero_shatter)
                {
                    SocketRequests.NewHeroSynthesis(data.id);
                    return;
                }
            }
            HeroManalTipsViewArg arg = new HeroManalTipsViewArg(data.id, true);
            Mvc.Open(HeroManalTipsView.Name, arg);
        }

        private void OnClickHeroBagBtn(EventContext context)
        {
            Mvc.Open(NewHeroBagView.Name,null);
        }

        public override void OnOpen(object param)
        {
            //所有英雄    
            var heroRoleResult = TableManager.GetTable<XqHeroRoleBean>("XqHeroRole").Values.ToList();

            // Only heroes with hero_type 0 and quality 5, 4 or 3 are collected, into these three
            // lists in that order.
            List<XqHeroRoleBean> zsList = new List<XqHeroRoleBean>();
            List<XqHeroRoleBean> gjList = new List<XqHeroRoleBean>();
            List<XqHeroRoleBean> jbList = new List<XqHeroRoleBean>();

            for (int i = 0; i < heroRoleResult.Count; i++)
            {
                if (heroRoleResult[i].hero_type == 0)
                {
                    if (heroRoleResult[i].quality==5)
                    {
                        zsList.Add(heroRoleResult[i]);
                    }else if (heroRoleResult[i].quality == 4)
                    {
                        gjList.Add(heroRoleResult[i]);
                    }else if (heroRoleResult[i].quality == 3)
                    {
                        jbList.Add(heroRoleResult[i]);
                    }
                }
            }


            XqHeroRoleBean zsTitle = new XqHeroRoleBean
            {
                id = -1
            };
            // Each group follows its header entry, giving the order: header -1, quality 5 heroes,
            // header -2, quality 4 heroes, header -3, quality 3 heroes.
            allHeroList.Add(zsTitle);
            allHeroList.AddRange(zsList);


            XqHeroRoleBean gjTitle = new XqHeroRoleBean
            {
                id = -2
            };
            allHeroList.Add(gjTitle);
            allHeroList.AddRange(gjList);

            XqHeroRoleBean jbTitle = new XqHeroRoleBean
            {
                id = -3
            };
            allHeroList.Add(jbTitle);
            allHeroList.AddRange(jbList);


            container.m_heroList.numItems = allHeroList.Count;
            // Headers are left out of this count. With 5, 8 and 10 heroes, the list holds 26
            // entries while allHeroCount is 23.
            allHeroCount = jbList.Count+zsList.Count+gjList.Count;
            container.m_sumProgressBar.max = allHeroCount;
            container.m_sumProgressBar.value = DB.NewHeroDB.GetHeroList().Count;
        }
    }
}
