/*
 * Shows one hero's talent board of twelve points, joined by lines, with each point's lock state
 * and icon. OnOpen picks the hero and hero list from a HeroViewArg or from the hero DB, loads the
 * role and talent table rows, and draws the board through InitTalent. A hero data update redraws
 * the board, and a talent-up notice plays a short effect on the newly gained point. While the view
 * is open, MessageManager can look up its four tab buttons by name, and OnClose removes those
 * lookups. Init builds the container, so it must run before OnOpen or any redraw.
 */
using com.fentavan.mvc;
using FairyGUI;
using game;
using game.fairy;
using game.tab;
using game.ui.Talent;
using Script.core.u3d.tick;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class TalentView : FairyBaseView<UI_TalentView, object, object>
    {

        /// <summary>
        /// The full type name is the key that Mvc.Open and Mvc.Close use for this view.
        /// </summary>
        public static readonly string Name = typeof(TalentView).FullName;

        /// <summary>
        /// Set in OnOpen; every redraw reads its talent count and talentList.
        /// </summary>
        private NewHeroModel hero;
        private XqHeroRoleBean heroRoleBean;
        /// <summary>
        /// Handed unchanged to the sibling hero views so they show the same list.
        /// </summary>
        private List<NewHeroModel> heroList;
        /// <summary>
        /// Row looked up by the hero's jobTid; its talent array is read by point index 0 to 11.
        /// </summary>
        private XqTalentBean talentBean;
        /// <summary>
        /// Holds the most recent talent-up effect so that OnClose can dispose it if it is still
        /// playing.
        /// </summary>
        private UnityEffect effect;


        public TalentView() : base()
        {
            this.resPath = "ui/Talent";
            this.lv = MvcConst.View_Lv_2;
        }

        public  override void Init()
        {
            TalentBinder.BindAll();

            this.InitContainer(UI_TalentView.CreateInstance());
            // The four tab buttons start untouchable and are all re-enabled once after
            // GameConfig.timer, so they can't be clicked while the view is still being shown.
            this.container.m_heroInfoBtn.touchable = false;
            this.container.m_heroFosterBtn.touchable = false;
            this.container.m_talentBtn.touchable = false;
            this.container.m_intimacyBtn.touchable = false;
            UnityTick.timer.DoOnce(GameConfig.timer, delegate () {
                this.container.m_heroInfoBtn.touchable = true;
                this.container.m_heroFosterBtn.touchable = true;
                this.container.m_talentBtn.touchable = true;
                this.container.m_intimacyBtn.touchable = true;
            }, 0);

            this.container.m_heroFosterBtn.onClick.Add(this.OnClickLvUpBtn);
            this.container.m_intimacyBtn.onClick.Add(this.OnClickIntimacyBtn);
            this.container.m_heroInfoBtn.onClick.Add(this.OnClickInfoBtn);
            this.container.m_closeBtn.onClick.Add(this.Close);


            // Any hero DB update redraws the whole board from the current hero.
            this.OnMvc(NC.HeroDBUpDate, RefreshHero);


            this.OnMvc(NC.HeroTalentUp, HeroTalentUp);
        }
        private void HeroTalentUp(object data)
        {
            // The data is a list of talent ids, compared with the hero's current list.
            List<int> pushTalentList=(List<int>)data;
            // Only a shorter pushed list means a point was gained; an equal or longer list plays
            // nothing.
            if (pushTalentList.Count < this.hero.talentList.Count)
            {
                for (int i = 0; i < this.hero.talentList.Count; ++i)
                {
                    // The first index whose id is missing from the pushed list gets the effect.
                    // Example: pushed [a, b] against hero [a, b, c] gives i = 2, so talentpoint2
                    // plays it.
                    if (!pushTalentList.Contains(hero.talentList[i]))
                    {
                        GButton kuang = FairyILRObject.Cast<GButton>(this.container.m_talent.GetChild("talentpoint" + i));
                        if (kuang != null)
                        {
                            // Only the newest effect is kept in the field; each one is disposed after
                            // 1000 ms and the field is cleared if it still holds that effect.
                            UnityEffect playing = new UnityEffect(true);
                            this.effect = playing;
                            kuang.AddChild(this.effect);
                            this.effect.Load("effect/Front-18040.prefab");
                            effect.SetXY(45, 45);
                            UnityTick.timer.DoOnce(1000, delegate () {
                                playing.Dispose();
                                if (this.effect == playing)
                                {
                                    this.effect = null;
                                }
                            }, 0);
                            // The loop stops after the first point whose child casts to a button;
                            // a failed cast goes on to the next index.
                            break;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// The four HeroView* functions are registered under their own names in OnOpen and each
        /// returns its tab button, ignoring the argument.
        /// </summary>
        private object HeroViewHeroFosterBtn(object arg)
        {
            return this.container.m_heroFosterBtn;
        }

        private object HeroViewIntimacyBtn(object arg)
        {
            return this.container.m_intimacyBtn;
        }

        private object HeroViewTalentBtn(object arg)
        {
            return this.container.m_talentBtn;
        }

        private object HeroViewHeroInfoButton(object arg)
        {
            return this.container.m_heroInfoBtn;
        }

        public override void OnClose()
        {
            base.OnClose();
            // Removes the four lookups that OnOpen and AddListenNow registered.
            MessageManager.RemoveListenFunc("HeroViewHeroInfoButton");
            MessageManager.RemoveListenFunc("HeroViewTalentBtn");

            MessageManager.RemoveListenFunc("HeroViewIntimacyBtn");
            MessageManager.RemoveListenFunc("HeroViewHeroFosterBtn");
            if (this.effect!=null)
            {
                this.effect.Dispose();
            }
           
        }

        private void OnClickInfoBtn(EventContext context)
        {
            // Each tab handler closes this view first, then opens its target view with the same
            // hero list and hero.
            this.Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroDetailsView.Name, arg);
        }

        private void OnClickIntimacyBtn(EventContext context)
        {
            this.Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroIntimacyView.Name, arg);
        }

        private void OnClickLvUpBtn(EventContext context)
        {
            this.Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroFosterView.Name, arg);
        }

        private void RefreshHero(object data)
        {
            InitTalent();
        }

        public override void OnOpen(object param)
        {
            // Closes the other three hero views and opens the hero bag view alongside this one.
            Mvc.Close(HeroFosterView.Name, false);
            Mvc.Close(HeroIntimacyView.Name, false);
            Mvc.Close(HeroDetailsView.Name, false);
            Mvc.Open(NewHeroBagView.Name, null);
            MessageManager.AddListenFunc("HeroViewHeroInfoButton", HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn", HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn", HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn", HeroViewHeroFosterBtn);
            HeroViewArg arg = null;
            // A given param must be a HeroViewArg; a null heroList in it falls back to the DB
            // list.
            if (param != null)
            {
                arg = (HeroViewArg)param;
                this.hero = arg.hero;
                if (arg.heroList != null)
                {
                    this.heroList = arg.heroList;
                }
                else
                {
                    this.heroList = DB.NewHeroDB.GetHeroList();
                }

            }
            else
            {
                // With no param, the first hero in the DB list is shown, so an empty list throws
                // here.
                List<NewHeroModel> heroList = DB.NewHeroDB.GetHeroList();
                arg = new HeroViewArg(heroList, heroList[0]);
                this.hero = arg.hero;
                this.heroList = arg.heroList;
            }
            // Both table rows must be loaded before InitTalent, which reads talentBean.
            heroRoleBean = TableManager.GetXqHeroRoleData(this.hero.tid);
            talentBean = TableManager.GetXqTalentData(this.hero.jobTid);
            this.InitTalent();
            // Runs AddListenNow on Main.instance's coroutine runner.
            Main.instance.StartCoroutine(AddListenNow());
        }

        private IEnumerator AddListenNow()
        {
            // Waits one frame, then registers the same four lookups again.
            yield return null;

            MessageManager.AddListenFunc("HeroViewHeroInfoButton", HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn", HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn", HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn", HeroViewHeroFosterBtn);
        }

        /// <summary>
        /// Each point's state comes from its index i against n = hero.talentList.Count: i &lt; n is
        /// unlocked (state 2, with icon), i == n is the next point (state 1, lock image shown), i
        /// &gt; n is locked (state 0). Example: n = 3 gives points 0 to 2 state 2, point 3 state 1,
        /// points 4 to 11 state 0.
        /// </summary>
        private void InitTalent()
        {

            this.container.m_talentNumText.text = "剩余天赋点数：" + hero.talent;
            this.container.m_FosterRed.visible = hero.FosterRed;

            for (int i = 0; i < 12; i++)
            {
                GObject kuang = this.container.m_talent.GetChild("talentpoint" + i);
                // The index stored in data is what OnClickTalentBtn reads back.
                kuang.data = i;
                kuang.onClick.Add(this.OnClickTalentBtn);



                // Point 11 uses the larger button type; it is next when n is 11 and unlocked once
                // n reaches 12.
                if (i == 11)
                {

                    UI_BtnTalentPointBig btnTalentPoint = FairyILRObject.Cast<UI_BtnTalentPointBig>(kuang);
                    btnTalentPoint.m_lockImg.visible = hero.talentList.Count == 11;
                    if (hero.talentList.Count < 12)
                    {
                        btnTalentPoint.m_lock.selectedIndex = 0;
                        if (hero.talentList.Count == 11)
                        {
                            btnTalentPoint.m_lock.selectedIndex = 1;
                        }
                        else
                        {
                            btnTalentPoint.m_lock.selectedIndex = 0;
                        }
                    }
                    else
                    {
                        btnTalentPoint.m_lock.selectedIndex = 2;
                        // Ids 0 and 1 both get the special talent icon; any other id goes to the
                        // attribute icon lookup.
                        if (talentBean.talent[i].id==0)
                        {
                            btnTalentPoint.icon = UICommonUtils.GetNewHeroIconUrl("talentSpecial");
                        }
                        else if (talentBean.talent[i].id == 1)
                        {
                            btnTalentPoint.icon = UICommonUtils.GetNewHeroIconUrl("talentSpecial");
                        }
                        else
                        {
                            btnTalentPoint.icon = UICommonUtils.GetNewAttrIconUrl(talentBean.talent[i].id);
                        }
                    }

                }
                else
                {
                    UI_BtnTalentPoint btnTalentPoint = FairyILRObject.Cast<UI_BtnTalentPoint>(kuang);
                    btnTalentPoint.m_lockImg.visible = hero.talentList.Count == i;
                    if (i + 1 <= hero.talentList.Count)
                    {
                        btnTalentPoint.m_lock.selectedIndex = 2;
                        if (talentBean.talent[i].id == 0)
                        {
                            btnTalentPoint.icon = UICommonUtils.GetNewHeroIconUrl("talentSpecial");
                        }
                        else if (talentBean.talent[i].id == 1)
                        {
                            btnTalentPoint.icon = UICommonUtils.GetNewHeroIconUrl("talentSpecial");
                        }
                        else
                        {
                            btnTalentPoint.icon = UICommonUtils.GetNewAttrIconUrl(talentBean.talent[i].id);
                        }
                        

                    }
                    else
                    {
                        btnTalentPoint.m_lock.selectedIndex = i == hero.talentList.Count ? 1 : 0;
                    }

                }

                this.RefreshWayLine(i);
            }
        }

        private void RefreshWayLine(int pointIndex)
        {
            // Point 0 has no incoming line; lines are named line1 to line11.
            if (pointIndex == 0) { return; }

            GObject line = this.container.m_talent.GetChild("line" + pointIndex);
            UI_LineWay lineWay = FairyILRObject.Cast<UI_LineWay>(line);
            // Line k is lit when k < n. Example: n = 3 lights line1 and line2, and line3 onward
            // stay dark.
            lineWay.m_isLight.selectedIndex = pointIndex < this.hero.talentList.Count ? 1 : 0;
        }

        private int selectPoint;
        private List<int> talentList = new List<int>();
        private void OnClickTalentBtn(EventContext context)
        {
            // Opens the tips view with the hero, the clicked point index and the talent row;
            // selectPoint keeps the last clicked index.
            selectPoint = Convert.ToInt32(((GObject)context.sender).data);
            Mvc.Open(TalentTipsView.Name, new TalentSelectData(this.hero, selectPoint, this.talentBean));

        }
    }
}
