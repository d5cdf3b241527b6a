/*
 * Runs a hero training panel that shows one hero's attributes, experience, stars and awakening,
 * and lets the player level the hero with experience items, raise its star, or awaken it. The
 * hero's level decides the mode, held in controller m_isStarUp: 0 for level-up while level <
 * maxLevel, 1 for star-up at the cap, 2 for awakening when the cap is exactly level 60, and 3 once
 * awakenLv reaches 6. OnOpen settles hero and heroList, then InitThisContaniner picks the mode and
 * runs that mode's Init*Data step before its UI refresh. In level-up mode the add, sub and fill
 * handlers change expendItemNumList, then RefreshExpLevelGoldCoin recomputes exp and
 * RefreshPowerAttr recomputes preview attributes, which the attribute list draws. Spending goes to
 * the server through SocketRequests, and the ItemDB_Refresh and HeroDBUpDate notifications rebuild
 * the current mode.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using FairyGUI;
using Script.core.u3d.tick;
using System;
using game.fairy;
using game.protocol;
using game.tab;
using game.ui.Common;
using game.ui.HeroFoster;

namespace game
{
    public class HeroFosterView:FairyBaseView<UI_HeroFosterView, object, object>
    {

        public static readonly string Name =  typeof(HeroFosterView).FullName;
        
        /// <summary>
        /// The hero on display. OnOpen sets it and the last and next buttons replace it. Every
        /// render and request reads it, so it must be set before InitThisContaniner runs.
        /// </summary>
        public NewHeroModel hero;
        public HeroFosterView()
        {
            this.resPath = "ui/HeroFoster";
            this.lv = MvcConst.View_Lv_2;
        }

        /// <summary>
        /// Role table row for hero.tid. RefreshPowerAttr reads its hp, ad and defend fields for
        /// per-level growth, and RefreshHero reads its job text. InitThisContaniner and RefreshHero
        /// reload it.
        /// </summary>
        private XqHeroRoleBean heroRoleBean;//英雄基础数值
        /// <summary>
        /// Three parallel lists that share index 0..2 for item tids 1003, 1002 and 1001, in the
        /// order InitLvUpData adds them. RefreshExpLevelGoldCoin, OnClickLvUpBtn and
        /// OnClickFillUpBtn index them as 0, 1 and 2 directly, so order and length must stay in
        /// step.
        /// </summary>
        List<NewItemModel> expItemModels = new List<NewItemModel>();
        /// <summary>
        /// Every row of the XqHeroExp table, in the table's value order. GetUpLevel and
        /// OnClickFillUpBtn index it by list position, while GetMaxExp matches on each row's id.
        /// </summary>
        List<XqHeroExpBean> heroExp = new List<XqHeroExpBean>();
        List<int> expendItemNumList = new List<int>();
        List<XQItemBean> itemBeans = new List<XQItemBean>();

        /// <summary>
        /// Total experience from the items now selected, the sum of count times effect_param1. Only
        /// RefreshExpLevelGoldCoin recomputes it, and InitLvUpData resets it to 0.
        /// </summary>
        private int exp;
        private List<NewHeroModel> heroList = new List<NewHeroModel>();
        
        /// <summary>
        /// baseAttrDic keeps each attribute's current valueOrigin by tid. newAttrDic keeps the
        /// preview value after the pending upgrade. Each Init*Data refills both with equal values,
        /// so AttrRender shows no increase until RefreshPowerAttr rewrites newAttrDic.
        /// </summary>
        private Dictionary<int, double> baseAttrDic = new Dictionary<int, double>();
        private Dictionary<int, double> newAttrDic = new Dictionary<int, double>();
        
        private XqHeroUpStarBean heroUpStarBean;
        private int nextLv;
        /// <summary>
        /// Star after the pending star-up. AttrRender shows a preview in non-level modes only while
        /// it is above hero.star.
        /// </summary>
        private int newStar;
        private int goldConsumeCount = 0;
        /// <summary>
        /// Cost lists for star-up and awakening. An entry with tid 3 is checked against
        /// DB.goldCurrency, and every other tid against the item count in DB.ItemDB.
        /// </summary>
        List<NewItemModel> starUpItemList=new List<NewItemModel>();
        List<NewItemModel> awakenItemList=new List<NewItemModel>();
        private XqwakeupBean awakenBean;
        
        /// <summary>
        /// Runs once. It binds the package, creates the container, wires every button and list
        /// renderer, and subscribes to MVC notifications. Per-hero content is filled later by
        /// OnOpen.
        /// </summary>
        public override void Init()
        {
            HeroFosterBinder.BindAll();
            
            InitContainer(UI_HeroFosterView.CreateInstance());
            // The four tab buttons ignore touches until the one-shot GameConfig.timer callback
            // turns them back on, so they cannot be pressed right after creation.
            container.m_heroInfoBtn.touchable = false;
            container.m_heroFosterBtn.touchable = false;
            container.m_talentBtn.touchable = false;
            container.m_intimacyBtn.touchable = false;
            UnityTick.timer.DoOnce(GameConfig.timer, () =>
            {
                container.m_heroInfoBtn.touchable = true;
                container.m_heroFosterBtn.touchable = true;
                container.m_talentBtn.touchable = true;
                container.m_intimacyBtn.touchable = true;
            });
            
            container.m_closeBtn.onClick.Add(Close);
            
            container.m_attrList.itemRenderer = AttrRender;

            container.m_lastBtn.onClick.Add(OnClickLastBtn);
            container.m_nextBtn.onClick.Add(OnClickNextBtn);
            container.m_favorabilityBar.onClick.Add(OnClickFavorabilityBar);

            container.m_expendList.itemRenderer = ExpendRender;
            container.m_emptyBtn.onClick.Add(OnClickEmptyBtn);
            container.m_fillUpBtn.onClick.Add(OnClickFillUpBtn);

            container.m_levelUpBtn.onClick.Add(OnClickLvUpBtn);

            container.m_heroStarUp.m_starUpItemList.itemRenderer = StarUpItemRender;
            container.m_heroStarUp.m_starUpBtn.onClick.Add(OnClickStarUpBtn);

            container.m_talentBtn.onClick.Add(OnClickTanlentBtn);
            container.m_intimacyBtn.onClick.Add(OnClickIntimacyBtn);
            container.m_heroInfoBtn.onClick.Add(OnClickHeroInfoBtn);

            container.m_awaken.m_awakenList.itemRenderer = AwakenItemRender;
            container.m_awaken.m_awakenBtn.onClick.Add(OnClickAwakenBtn);


            container.m_tipsBtn.onClick.Add(OnClickTipsBtn);
            container.m_mask.onClick.Add(OnClickMask);

            container.m_skillBtn.onClick.Add(OnClickSkillBtn);
            
            // ItemDB_Refresh and HeroDBUpDate both rebuild the current mode from fresh data.
            // LevelUp_ReturnItem reports returned experience items.
            OnMvc(NC.ItemDB_Refresh, ItemDB_Refresh);
            OnMvc(NC.HeroDBUpDate,HeroDBUpDate);
            OnMvc(NC.LevelUp_ReturnItem,LevelUp_ReturnItem);
            //极品属性
            OnMvc(NC.HeroAttrUp,HeroAttrUp);
            //升级特效
            OnMvc(NC.HeroLevelUp, HeroLevelUp);
        }

        //升级特效
        private void HeroLevelUp(object data)
        {
            // Builds a new effect on each level-up notification and places it in the container at
            // 150,350 with scale 20.
            UnityEffect unityEffect = new UnityEffect(true);
            unityEffect.Load("effect/shengji-16210.prefab");
            container.AddChild(unityEffect);
            unityEffect.SetXY(150, 350);
            unityEffect.SetScale(20, 20);
        }
        //极品属性
        private void HeroAttrUp(object data)
        {
            // The cast requires an OldHeroBaseAttrModel. The block only reacts when the payload is
            // for the hero on display.
            OldHeroBaseAttrModel heroBaseAttr = (OldHeroBaseAttrModel)data;
            if(heroBaseAttr.heroTid == hero.tid)
            {
                Dictionary<int,double> dic = heroBaseAttr.oldBaseAttrDic;
                //属性更新
                for(int i = 0;i < this.container.m_attrList.numChildren;i++)
                {
                    // Assumes child i of m_attrList draws hero.baseAttrList[i], as AttrRender
                    // does. The up clip plays only where the current valueOrigin is above the old
                    // recorded value. Old 100 against current 120 plays it; a tid missing from the
                    // old dictionary is skipped.
                    HeroAttrModel baseAttr = hero.baseAttrList[i];
                    if(dic.ContainsKey (baseAttr.tid) && baseAttr.valueOrigin > dic[baseAttr.tid])
                    {
                        UI_AttrValue value = FairyILRObject.Cast<UI_AttrValue>(this.container.m_attrList.GetChildAt(i));
                        UICommonUtils.PlayOnceClip(value.m_upClip);//上涨
                    }
                }
            }
        }

        private void OnClickPrintLog(EventContext context)
        {
            GameLog.EltaviaInfo1("打印");
        }
        #region 新手指引
        /// <summary>
        /// Each returns one tab button for a caller that looks it up in MessageManager under the
        /// matching key; the argument is ignored. AddListenNow registers these and OnClose removes
        /// them.
        /// </summary>
        object HeroViewHeroFosterBtn(object arg)
        {
            return container.m_heroFosterBtn;
        }

        object HeroViewIntimacyBtn(object arg)
        {
            return container.m_intimacyBtn;
        }

        object HeroViewTalentBtn(object arg)
        {
            return container.m_talentBtn;
        }

        object HeroViewHeroInfoButton(object arg)
        {
            return container.m_heroInfoBtn;
        }
        #endregion

        public override void OnClose()
        {
            base.OnClose();
            // Removes the same four keys that AddListenNow registered.
            MessageManager.RemoveListenFunc("HeroViewHeroInfoButton");
            MessageManager.RemoveListenFunc("HeroViewTalentBtn");
            MessageManager.RemoveListenFunc("HeroViewIntimacyBtn");
            MessageManager.RemoveListenFunc("HeroViewHeroFosterBtn");
            Mvc.Off(NC.ItemDB_Refresh, ItemDB_Refresh);
            Mvc.Off(NC.HeroDBUpDate, HeroDBUpDate);
            Mvc.Off(NC.LevelUp_ReturnItem,LevelUp_ReturnItem);
            Mvc.Off(NC.HeroAttrUp, HeroAttrUp);
        }

        private void OnClickMask(EventContext context)
        {
            // m_isShowTips index 1 shows the tips panel and a click on the mask returns it to 0.
            container.m_isShowTips.selectedIndex = 0;
        }
        private void OnClickTipsBtn(EventContext context)
        {
            container.m_isShowTips.selectedIndex = 1;
        }
        private void OnClickFavorabilityBar(EventContext context)
        {
            // Opens the intimacy view on top without closing this one, unlike OnClickIntimacyBtn.
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroIntimacyView.Name, arg);
        }        
        

        private void ItemDB_Refresh(object data)
        {
            // Item changes rebuild the view through the hero update path; the payload is ignored.
            HeroDBUpDate(null);
        }

        private void LevelUp_ReturnItem(object data)
        {
            // The payload is the number of experience items handed back. It is shown as an
            // item-1003 model in the overflow tip, and only if the item table has a row for 1003.
            int expItemCount = Convert.ToInt32(data) ;
            if (TableManager.GetXQItemData(1003) != null)
            {
                NewItemModel item = new NewItemModel().SetItemLocalData(1003,expItemCount,"");
                Mvc.Open(HeroLvlUpOverbrimTipsView.Name, item);
            }
        }
        
        private void OnClickNextBtn(EventContext context)
        {
            // Moves to the next hero and wraps from the last index to 0, so with 3 heroes index 2
            // goes to 0. A hero not found in heroList leaves everything unchanged.
            if (heroList.IndexOf(hero) != -1)
            {
                var index = heroList.IndexOf(hero);
                if (index == heroList.Count - 1)
                {
                    index = 0;
                }
                else
                {
                    index = index + 1;
                }
                hero = heroList[index];
                InitThisContaniner();
            }
        }

        private void OnClickLastBtn(EventContext context)
        {
            // Moves to the previous hero and wraps from index 0 to Count - 1.
            if (heroList.IndexOf(hero) != -1)
            {
                var index = heroList.IndexOf(hero);
                if (index == 0)
                {
                    index = heroList.Count - 1;
                }
                else
                {
                    index = index - 1;
                }
                hero = heroList[index];
                InitThisContaniner();
            }
        }

        private void OnClickSkillBtn(EventContext context)
        {
            Mvc.Open(SkillInfoView.Name,hero);
        }
        
        private void OnClickIntimacyBtn(EventContext context)
        {
            // Closes this view first, then opens the sibling view with the same list and hero.
            // OnOpen closes those siblings in turn, so the tabs swap views rather than stack them.
            Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroIntimacyView.Name, arg);
        }

        private void OnClickHeroInfoBtn(EventContext context)
        {
            Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(HeroDetailsView.Name, arg);
        }
        private void OnClickAwakenBtn(EventContext context)
        {
            // Checks every awakening cost in order. The first shortfall opens the acquisition view
            // for that tid and aborts. The request is sent only when all costs are covered.
            for (int i = 0; i < awakenItemList.Count; i++)
            {
                var item = awakenItemList[i];
                if (item.tid == 3)
                {
                    if (DB.goldCurrency < item.count)
                    {
                        Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(item.tid,Name));
						return;
                    }

                }
                else
                {
                    if (DB.ItemDB.GetCountByTid(item.tid) < item.count)
                    {
                        Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(item.tid,Name));
						return;
                    }
                }
            }
            SocketRequests.NewHeroAwaken(hero.uid);
            
            
        }
        private void AwakenItemRender(int index, GObject item)
        {
            // Renders one awakening cost. The icon model carries the owned count, and the needed
            // amount turns green (#009900) when covered and dark red (#72100F) when short, using a
            // [color] tag.
            var itemData = awakenItemList[index];
            var cell = FairyILRObject.Cast<UI_AwakenExpendItem>(item);
            var newItemModel = new NewItemModel().SetItemLocalData(itemData.tid,
                Convert.ToInt32(DB.ItemDB.GetCountByTid(itemData.tid)),"");
            UICommonUtils.SetNewItemIcon(cell.m_item,newItemModel,DB.goldCurrency);//新物品图标方法
            string ColorNum = "";
            long count;
            if (itemData.tid == 3)
            {
                if (DB.goldCurrency >= itemData.count)
                {
                    ColorNum = "#009900";
                    
                }
                else
                {
                    ColorNum = "#72100F";
                }
            }
            else
            {
                count = DB.ItemDB.GetCountByTid(itemData.tid);
                if (count >= itemData.count)
                {
                    ColorNum = "#009900";
                }
                else
                {
                    ColorNum = "#72100F";
                }
            }
            cell.m_name.text = itemData.name;
            cell.m_num.text = string.Format("需要：[color={0}]{1}",ColorNum,itemData.count);

        }
        private void OnClickTanlentBtn(EventContext context)
        {
            Close();
            HeroViewArg arg = new HeroViewArg(heroList, hero);
            Mvc.Open(TalentView.Name, arg);
        }
        //升满级
        private void OnClickLvUpBtn(EventContext context)
        {
            // Sends all three experience tids with their selected counts, zeros included. The
            // indices pair with expItemModels, so expendItemNumList[i] belongs to items[i].
            var items = new List<int>();
            for(int i = 0;i < expItemModels.Count;i++)
            {
                items.Add(expItemModels[i].tid);
            }
            bool haveItem = false;
            for (int i = 0;i < expendItemNumList.Count;i++)
            {
                if (expendItemNumList[i] != 0)
                {
                    haveItem = true;
                    break;
                }
            }
            // Stops with a message when every selected count is zero.
            if (!haveItem)
            {
                Mvc.Open(MessagePopupView.Name, "请选择道具");
                return;
            }
            var _itemBeans = TableManager.GetTable<XqHeroGoldBean>("XqHeroGold");
            // Silver cost is each selected count times that tid's gold in XqHeroGold. For example,
            // 2 of 1003 at 100 plus 1 of 1002 at 300 makes 500. RefreshExpLevelGoldCoin uses the
            // same formula for display.
            int gold = 0;
            gold += expendItemNumList[0] * _itemBeans[1003].gold; 
            gold += expendItemNumList[1] * _itemBeans[1002].gold; 
            gold += expendItemNumList[2] * _itemBeans[1001].gold; 
            if (DB.goldCurrency < gold)
            {
                Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(3, Name));
                return;
            }
            SocketRequests.NewHeroLevelUp(hero.uid, items.ToArray(), expendItemNumList.ToArray());
        }
        
        //升星
        private void OnClickStarUpBtn(EventContext context)
        {
            // Only non-gold tids go into the request; the tid-3 cost is checked against
            // DB.goldCurrency but not sent. Any shortfall opens the acquisition view for that tid
            // and aborts before the request.
            var items = new List<int>();
            for (int i = 0; i < starUpItemList.Count; i++)
            {
                long count = DB.ItemDB.GetCountByTid(starUpItemList[i].tid);
                if (starUpItemList[i].tid == 3)
                {
                    if (DB.goldCurrency < starUpItemList[i].count)
                    {
						Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(starUpItemList[i].tid,Name));
						return;
                    }
                }
                else
                {
                    items.Add(starUpItemList[i].tid);
                    if (count < starUpItemList[i].count)
                    {
						Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(starUpItemList[i].tid,Name));
						return;
                    }
                }
            }
            SocketRequests.NewHeroStarUp(hero.uid, items.ToArray());
        }
        private void StarUpItemRender(int index, GObject item)
        {
            // Renders one star-up cost. An item the player does not own falls back to a zero-count
            // local model, so the icon still draws and the count comparison shows red.
            UI_HeroStarUpItem cell = FairyILRObject.Cast<UI_HeroStarUpItem>(item);
            var itemData = starUpItemList[index];
            var newItemModel = DB.ItemDB.GetItem(itemData.tid) ?? new NewItemModel().SetItemLocalData(itemData.tid, 0, "");
            UICommonUtils.SetNewItemIcon(cell.m_itemIcon, newItemModel,DB.goldCurrency);
            string ColorNum = "";
            if (itemData.tid == 3)
            {
                if (DB.goldCurrency >= itemData.count)
                {
                    ColorNum = "#009900";
                }
                else
                {
                    ColorNum = "#72100F";
                }
            }
            else
            {
                if (newItemModel.Count >= itemData.count)
                {
                    ColorNum = "#009900";
                }
                else
                {
                    ColorNum = "#72100F";
                }
            }
            cell.m_needName.text = itemData.name;
            cell.m_needText.text = string.Format("需要：[color={0}]{1}",ColorNum,itemData.count);
        }
        
        private void OnClickFillUpBtn(EventContext context)
        {
            // Auto-fill starts from zero selections. At max level it stops here with nothing
            // redrawn.
            for (int i = 0;i < expendItemNumList.Count;i++)
            {
                expendItemNumList[i] = 0;
            }
            if (hero.maxLevel == hero.level)
            {
                return;
            }
            // Experience needed to reach maxLevel. This is the remainder of the current level plus
            // the table rows at list positions level+1 through maxLevel-1, read from column r3Exp
            // for quality 3, r4Exp for quality 4, and r5Exp for anything else.
            int fillUpExp = hero.heroExpMax - hero.heroExp;
            for (int i = 0; i < heroExp.Count; i++)
            {
                int nowLv = hero.level + 1;
                if (i >= nowLv)
                {
                    if (i >= hero.maxLevel)
                    {
                        break;
                    }

					XqHeroExpBean xqHeroExp = heroExp[i];
                    if (hero.quality == 3)
                    {
                        fillUpExp += xqHeroExp.r3Exp;
                    }
                    else if (hero.quality == 4)
                    {
                        fillUpExp += xqHeroExp.r4Exp;
                    }
                    else 
                    {
                        fillUpExp += xqHeroExp.r5Exp;
                    }
                }
            }
           
            NewItemModel itemModel = DB.ItemDB.GetItem(1003);
            // Fills greedily from the first item to the third. Each takes ceil(need /
            // effect_param1), capped at the owned count, and its experience is subtracted from the
            // need. For example: need 2500 with 1000 per 1003 and 2 owned takes 2 and leaves 500;
            // then 300 per 1002 takes 2 and leaves -100, so 1001 is skipped. A need of exactly 0
            // yields 0 for the later items.
            if (itemModel != null)
            {
                //那多少张小的？
                int expNum = (fillUpExp % itemBeans[0].effect_param1 == 0) ? fillUpExp/itemBeans[0].effect_param1 : fillUpExp/itemBeans[0].effect_param1 + 1;
                if (itemModel.count >= expNum)
                {
                    expendItemNumList[0] = expNum;
                }
                else
                {
                    expendItemNumList[0] = itemModel.count;
                }
                fillUpExp -= expendItemNumList[0] * itemBeans[0].effect_param1;
                
            }
            
            NewItemModel itemModel2 = DB.ItemDB.GetItem(1002);
            if (itemModel2 != null && fillUpExp >= 0)
            {
                int expNum2 = (fillUpExp % itemBeans[1].effect_param1 == 0) ? fillUpExp/itemBeans[1].effect_param1 : fillUpExp/itemBeans[1].effect_param1 + 1;
                if (itemModel2.count >= expNum2)
                {
                    expendItemNumList[1] = expNum2;
                }
                else
                {
                    expendItemNumList[1] = itemModel2.count;
                }
                fillUpExp -= expendItemNumList[1] * itemBeans[1].effect_param1;
            }
            NewItemModel itemModel3 = DB.ItemDB.GetItem(1001);
            if (itemModel3 != null && fillUpExp >= 0)
            {
                int expNum3 = (fillUpExp % itemBeans[2].effect_param1 == 0) ? fillUpExp/itemBeans[2].effect_param1 : fillUpExp/itemBeans[2].effect_param1 + 1;
                if (itemModel3.count >= expNum3)
                {
                    expendItemNumList[2] = expNum3;
                }
                else
                {
                    expendItemNumList[2] = itemModel3.count;
                }
                
            }

            // Redraws rows and previews. If nothing could be selected, it opens the acquisition
            // view for item 1003.
            container.m_expendList.numItems = expItemModels.Count;

            RefreshExpLevelGoldCoin();
            RefreshPowerAttr();
            bool haveItem = false;
            for (int i = 0;i < expendItemNumList.Count;i++)
            {
                if (expendItemNumList[i] != 0)
                {
                    haveItem = true;
                    break;
                }
            }
            if (!haveItem)
            {
				Mvc.Open(ItemGetWayView.Name, new ItemGetWayViewArg(1003,Name));
                return;
            }
        }
        
        private void HeroDBUpDate(object data)
        {
            // Uses the same mode choice as InitThisContaniner, without resetting the controller or
            // reloading the experience table first.
            if (hero.level >= hero.maxLevel)
            {
                if (hero.level == 60)
                {
                    container.m_isStarUp.selectedIndex = 2;
                    InitAwakenData();
                    InitAwakenUI();
                }
                else
                {
                    container.m_isStarUp.selectedIndex = 1;
                    InitStarUpData();
                    InitStarUpUI();
                    RefreshHero();
                }
            }
            else
            {
                container.m_isStarUp.selectedIndex = 0;
                InitLvUpData();
                RefreshLvUpUI();
                RefreshHero();
            }
        }
      
        private void OnClickEmptyBtn(EventContext context)
        {
            // InitLvUpData zeroes every selection and exp, so the empty button clears the picks
            // and redraws.
            InitLvUpData();
            RefreshLvUpUI();
            RefreshHero();
        }
        
        
        private void ExpendRender(int index, GObject item)
        {
            // Renders one experience item row. Its amount is green when the owned count covers the
            // selection and red when it does not, and it shows effect_param1 as experience per
            // item. Each button's data stores the row index, which the add and sub handlers read
            // back.
            var expItemModel = expItemModels[index];
            var cell = FairyILRObject.Cast<UI_heroLvUpItem>(item);
            var itemBean = TableManager.GetXQItemData(expItemModel.tid);
            UICommonUtils.SetNewItemIcon(cell.m_item,expItemModel,DB.goldCurrency);//新物品图标方法
            string ColorNum5 = "";
            cell.m_name.text = expItemModel.name;
            if (expItemModel.tid == 3)
            {
                if (DB.goldCurrency >= expendItemNumList[index])
                {
                    ColorNum5 = "#009900";
                }
                else
                {
                    ColorNum5 = "#72100F";
                }
            }
            else
            {
                if (expItemModel.count >= expendItemNumList[index])
                {
                    ColorNum5 = "#009900";
                }
                else
                {
                    ColorNum5 = "#72100F";
                }
            }
            cell.m_expNum.text = string.Format("+{0}",itemBean.effect_param1);
            cell.m_expendNum.text = expendItemNumList[index] > 0 ? string.Format("[color={0}]{1}",ColorNum5,expendItemNumList[index]) : "0";
            cell.m_addBtn.data = index;
            cell.m_addBtn.onClick.Add(OnClickItemUI);
            cell.m_subBtn.data = index;
            cell.m_subBtn.onClick.Add(OnClickSubBtn);
        }

        //减少道具
        private void OnClickSubBtn(EventContext context)
        {
            // The row index comes from the sender button's data set in ExpendRender.
            int index = Convert.ToInt32(FairyILRObject.Cast<GButton>((GObject)context.sender).data);
            var expend = expendItemNumList[index];
            var itemModel = expItemModels[index];
            // Refuses to go below zero and shows a message.
            if (expend == 0)
            {
                Mvc.Open(MessagePopupView.Name, "已选择最低数量。");
                return;
            }
            expendItemNumList[index] -= 1;
            
            container.m_expendList.numItems = expItemModels.Count;
            RefreshExpLevelGoldCoin();
            RefreshPowerAttr();
        }

        //增加道具数量
        private void OnClickItemUI(EventContext context)
        {
            // Refuses when the item is not owned, when the selected exp already reaches the amount
            // left to max level, or when all owned copies are already selected. The max check
            // comes before the increment, so one click may carry exp past the maximum; the preview
            // bar is clamped.
            int index  = Convert.ToInt32(FairyILRObject.Cast<GButton>((GObject)context.sender).data);

            int expend = expendItemNumList[index];
            
            var itemModel = expItemModels[index];
            if (itemModel.count <= 0)
            {
                return;
            }
            //目前总共所有道具
            var maxExp = GetMaxExp(hero.heroExp);
            if (exp >= maxExp)
            {
                Mvc.Open(MessagePopupView.Name, "已选择最大数量。");
                return;
            }
            
            if (itemModel.count - expend < 1)
            {
                return;
            }
            expendItemNumList[index] += 1;
            
            container.m_expendList.numItems = expItemModels.Count;
            RefreshExpLevelGoldCoin();
            RefreshPowerAttr();
            
        }
        
        //获取当前英雄目前最大的经验
        private int GetMaxExp(int exExp)
        {
            // Sums the experience rows whose id runs from level+1 to maxLevel, using only
            // qualities 3, 4 and 5, and subtracts exExp once at the row with id level+1. Rows must
            // be in ascending id order for the break to work. For example, level 5, max 7, heroExp
            // 40 and rows 6:100 and 7:200 give -40+100+200 = 260.
            int num = 0; //数量
            int nowLv = hero.level + 1; //想升级
            
            for (int i = 0; i < heroExp.Count; i++)
            {
                if (heroExp[i].id == nowLv)
                {
                    num -= exExp;
                }
                if (heroExp[i].id >= nowLv)
                {
                    if (heroExp[i].id > hero.maxLevel)
                    {
                        break;
                    }

                    XqHeroExpBean xqHeroExp = heroExp[i];
                    if (hero.quality == 3)
                    {
                        num += xqHeroExp.r3Exp;
                    }
                    else if (hero.quality == 4)
                    {
                        num += xqHeroExp.r4Exp;
                    }
                    else if(hero.quality == 5)
                    {
                        num += xqHeroExp.r5Exp;
                    }
                }
            }
            return num;
        }
        
        //获取会升级几次
        private int GetUpLevel(int exExp)
        {
            // Counts the levels exExp would gain. It first needs the remainder of the current
            // level (heroExpMax - heroExp); after that, each table row at list position level+1 up
            // to maxLevel-1 adds one level if exExp stays above 0. For example, heroExp 60 of 100
            // and exExp 250 leave 210, so num is 1; row 6 at 100 leaves 110, so num is 2; row 7 at
            // 200 goes negative and stops, returning 2.
            int num = 0;
            if (exExp >= (hero.heroExpMax - hero.heroExp))
            {
                exExp = exExp - (hero.heroExpMax - hero.heroExp);
                num += 1;
                for (int i = 0; i < heroExp.Count; i++)
                {
                    int nowLv = hero.level + 1;
                    if (i >= nowLv)
                    {
                        if (i >= hero.maxLevel)
                        {
                            break;
                        }

                        XqHeroExpBean xqHeroExp = heroExp[i];
                        if (hero.quality == 3)
                        {
                            exExp -= xqHeroExp.r3Exp;
                        }
                        else if (hero.quality == 4)
                        {
                            exExp -= xqHeroExp.r4Exp;
                        }
                        else
                        {
                            exExp -= xqHeroExp.r5Exp;
                        }
                        // Reaching exactly 0 on a row stops without counting that level.
                        if (exExp <= 0)
                        {
                            break;
                        }
                        num++;

                    }
                }
            }
            
            return num;
        }
        
        
        
        private void AttrRender(int index, GObject item)
        {
            
            var cell = FairyILRObject.Cast<UI_AttrValue>(item);
            // Expects newAttrDic to hold every tid in baseAttrList; the Dictionary indexer throws
            // for a missing key.
            var attr = hero.baseAttrList[index];
            cell.m_attrName.text = attr.name;
            cell.m_attrNum.text = attr.valueOrigin == 0 ? "0": attr.valueStr.Trim();
            // The increase is ceil(new - ceil(origin)). Origin 100.4 rounds up to 101, so a
            // preview value of 112.9 shows 12.
            double changeValue = Math.Ceiling(newAttrDic[attr.tid] - Math.Ceiling(attr.valueOrigin));
            cell.m_isShowNext.selectedIndex = 0;
            // In level-up mode the increase shows only while the selection grants a level. In the
            // other modes it shows only while newStar is above hero.star. A shown value is
            // formatted N0 with group separators.
            if (container.m_isStarUp.selectedIndex == 0)
            {
                if (GetUpLevel(exp) > 0 && changeValue > 0)
                {
                    cell.m_isShowNext.selectedIndex = 1;
                    cell.m_nextAttrNum.text = changeValue.ToString("N0");
                }
            }
            else
            {
                if (newStar > hero.star && changeValue > 0)
                {
                    cell.m_isShowNext.selectedIndex = 1;
                    cell.m_nextAttrNum.text = changeValue.ToString("N0");
                }
            }
            
        }
        
        

        

        public override void OnOpen(object param)
        {
            // Closes the sibling tab views and opens NewHeroBagView before this view fills itself.
            Mvc.Close(TalentView.Name,false);
            Mvc.Close(HeroIntimacyView.Name,false);
            Mvc.Close(HeroDetailsView.Name,false);
            Mvc.Open(NewHeroBagView.Name, null);
            
            HeroViewArg arg = null;
            
            if (param != null)
            {
                arg = (HeroViewArg) param;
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
                // Without a parameter it uses the whole DB hero list and its element [0], so at
                // least one hero must exist.
                var arrayList = DB.NewHeroDB.GetHeroList();
                arg = new HeroViewArg(arrayList,arrayList[0]);
                hero = arg.hero;
                heroList = arg.heroList;
            }

            // The last and next arrows appear only when there is more than one hero to cycle
            // through.
            container.m_lastBtn.visible = container.m_nextBtn.visible = heroList.Count > 1;
            
            InitThisContaniner();
            // The guide lookups are registered one frame later from a coroutine on Main.instance.
            Main.instance.StartCoroutine(AddListenNow());
        }

        IEnumerator AddListenNow()
        {
            // Yielding null resumes on the next frame.
            yield return null;
            MessageManager.AddListenFunc("HeroViewHeroInfoButton",HeroViewHeroInfoButton);
            MessageManager.AddListenFunc("HeroViewTalentBtn",HeroViewTalentBtn);
            MessageManager.AddListenFunc("HeroViewIntimacyBtn",HeroViewIntimacyBtn);
            MessageManager.AddListenFunc("HeroViewHeroFosterBtn",HeroViewHeroFosterBtn);
        }

        public void InitThisContaniner()
        {
            // Shared entry for opening and for switching heroes. It resets the mode and
            // favorability bar, reloads the role row and experience table, then picks the mode:
            // below the level cap it is level-up, and at the cap it is awakening for level 60 and
            // star-up otherwise.
            container.m_isStarUp.selectedIndex = 0;
            heroRoleBean = TableManager.GetXqHeroRoleData(hero.tid);
			heroExp = TableManager.GetTable<XqHeroExpBean>("XqHeroExp").Values.ToList();
            container.m_favorabilityBar.value = 0;

            if (hero.level >= hero.maxLevel)
            {
                if (hero.level == 60)
                {
                    container.m_isStarUp.selectedIndex = 2;
                    InitAwakenData();
                    InitAwakenUI();
                }
                else
                {
                    container.m_isStarUp.selectedIndex = 1;
                    InitStarUpData();
                    InitStarUpUI();
                    RefreshHero();
                }
            }
            else
            {
                container.m_isStarUp.selectedIndex = 0;
                InitLvUpData();
                RefreshLvUpUI();
                RefreshHero();
            }
        }
        private void InitAwakenUI()
        {
            // Refreshes the header first. At awakenLv 6 it switches to mode 3 and skips the cost
            // list.
            RefreshHero();//刷新可变
            if(hero.awakenLv == 6)//满级后是MaxAwaken
            {
                container.m_isStarUp.selectedIndex = 3;
                return;
            }
            container.m_awaken.m_awakenList.numItems = awakenItemList.Count;
        }
        private void InitAwakenData()//更新数据
        {
            // Builds the table key as jobTid * 10 + campTid, so job 2 in camp 3 gives 23. The
            // star-up table uses the same key.
            int awakenKey = hero.jobTid * 10 + hero.campTid;//根据职业和阵营取表
            awakenBean = TableManager.GetXqwakeupData(awakenKey);
            awakenItemList = DB.NewHeroDB.GetAwakenItemList(awakenBean,hero.awakenLv);//取消耗
            baseAttrDic.Clear();
            newAttrDic.Clear();
            for (int i = 0; i < hero.baseAttrList.Count; i++)
            {
                baseAttrDic.Add(hero.baseAttrList[i].tid,hero.baseAttrList[i].valueOrigin);
                newAttrDic.Add(hero.baseAttrList[i].tid,hero.baseAttrList[i].valueOrigin);
            }
        }

        private void InitStarUpUI()
        {
            
            container.m_heroStarUp.m_starUpItemList.numItems = starUpItemList.Count;
            container.m_heroIcon.SetSprite("atlas_hero_fight_paint",hero.icon);
            container.m_heroName.text = hero.name;
            container.m_heroLv.text = string.Format("等级：{0}/{1}", hero.level, hero.maxLevel);
        }
        
        private void InitStarUpData()
        {
            // For example, star 3 gives newStar 4 and nextLv 40.
            newStar = hero.star + 1;//升级后的星级
            nextLv = newStar * 10;//升级后的等级上限
            int upStarKey = hero.jobTid * 10 + hero.campTid;
            heroUpStarBean = TableManager.GetXqHeroUpStarData(upStarKey);//获取当前升星列表
            //需要物品准备从heroUpStarBean中取得当前升星道具,根据当前的星级获取，传进物品列表
            starUpItemList = DB.NewHeroDB.GetStarUpItems(heroUpStarBean,hero.star);
            baseAttrDic.Clear();
            newAttrDic.Clear();
            for (int i = 0; i < hero.baseAttrList.Count; i++)
            {
                baseAttrDic.Add(hero.baseAttrList[i].tid,hero.baseAttrList[i].valueOrigin);
                newAttrDic.Add(hero.baseAttrList[i].tid,hero.baseAttrList[i].valueOrigin);
            }
        }
        
        private List<NewItemModel> GetStarUpItems(int star)
        {
            
            // Maps star 1 to 5 onto starup_one to starup_five, turning each itemid and itemnum
            // into a local item model. Any other star, or a null list, returns an empty list.
            var newItems = new List<NewItemModel>();
            if (star == 1)
            {
                if (heroUpStarBean.starup_one != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_one.Count; i++)
                    {
                        var newItem = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_one[i].itemid,
                            heroUpStarBean.starup_one[i].itemnum,"");
                        newItems.Add(newItem);
                    }
                }
            }
            else if (star == 2)
            {
                if (heroUpStarBean.starup_two != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_two.Count; i++)
                    {
                        var newItem = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_two[i].itemid,
                            heroUpStarBean.starup_two[i].itemnum,"");
                        newItems.Add(newItem);
                    }
                }
            }
            else if (star == 3)
            {
                if (heroUpStarBean.starup_three != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_three.Count; i++)
                    {
                        var newItem = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_three[i].itemid,
                            heroUpStarBean.starup_three[i].itemnum,"");
                        newItems.Add(newItem);
                    }
                }
            }
            else if (star == 4)
            {
                if (heroUpStarBean.starup_four != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_four.Count; i++)
                    {
                        var newItem = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_four[i].itemid,
                            heroUpStarBean.starup_four[i].itemnum,"");
                        newItems.Add(newItem);
                    }
                }
            }
            else if (star == 5)
            {
                if (heroUpStarBean.starup_five != null)
                {
                    for (int i = 0; i < heroUpStarBean.starup_five.Count; i++)
                    {
                        var newItem = new NewItemModel().SetItemLocalData(heroUpStarBean.starup_five[i].itemid,
                            heroUpStarBean.starup_five[i].itemnum,"");
                        newItems.Add(newItem);
                    }
                }
            }
            return newItems;
        }
        
        
        
        //改变列表数据,刷新整个列表
        private void RefreshLvUpUI()
        {
            // Setting numItems redraws every row through ExpendRender. This mode uses the card
            // picture from UICommonUtils, while star-up draws a sprite.
            container.m_expendList.numItems = expItemModels.Count;
            container.m_heroIcon.url = UICommonUtils.GetHeroCardUrl(hero.tid);
            container.m_heroName.text = hero.name;
            container.m_heroLv.text = string.Format("等级：{0}/{1}", hero.level, hero.maxLevel);
        }
        

        private void InitLvUpData()
        {
            // Rebuilds the three parallel lists together in the fixed order 1003, 1002, 1001, with
            // zero selections and exp reset to 0. effect_param1 of each item's XQItem row is the
            // experience one copy grants.
            expItemModels.Clear();
            itemBeans.Clear();
            expendItemNumList.Clear();
            var itemModel = DB.ItemDB.GetNewItem(1003);
            expItemModels.Add(itemModel);

            itemModel = DB.ItemDB.GetNewItem(1002);
            expItemModels.Add(itemModel);

            itemModel = DB.ItemDB.GetNewItem(1001);
            expItemModels.Add(itemModel);
            exp = 0;
            for (int i = 0; i < expItemModels.Count; i++)
            {
                expendItemNumList.Add(0);
                XQItemBean itemBean = TableManager.GetXQItemData(expItemModels[i].tid);
                itemBeans.Add(itemBean);
            }
            baseAttrDic.Clear();
            newAttrDic.Clear();
            for (int i = 0; i < hero.baseAttrList.Count; i++)
            {
                baseAttrDic.Add(hero.baseAttrList[i].tid,hero.baseAttrList[i].valueOrigin);
                newAttrDic.Add(hero.baseAttrList[i].tid,hero.baseAttrList[i].valueOrigin);
            }
        }
        
        public int CalculateBasePower(Dictionary<int,double>  baseAttrDic)
        {
            // Each coefficient is taken from the range list of XqHeroPanelPower row 1 whose min <=
            // value < max, for keys 190, 130 and 200. When ranges overlap the last match wins; no
            // match leaves 0, and because speed_coe multiplies the total, a missing speed range
            // makes the result 0.
            double hit_coe = 0;
            double speed_coe = 0;
            double dodge_coe = 0;
            XqHeroPanelPowerBean xqHeroPanelPowerBean = TableManager.GetXqHeroPanelPowerData(1);
            if (xqHeroPanelPowerBean != null)
            {
                var hit_CoeList = xqHeroPanelPowerBean.hit_coe;
                if(hit_CoeList != null && hit_CoeList.Count > 0)
                {
                    for (int i = 0; i < hit_CoeList.Count; i++)
                    {
                        var hit_CoeBean = hit_CoeList[i];
                        var min = hit_CoeBean.min;
                        var max = hit_CoeBean.max;
                        if (baseAttrDic[190] >= min && baseAttrDic[190] < max)
                        {
                            hit_coe = hit_CoeBean.coe;
                        }
                    }
                }
                
                
                var speed_CoeList = xqHeroPanelPowerBean.speed_coe;
                if(speed_CoeList != null && speed_CoeList.Count > 0)
                {
                    for (int i = 0; i < speed_CoeList.Count; i++)
                    {
                        var splitAttValue = speed_CoeList[i];
                        var min = splitAttValue.min;
                        var max = splitAttValue.max;
                        if (baseAttrDic[130] >= min && baseAttrDic[130] < max)
                        {
                            speed_coe = splitAttValue.coe;
                        }
                    }
                }
                
                
                
                var dodge_CoeList = xqHeroPanelPowerBean.dodge_coe;
                if(dodge_CoeList != null && dodge_CoeList.Count > 0)
                {
                    for (int i = 0; i < dodge_CoeList.Count; i++)
                    {
                        var dodge_CoeBean = dodge_CoeList[i];
                        var min = dodge_CoeBean.min;
                        var max = dodge_CoeBean.max;
                        if (baseAttrDic[200] >= min && baseAttrDic[200] < max)
                        {
                            dodge_coe = dodge_CoeBean.coe;
                        }
                    }
                }
                
            }
            
           
            // Survival term, using the key meanings commented in RefreshPowerAttr. It is hp +
            // hp*def/(def+300) + hp*resist*dodge_coe; hp 1000 and def 300 give 500 from the middle
            // part. Keys 100 to 200 used here must all exist.
            double hp_Power = baseAttrDic[120] * (baseAttrDic[110] / (baseAttrDic[110] + 300));
            double hp_Power2 = baseAttrDic[120] * baseAttrDic[200] * dodge_coe;
            double hp_Power3 = baseAttrDic[120]  + hp_Power + hp_Power2;

            // Offense term. It is attack + attack*crit*crit_damage + attack*effect_hit*hit_coe +
            // attack*key180.
            double battle_Power1 = baseAttrDic[100] * baseAttrDic[140] * baseAttrDic[160] ;
            double battle_Power2 = baseAttrDic[100] * baseAttrDic[190] * hit_coe;
            double battle_Power3 = baseAttrDic[100] * baseAttrDic[180];
            double battle_Power4 = baseAttrDic[100] + battle_Power1 + battle_Power2 + battle_Power3;
            
            // The sum is rounded up and then converted; Convert.ToInt32 throws OverflowException
            // above int.MaxValue.
            return Convert.ToInt32(Math.Ceiling((hp_Power3 + battle_Power4) * speed_coe));
        }

        private void RefreshHero()
        {
			// Redraws the shared header: job, level, name, red dot, stars, exp bars, portrait,
			// frame, job icon, eight attribute rows, skill title, favorability and rank. It also
			// clears the level and silver previews.
			heroRoleBean = TableManager.GetXqHeroRoleData(hero.tid);
            container.m_jobName.text = heroRoleBean.jobstr;
            container.m_jobType.text = "（" + heroRoleBean.positioning + "）";
            container.m_heroLv.text = string.Format("等级：{0}/{1}", hero.level, hero.maxLevel);
            container.m_addLvBg.visible = false;
            container.m_addLvText.text = "";
            container.m_expendGoldText.text = "";
            container.m_heroName.text = hero.name;
            container.m_FosterRed.visible = hero.FosterRed;
            UICommonUtils.SetHeroStar(container.m_heroStarList,hero.quality,hero.star, hero.awakenLv);
            if (hero.level == hero.maxLevel)
            {
                // At max level the chained assignment sets every bar's max and value to 100, so
                // both show full.
                container.m_currentExpBar.max = container.m_previewBar.max = container.m_previewBar.value = container.m_currentExpBar.value = container.m_currentExpBar.max = 100;
                container.m_expText.text = "已满级";
            }
            else
            {
                container.m_currentExpBar.max = hero.heroExpMax;
                container.m_currentExpBar.value = hero.heroExp;
                container.m_previewBar.max = hero.heroExpMax;
                container.m_previewBar.value = hero.heroExp;
                container.m_expText.text = string.Format("{0}/{1}",hero.heroExp,hero.heroExpMax);
            }
            
            
            container.m_heroIcon.SetSprite("atlas_hero_fight_paint",hero.icon);
            container.m_frame.SetSprite("atlas_fight","color"+hero.quality);//普通、精灵、稀有、传说
            container.m_jobIcon.SetSprite("atlas_hero_job_icon","job_" + hero.campTid + hero.jobTid);//职业图标
            // Always renders 8 rows, so baseAttrList needs at least 8 entries, each with a
            // matching key in newAttrDic.
            container.m_attrList.numItems = 8;
            if (hero.skill1 != null)
            {
                container.m_skillBtn.title = hero.skill1.name;
            }
            
            //好感度
            container.m_favorabilityBar.max = 160;
            // Intimacy fills a bar of 160 per level, so 350 shows 30 of 160 at level 2.
            container.m_favorabilityBar.value = hero.intimacy % 160;
            container.m_favorabilityLv.text = (hero.intimacy / 160).ToString();
            
            
            // Rank 1 selects index 1 and ranks 2 to 20 select index 2 with text. Any other rank,
            // including -1 for none, keeps index 0.
            container.m_rank.selectedIndex = 0;
            if (DB.NewHeroDB.GetHeroRank(hero.tid) != -1)
            {
                var rank = DB.NewHeroDB.GetHeroRank(hero.tid);
                if (rank == 1)
                {
                    container.m_rank.selectedIndex = 1;
                }
                else if(rank > 1 && rank <= 20)
                {
                    container.m_rank.selectedIndex = 2;
                    container.m_rankText.text = "全服" + rank;
                }
            }
            
        }
        
        
        
        private void RefreshPowerAttr()
        {
            // Rebuilds the preview only when the selection grants levels; otherwise newAttrDic
            // keeps its last values, which AttrRender hides in that case.
            int upexp = GetUpLevel(exp);//获取会升级几次
            
            if (upexp > 0)
            {
                var quixue = new Dictionary<int, double>();
                quixue.Add(120, (double)heroRoleBean.hp); //生命
                quixue.Add(100, (double)heroRoleBean.ad); //攻击
                quixue.Add(110, (double)heroRoleBean.defend); //防御
                quixue.Add(130, (double)heroRoleBean.speed); //速度
                quixue.Add(140, heroRoleBean.crit); //暴击
                quixue.Add(160, heroRoleBean.crit_damage); //暴击伤害
                quixue.Add(190, heroRoleBean.effect_hit); //效果命中
                quixue.Add(200, heroRoleBean.effect_resist); //效果抵抗
                newAttrDic.Clear();
                for (int i = 0; i < hero.baseAttrList.Count; i++)
                {
                    // Each gained level adds 1% of the role row's base stat, for keys 120, 100 and
                    // 110 only. For example, base hp 2000 and 3 levels add 60; other keys copy
                    // their current value.
                    double value = baseAttrDic[hero.baseAttrList[i].tid];//获取基础属性值
                    if (hero.baseAttrList[i].tid == 120 || hero.baseAttrList[i].tid == 100 || hero.baseAttrList[i].tid == 110)
                    {
                        value += System.Convert.ToDouble(quixue[hero.baseAttrList[i].tid] * (0.01 * upexp));
                    }
                    newAttrDic.Add(hero.baseAttrList[i].tid, value);
                }
            }
            
            container.m_attrList.numItems = 8;
            
        }
       
        
        private void RefreshExpLevelGoldCoin()
        {
            // For example, 3 of 1003 at 1000 each plus 2 of 1001 at 100 each makes exp 3200. The
            // preview bar is clamped to heroExpMax, and at max level it shows full.
            exp = expendItemNumList[0] * itemBeans[0].effect_param1 +
                  expendItemNumList[1] * itemBeans[1].effect_param1 +
                  expendItemNumList[2] * itemBeans[2].effect_param1;
            if (hero.maxLevel == hero.level)
            {
                container.m_previewBar.value = hero.heroExpMax;
                container.m_previewBar.max = hero.heroExpMax;
            }
            else
            {
                container.m_previewBar.value = (exp + hero.heroExp) >= hero.heroExpMax ? hero.heroExpMax : hero.heroExp + exp;
                container.m_previewBar.max = hero.heroExpMax;
            }

            // Here the raw selected exp is passed, the same as in AttrRender and RefreshPowerAttr.
            int upexp = GetUpLevel(exp);
            // A positive level count shows the +N badge; zero hides it.
            if (upexp > 0)
            {
                container.m_addLvBg.visible = true;
                container.m_addLvText.text = string.Format("+{0}", upexp);
            }
            else
            {
                container.m_addLvBg.visible = false;
                container.m_addLvText.text = "";
            }

            // Uses the same silver formula as OnClickLvUpBtn. A total of zero clears the label
            // instead of printing 0.
            var _itemBeans = TableManager.GetTable<XqHeroGoldBean>("XqHeroGold");
            int gold = 0;
            gold += expendItemNumList[0] * _itemBeans[1003].gold; 
            gold += expendItemNumList[1] * _itemBeans[1002].gold; 
            gold += expendItemNumList[2] * _itemBeans[1001].gold; 
            if (gold > 0)
            {
                container.m_expendGoldText.text = "消耗银币：" + gold;
            }
            else
            {
                container.m_expendGoldText.text = "";
            }
        }
    }
}
