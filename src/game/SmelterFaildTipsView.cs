/*
 * Lists tips after a failed smelt and sends the player to a view that matches the chosen tip.
 * OnOpen takes the Arg, keeps its string list in typeList and sets the tip list's item count,
 * which makes TipsRender draw one item per string. Clicking an item passes its stored text to
 * GoToTipsView, which opens every view whose keyword the text contains and then closes this popup.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;

namespace game
{
    public class SmelterFaildTipsView : fairy.FairyBaseView<ui.Smelter.UI_SmelterFaildTipsView, object, object>
    {
        public new static readonly string Name = typeof(SmelterFaildTipsView).FullName;

        public List<string> typeList;

        public Arg arg;
        
        public SmelterFaildTipsView()
        {
            resPath = "ui/Smelter";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            ui.Smelter.SmelterBinder.BindAll();
            InitContainer(ui.Smelter.UI_SmelterFaildTipsView.CreateInstance());
  
            //背景遮罩
           showBgMask(0.8f);
           
            // The renderer is set once in Init so it is already in place when OnOpen assigns
            // numItems.
            container.m_tipList.itemRenderer = TipsRender;
          
        }

        public override void OnOpen(object param)
        {
            arg = (Arg) param;
            typeList = arg.list;
         
            InitTipsView();

            // Set replaces any earlier handler rather than adding one, so repeated opens do not
            // stack close callbacks.
            container.m_closeBtn.onClick.Set(CloseView);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        private void InitTipsView()
        {
           

            // Assigning numItems calls TipsRender for each index from 0 to Count - 1; an empty
            // list shows nothing.
            container.m_tipList.numItems = typeList.Count;
        }

        private void TipsRender(int index, GObject item)
        {
            string str = typeList[index];
            var header = item.Cast<ui.Common.UI_SmelterFaildTipsItem>();

            header.m_tips.text = str;

            // The tip text is stored on the item so the click handler can read it back from the
            // sender, and Set keeps one click handler on each reused item.
            header.data = str;
            
            header.onClick.Set(GoToTipsView);
        }


        /// <summary>
        /// 跳转到对应的界面
        /// </summary>
        private void GoToTipsView(EventContext context)
        {
            string str = ((GObject) context.sender).data.ToString();
            // The keyword checks are independent, so text containing both 通用 and 防守 opens both
            // views in turn.
            if (str.Contains("通用"))
            {
                //跳转到通用提升界面界面
                Mvc.Open(HangView.Name);
            }

            if (str.Contains("防守"))
            {
                FormationView.Open(BattleArrayView.Name, new FormationArg()
                {
                    enemyArray = new EnemyData[] { },
                    goFightEvent = null,
                    type = BattleArrayType.DefendGuard,
                    mode = GlobalDefine.BA_Mode.BACancel,
                    battleBtnText = "保存",
                    title  = "防守阵容"
                });
            }

            if (str.Contains("装备"))
            {
                ViewControlUtils.OpenView(HeroView.Name);
               var list= ViewControlUtils.GetView<HeroView>(HeroView.Name).container.m_container;

               // Finds the Arg's hero in the list that DB.HeroDB.GetUpList returns with
               // HeroUpSort1 and clicks the hero view's child at that same index, so that list's
               // order must match the order of the container's children.
               int j = DB.HeroDB.GetUpList(Script.game.constant.SortConst.HeroUpSort1).IndexOf(arg.heroUpModel);
               
               list.GetChildAt(j).Cast<ui.Hero.UI_HeroHeadItem>().onClick.Call();
            }
            
        
            // The popup closes after any click, even when no keyword matched.
            Close();
        }


        /// <summary>
        /// 带参数的打开
        /// </summary>
        public class Arg
        {
            public List<string> list;

            public model.HeroUpModel heroUpModel;
        }
    }
}
