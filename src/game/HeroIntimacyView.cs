/*
 * Shows a hero's intimacy level and lets the player spend item 602 to raise it, one level per 160
 * points up to a total of 2560 (level 16). OnOpen picks the hero and the list to browse, and
 * InitThisContainer loads the hero's table row and intimacy plan, then fills the hero panel, the
 * progress bars and the slider. The slider handlers and fill, empty, add and subtract buttons
 * change how many items to spend, and OnChangedValue redraws the preview bar. Buying sends a
 * request, and the HeroDBUpDate notice later recomputes the level and animates the bars. Prev/next
 * cycle through heroList and re-run InitThisContainer.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.HeroIntimacy;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Script.core.u3d.tick;

namespace game
{
    public class HeroIntimacyView : FairyBaseView<UI_HeroIntimacyView, object, object>
    {
        /// <summary>
        /// Full type name, used as this view's key for Mvc.Open and passed as the source view to
        /// the item-source popup.
        /// </summary>
        public static readonly string Name = typeof(HeroIntimacyView).FullName;

        private NewHeroModel hero;                          //英雄对象
        /// <summary>
        /// Largest number of items the slider may select: the smaller of items owned and the points
        /// left to 2560, recomputed in InitData.
        /// </summary>
        private long maxUsedebrisNum;                       //上限使用碎片数量
        private XqHeroIntimacyBean heroIntimacyBean;        //表格英雄亲密度对象
        private XqHeroRoleBean heroBean;                    //表格英雄对象
        /// <summary>
        /// Rows of the XqHeroIntimacy table whose plan matches the current hero's intimacy_plan;
        /// IntimacyRender reads them by list index.
        /// </summary>
        private List<XqHeroIntimacyBean> heroIntimacyBeans = new List<XqHeroIntimacyBean>();
        /// <summary>
        /// Heroes that prev/next cycle through; it must contain hero for those buttons to act.
        /// </summary>
        private List<NewHeroModel> heroList = new List<NewHeroModel>();
        /// <summary>
        /// Current level, hero.intimacy / 160 capped at 16, set only by InitData.
        /// </summary>
        private int intimacyLv;

        private UnityEffect effect;
        private List<UnityEffect> _effectList;

        /// <summary>
        /// Sets the UI package path and view layer that the base class uses to build the view.
        /// </summary>
        public HeroIntimacyView()
        {
            resPath = "ui/HeroIntimacy";
            lv = MvcConst.View_Lv_2;
        }
        public override void Init()
        {
            HeroIntimacyBinder.BindAll();
            InitContainer(UI_HeroIntimacyView.CreateInstance());
            // The four tab buttons stay untouchable until GameConfig.timer elapses, then the
            // one-shot timer enables them all again.
            container.m_heroInfoBtn.touchable = false;
            container.m_heroFosterBtn.touchable = false;
            container.m_talentBtn.touchable = false;
            container.m_intimacyBtn.touchable = false;
            UnityTick.timer.DoOnce(GameConfig.timer, delegate {
                container.m_heroInfoBtn.touchable = true;
                container.m_heroFosterBtn.touchable = true;
                container.m_talentBtn.touchable = true;
                container.m_intimacyBtn.touchable = true;
            });
            // Hero data changes arrive through HeroDBUpDate, which rebuilds data and animates the
            // bars.
            OnMvc(NC.HeroDBUpDate, HeroDBUpDate);

            container.m_intimacyList.itemRenderer = IntimacyRender;
            container.m_closeBtn.onClick.Add(Close);
            container.m_fillUpBtn.onClick.Add(OnClickFillUpBtn);
            container.m_emptyBtn.onClick.Add(OnClickEmptyBtn);
            container.m_heroInfoBtn.onClick.Add(OnClickInfoBtn);
            container.m_heroFosterBtn.onClick.Add(OnClickFosterBtn);
            container.m_talentBtn.onClick.Add(OnClickTalentBtn);
            container.m_addBtn.onClick.Add(OnClickAddBtn);
            container.m_subBtn.onClick.Add(OnClickSubBtn);
            container.m_expendSlider.onChanged.Add(OnChangedValue);
            container.m_buyBtn.onClick.Add(OnClickBuyBtn);
            container.m_lastBtn.onClick.Add(OnClickLastBtn);
            container.m_nextBtn.onClick.Add(OnClickNextBtn);
            container.m_skillBtn.onClick.Add(OnClickSkillBtn);
        }
        private void OnClickSkillBtn(EventContext context)
        {
            // Opens the skill view for the hero currently shown.
            Mvc.Open(SkillInfoView.Name, hero);
        }
        /// <summary>
        /// 升亲密度级别特效
        /// </summary>
        private void HeroIntimacyLvUp()
        {
            // The effect is created only once per active window; a second level-up while it is
            // still alive reuses it and only schedules another disposal.
            if (effect == null)
            {
                effect = new UnityEffect(true);
                container.m_intimacyEffect.AddChild(effect);
                effect.SetXY(55, 55);
                effect.Load("effect/qinmidu-30105.prefab");
            }
            if (effect != null && !effect.isDisposed)
            {

                // Disposes the effect after a 1000 delay and clears the field so the next level-up
                // creates a fresh one.
                UnityTick.timer.DoOnce(1000, delegate {
                    if (effect != null && !effect.isDisposed)
                    {
                        effect.Dispose();
                        effect = null;
                    }
                });
            }
        }

        #region 新手引导界面内容
        public override void OnClose()
        {
            base.OnClose();
            // Removes the four guide lookups registered in OnOpen and again one frame later in
            // AddListenNow.
            MessageManager.RemoveListenFunc("HeroViewHeroInfoButton");
            MessageManager.RemoveListenFunc("HeroViewTalentBtn");
            MessageManager.RemoveListenFunc("HeroViewIntimacyBtn");
            MessageManager.RemoveListenFunc("HeroViewHeroFosterBtn");

            // Disposes every effect in _effectList and nulls each slot; the list itself is kept.
            if (_effectList != null)
            {
                for (int i = 0; i < _effectList.Count; i++)
                {
                    _effectList[i].Dispose();
                    _effectList[i] = null;
                }
            }

            if (effect != null)
            {
                effect.Dispose();
            }
        }

        /// <summary>
        /// Guide lookup: returns the foster button so the guide can find it by the key registered
        /// in OnOpen.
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
        #endregion

        private void OnClickInfoBtn(EventContext context)
        {
            // Closes this view before opening the details view with the same hero list and hero,
            // so the user lands on the same hero there.
            Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroDetailsView.Name, arg);
        }
        private void OnClickNextBtn(EventContext context)
        {
            // Does nothing when the current hero is not in heroList; otherwise moves forward with
            // wrap-around, e.g. with 3 heroes index 2 becomes 0.
            if (heroList.IndexOf(hero) != -1)
            {
                var index = heroList.IndexOf(hero);
                if (index == heroList.Count - 1)
                {
                    //最后一个就变第一个
                    index = 0;
                }
                else
                {
                    //否则就+1
                    index++;
                }
                hero = heroList[index];
                InitThisContainer();
            }

        }
        private void OnClickLastBtn(EventContext context)
        {
            // Backward counterpart of OnClickNextBtn: index 0 wraps to Count - 1, e.g. 2 with 3
            // heroes.
            if (heroList.IndexOf(hero) != -1)
            {
                var index = heroList.IndexOf(hero);
                if (index == 0)
                {
                    //第一个就变最后一个
                    index = heroList.Count - 1;
                }
                else
                {
                    //否则就-1
                    index--;
                }
                hero = heroList[index];
                InitThisContainer();
            }
        }
        private void OnClickEmptyBtn(EventContext context)
        {
            // Emptying resets the slider to 0 and redraws the cost text and preview bar through
            // OnChangedValue.
            container.m_expendSlider.value = 0;
            OnChangedValue();
        }
        /// <summary>
        /// 点击购买亲密度按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickBuyBtn(EventContext context)
        {
            // Convert.ToInt32 rounds the double slider value to the nearest whole count; zero
            // shows a prompt instead of sending a request.
            int num = System.Convert.ToInt32(container.m_expendSlider.value);
            if (num == 0)
            {
                Mvc.Open(MessagePopupView.Name, "请选择碎片数量");
                return;
            }
            // The result comes back through the HeroDBUpDate notice rather than here.
            SocketRequests.NewAddIntimacy(hero.uid, num);
        }
        /// <summary>
        /// 滑动条数组改变事件
        /// </summary>
        private void OnChangedValue()
        {
            // A max of 0 means no items are owned or intimacy is already at 2560; the item-source
            // popup for item 602 opens and nothing is redrawn.
            if (container.m_expendSlider.max == 0)
            {
                Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(602, Name));
                return;
            }
            if (container.m_expendSlider.value == 0)
            {
                container.m_expendNum.text = "消耗 0";
            }
            else
            {
                container.m_expendNum.text = string.Format("消耗-{0}", container.m_expendSlider.value);
            }
            // Preview total is owned points plus selected items, e.g. intimacy 500 with 100
            // selected gives 600.
            var intimacyProgress = System.Convert.ToInt32(container.m_expendSlider.value) + hero.intimacy;
            if (hero.intimacy >= 2560)
            {
               // At or past the 2560 cap the preview bar is always shown full.
               container.m_previewBar.value = 160; 
            }
            else if (intimacyProgress / 160 > intimacyLv)
            {
                //如果本次加上亲密度等级大于英雄亲密度等级显示满格
                container.m_previewBar.value = 160;
            }
            else
            {
                //预览进度条显示为 总亲密度值 MOD 160
                container.m_previewBar.value = intimacyProgress % 160;
            }
        }
        /// <summary>
        /// 快速填充按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickFillUpBtn(EventContext context)
        {
            // The slider is first set to its max, then lowered to what the next level needs, so
            // the next level is filled when enough items are owned.
            container.m_expendSlider.value = container.m_expendSlider.max;
            //下一级亲密度 - 当前亲密度 
            var num = ((intimacyLv + 1) * 160) - hero.intimacy;
            //如果需要消耗的亲密度超过滑块最大值，使用滑块最大值
            if (num > container.m_expendSlider.max)
            {
                // Example: intimacy 500 at level 3 needs 640 - 500 = 140, but with only 100 items
                // owned the slider max of 100 is used.
                num = System.Convert.ToInt32(container.m_expendSlider.max);
            }
            container.m_expendSlider.value = num;
            OnChangedValue();
        }
        /// <summary>
        /// 英雄碎片数量改变
        /// </summary>
        /// <param name="data"></param>
        private void HeroDBUpDate(object data)
        {
            var isLevelUp = false;
            // A bool payload says whether the level went up; any other payload counts as no
            // level-up.
            if (data != null && data is bool)
            {
                isLevelUp = (bool)(data);
            }
            // InitData must run first so intimacyLv and maxUsedebrisNum are current before the
            // hero panel, bars and slider are redrawn.
            InitData();
            InitHeroUI();
            // Animates the bars from their current values, unlike InitIntimacy which sets them
            // directly.
            RefreshHeroIntimacy(isLevelUp);
            // Resets the slider to 0 under the new max and re-renders the list so newly reached
            // levels show as unlocked.
            InitExpendItemUI();
        }

        /// <summary>
        /// 天赋
        /// </summary>
        /// <param name="context"></param>
        private void OnClickTalentBtn(EventContext context)
        {
            Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(TalentView.Name, arg);
        }
        /// <summary>
        /// 培养
        /// </summary>
        /// <param name="context"></param>
        private void OnClickFosterBtn(EventContext context)
        {
            Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroFosterView.Name, arg);
        }
        /// <summary>
        /// 亲密度数组
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void IntimacyRender(int index, GObject item)
        {
            // Called by the list for each row; index follows heroIntimacyBeans, whose count
            // InitExpendItemUI sets as numItems.
            var data = heroIntimacyBeans[index];
            var cell = FairyILRObject.Cast<UI_IntimacyItem>(item);
            cell.m_lv.text = data.Lv.ToString();
            if (data.intimacy1.Count > 0)
            {
                // A first entry with star 0 and id 1 marks a skill row: its value is an index into
                // the hero's intimacy_skill list.
                if (data.intimacy1[0].star == 0 && data.intimacy1[0].id == 1)
                {
                    if (TableManager.GetXqHeroRoleData(hero.tid) != null)
                    {
                        cell.m_content.text = GetSkillDescribe(System.Convert.ToInt32(data.intimacy1[0].value));
                    }
                }
                else
                {
                    for (int i = 0; i < data.intimacy1.Count; i++)
                    {
                        // Otherwise the entry whose star equals the hero's quality is shown; if
                        // several match, the last one's text stays.
                        if (data.intimacy1[i].star == hero.quality)
                        {
                            var attr = TableManager.GetXQAttrData(data.intimacy1[i].id);
                            if (attr != null)
                            {
                                // Percent attributes multiply the table value by 100, e.g. 0.05 is
                                // shown as 5%.
                                cell.m_content.text = attr.unit == "%" ? string.Format("{0}提升{1}%。", attr.name, data.intimacy1[i].value * 100) : string.Format("{0}提升{1}。", attr.name, data.intimacy1[i].value);
                            }
                        }
                    }
                }
            }
            // Levels up to the current level use state 0 and higher levels state 1.
            cell.m_lockState.selectedIndex = data.Lv <= intimacyLv ? 0 : 1;
        }

        /// <summary>
        /// 获取亲密度的技能描述
        /// </summary>
        /// <returns></returns>
        private string GetSkillDescribe(int index)
        {
            // Index 0 needs at least one entry; an out-of-range index, a missing list or a missing
            // strengthen row yields an empty string.
            if (heroBean.intimacy_skill != null && heroBean.intimacy_skill.Count >= index + 1)
            {
                var data = TableManager.GetSkillStrengthenData(heroBean.intimacy_skill[index]);
                if (data != null)
                {
                    return data.value1;
                }
            }
            return "";
        }
        /// <summary>
        /// 减1
        /// </summary>
        /// <param name="context"></param>
        private void OnClickSubBtn(EventContext context)
        {
            if (container.m_expendSlider.value == double.NaN)
            {
                container.m_expendSlider.value = 0;
                OnChangedValue();
                return;
            }
            // Decrementing stops at 0, then the cost text and preview are redrawn.
            if (System.Convert.ToInt32(container.m_expendSlider.value) - 1 < 0)
            {
                container.m_expendSlider.value = 0;
            }
            else
            {
                container.m_expendSlider.value--;
            }
            OnChangedValue();
        }
        /// <summary>
        /// +1
        /// </summary>
        /// <param name="context"></param>
        private void OnClickAddBtn(EventContext context)
        {
            if (container.m_expendSlider.value == double.NaN)
            {
                container.m_expendSlider.value = 0;
                OnChangedValue();
                return;
            }
            // Incrementing stops at maxUsedebrisNum, the same bound InitExpendItemUI gives the
            // slider.
            if (System.Convert.ToInt32(container.m_expendSlider.value) + 1 > maxUsedebrisNum)
            {
                container.m_expendSlider.value = maxUsedebrisNum;
            }
            else
            {
                container.m_expendSlider.value++;
            }
            OnChangedValue();
        }

        public override void OnOpen(object param)
        {
            // Closes the sibling hero views before this one opens, and opens the hero bag view.
            Mvc.Close(HeroFosterView.Name, false);
            Mvc.Close(TalentView.Name, false);
            Mvc.Close(HeroDetailsView.Name, false);

            Mvc.Open(NewHeroBagView.Name, null);

            #region 新手引导界面内容
            // Registers guide lookups that return this view's tab buttons by string key.
            MessageManager.AddListenFunc("HeroViewHeroInfoButton", HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn", HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn", HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn", HeroViewHeroFosterBtn);

            #endregion


            HeroViewArg arg = null;
            if (param != null)
            {
                // A non-null param must be a HeroViewArg; a null heroList falls back to every hero
                // from the hero DB.
                arg = (HeroViewArg)param;
                hero = arg.hero;
                if (arg.heroList != null)
                {
                    heroList = arg.heroList;
                }
                else
                {
                    heroList = DB.NewHeroDB.GetHeroList();
                }

            }
            else
            {
                // With no param the first hero of the DB list is shown, so the list must not be
                // empty here.
                var list = DB.NewHeroDB.GetHeroList();
                arg = new HeroViewArg(list, list[0]);
                hero = arg.hero;
                heroList = arg.heroList;
            }
            InitThisContainer();

            // Registers the same guide lookups again one frame later through a coroutine.
            Main.instance.StartCoroutine(AddListenNow());

            // Prev/next are shown only when there is more than one hero to cycle through.
            container.m_lastBtn.visible = container.m_nextBtn.visible = heroList.Count > 1;
        }

        private IEnumerator AddListenNow()
        {
            // Waits one frame before registering.
            yield return null;
            #region 新手引导界面内容
            MessageManager.AddListenFunc("HeroViewHeroInfoButton", HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn", HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn", HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn", HeroViewHeroFosterBtn);

            #endregion
        }


        /// <summary>
        /// 初始化这个界面
        /// </summary>
        private void InitThisContainer()
        {
            // Resets the page state to 0; InitExpendItemUI switches it to 1 when intimacy is
            // exactly 2560.
            container.m_c1.selectedIndex = 0;
            // heroBean must be loaded before the plan filter and InitHeroUI, which both read it.
            heroBean = TableManager.GetXqHeroRoleData(hero.tid);
            //初始化数据
            InitData();
            //初始化亲密度信息
            var allIntimacy = TableManager.GetTable<XqHeroIntimacyBean>("XqHeroIntimacy").Values.ToList();
            // The list is rebuilt for each hero, since heroes can use different intimacy plans.
            heroIntimacyBeans.Clear();
            for (int i = 0; i < allIntimacy.Count; i++)
            {
                if (allIntimacy[i].plan == heroBean.intimacy_plan)
                {
                    heroIntimacyBeans.Add(allIntimacy[i]);
                }
            }
            // Order matters: the filtered rows and computed level must exist before the list is
            // rendered in InitExpendItemUI.
            InitHeroUI();
            InitIntimacy();
            InitExpendItemUI();
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Example: 500 / 160 gives level 3; the cap keeps values above 2560 at level 16.
            intimacyLv = System.Math.Min(hero.intimacy / 160, 16);
            var num = 2560 - hero.intimacy;
            // Example: intimacy 500 leaves 2060 to the cap; owning 100 items gives 100, owning
            // 3000 gives 2060.
            maxUsedebrisNum = DB.ItemDB.GetCountByTid(602) > num ? num : DB.ItemDB.GetCountByTid(602);
        }


        /// <summary>
        /// 初始化碎片选择UI
        /// </summary>
        /// <returns></returns>
        private void InitExpendItemUI()
        {
            // Setting the max and resetting the value to 0 happens before the full-level check, so
            // the slider is cleared in both states.
            container.m_expendSlider.max = maxUsedebrisNum;
            container.m_expendSlider.value = 0;
            container.m_intimacyList.numItems = heroIntimacyBeans.Count;
            //如果英雄当前亲密度满级
            if (hero.intimacy == 2560)
            {
                container.m_c1.selectedIndex = 1;
                return;
            }
            container.m_expendNum.text = string.Format("消耗 {0}", 0);
            // Name and icon of item 602 fill the cost row; the full-level branch returns before
            // this.
            var data = DB.ItemDB.GetItem(602);
            //填充道具名称
            container.m_itemName.text = data.name;
            //填充道具Icon
            UICommonUtils.SetNewItemIcon(container.m_itemIcon, data);
        }
        /// <summary>
        /// 刷新英雄亲密度进度条
        /// </summary>
        private void RefreshHeroIntimacy(bool isLevelUp)
        {
            // At the cap every segment and the main bars show full, and the level-up effect plays
            // after the bar tween finishes.
            if (hero.intimacy >= 2560)
            {
                // The five segment bars each cover 160 / 5 = 32 points.
                for (int i = 0; i < 5; i++)
                {
                    var child = FairyILRObject.Cast<GProgressBar>(container.m_intimacyImgList.GetChildAt(i));
                    //每个进度条最大值 = 160 / 5
                    child.value = child.max = (double)160 / 5;
                }
                container.m_progressText.text = string.Format("{0}/{1}", 160, 160);
                container.m_intimacyBar.TweenValue(160, 0.5f).OnComplete(delegate ()
                {
                    if (isLevelUp)
                    {
                        //亲密度升级特效
                        HeroIntimacyLvUp();
                    }
                });              
                container.m_previewBar.value = 160;
                container.m_intimacyBar2.TweenValue(160, 0.5f);
            }
            else
            {
                //最高总亲密度 = 2560
                //亲密度余数 = 当前亲密度 % 每级亲密度
                var intimacy = hero.intimacy % 160;
                //从低顺序循环五个进度条
                for (int i = 0; i < 5; i++)
                {
                    var child = FairyILRObject.Cast<GProgressBar>(container.m_intimacyImgList.GetChildAt(i));
                    //每个进度条最大值 = 160 / 5
                    child.max = (double)160 / 5;
                    //进度条初始值 = 进度条下标 * 最大值
                    int num = i * (int)((double)child.max);
                    //如果 亲密度余数 >= 进度条初始值
                    if (intimacy >= num)
                    {
                        //将进度条显示设为 亲密度余数 - 进度条值
                        child.value = intimacy - num;
                    }
                    else
                    {
                        child.value = 0;
                    }
                }
                container.m_progressText.text = string.Format("{0}/{1}", hero.intimacy % 160, 160);
                var currentValue = hero.intimacy % 160;
                //如果当前值 <= 进度条当前值
                if (currentValue <= container.m_intimacyBar.value)
                {
                    container.m_previewBar.value = 0;
                    container.m_intimacyBar.TweenValue(160, 0.25f).OnComplete(delegate ()
                    {
                        //先走满再从零走到当前值
                        container.m_intimacyBar.value = 0;
                        container.m_intimacyBar.TweenValue(currentValue, 0.25f).OnComplete(delegate ()
                        {
                            // The preview bar follows only after the main bar reaches its final
                            // value, and the effect plays at that point.
                            container.m_previewBar.TweenValue(currentValue, 0.25f);
                            if (isLevelUp)
                            {
                                //亲密度升级特效
                                HeroIntimacyLvUp();
                            }
                        });
                    });
                    // The second bar repeats the fill, reset and rise in parallel, without a
                    // completion callback.
                    container.m_intimacyBar2.TweenValue(160, 0.25f).OnComplete(delegate ()
                    {
                        container.m_intimacyBar2.value = 0;
                        container.m_intimacyBar2.TweenValue(currentValue, 0.25f);
                    });

                }
                else
                {
                    // Within the same level the bars tween straight up to the new value in 0.5.
                    container.m_previewBar.value = 0;
                    container.m_intimacyBar.TweenValue(currentValue, 0.5f).OnComplete(delegate () {
                        if (isLevelUp)
                        {
                            //亲密度升级特效
                            HeroIntimacyLvUp();
                        }
                    });
                    container.m_intimacyBar2.TweenValue(currentValue, 0.5f);
                    container.m_previewBar.TweenValue(currentValue, 0.5f);
                }
            }
        }
        /// <summary>
        /// 初始化亲密度进度条
        /// </summary>
        private void InitIntimacy()
        {
            // Same layout rules as RefreshHeroIntimacy but values are set at once without tweens,
            // for the first display of a hero.
            if (hero.intimacy >= 2560)
            {
                for (int i = 0; i < 5; i++)
                {
                    var child = FairyILRObject.Cast<GProgressBar>(container.m_intimacyImgList.GetChildAt(i));
                    //每个进度条最大值 = 160 / 5
                    child.value = child.max = (double)160 / 5;
                }
                container.m_progressText.text = string.Format("{0}/{1}", 160, 160);

                // At the cap all three main bars are sized to 160 and shown full.
                container.m_intimacyBar.max = container.m_intimacyBar2.max = container.m_intimacyBar.value = container.m_intimacyBar2.value = 160;
                container.m_previewBar.max = 160;
                container.m_previewBar.value = container.m_intimacyBar.value;
            }
            else
            {
                //最高总亲密度 = 2560
                //亲密度余数 = 当前亲密度 % 每级亲密度
                var intimacy = hero.intimacy % 160;
                for (int i = 0; i < 5; i++)
                {
                    var child = FairyILRObject.Cast<GProgressBar>(container.m_intimacyImgList.GetChildAt(i));
                    //每个进度条最大值 = 160 / 5
                    child.max = (double)160 / 5;
                    //进度条初始值 = 进度条下标 * 最大值
                    int num = i * (int)((double)child.max);
                    //如果 亲密度余数 >= 进度条初始值
                    if (intimacy >= num)
                    {
                        //将进度条显示设为 亲密度余数 - 进度条值
                        child.value = intimacy - num;
                    }
                    else
                    {
                        child.value = 0;
                    }
                }
                container.m_progressText.text = string.Format("{0}/{1}", hero.intimacy % 160, 160);

                container.m_intimacyBar.max = container.m_intimacyBar2.max = 160;
                // Below the cap the preview and both main bars start at the within-level
                // remainder, e.g. 20 for intimacy 500.
                container.m_previewBar.value = container.m_intimacyBar.value = container.m_intimacyBar2.value = hero.intimacy % 160;
            }
        }

        /// <summary>
        /// 初始化英雄信息
        /// </summary>
        private void InitHeroUI()
        {
            //填充英雄Icon
            SpriteExtends.SetSprite(container.m_heroIcon, "atlas_hero_fight_paint", hero.icon);
            //填充框
            SpriteExtends.SetSprite(container.m_frame, "atlas_fight", "color" + hero.quality);
            //填充职业名称
            container.m_jobName.text = heroBean.jobstr;
            //填充职业类型
            container.m_jobType.text = "（" + heroBean.positioning + "）";
            //填充英雄名称
            container.m_heroName.text = hero.name;
            //填充培养按钮红点
            container.m_FosterRed.visible = hero.FosterRed;
            //填充技能按钮
            container.m_skillBtn.title = hero.skill1 != null ? hero.skill1.name : "";
            //填充英雄星级
            UICommonUtils.SetHeroStar(container.m_heroStarList, hero.quality, hero.star, hero.awakenLv);
            //填充阵营图标
            container.m_jobIcon.url = UICommonUtils.GetNewJobIconUrl(hero.jobTid, hero.campTid);

            //填充亲密度等级
            container.m_intimacyLv.text = intimacyLv.ToString(); ;

            // The level's tip text is changed only when a table row exists for intimacyLv;
            // otherwise the previous text stays.
            var tab = TableManager.GetIntimacylvData(intimacyLv);
            if (tab != null)
            {
                container.m_intimacyTipsText.text = tab.describe;
            }
            //亲密度五个格循环
            container.m_intimacyImgList.numItems = 5;

            //填充英雄拥有排名
            var rank = DB.NewHeroDB.GetHeroRank(hero.tid);
            // Rank 1 selects state 1; ranks 2 to 20 select state 2 and show the rank number; other
            // ranks and -1 leave the controller as it was.
            if (rank != -1)
            {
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
    }
}
