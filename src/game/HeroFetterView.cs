/*
 * Shows a window of hero bond entries, each with its current and next attribute bonus and the
 * heroes it needs, above a list of the bonuses earned so far. UpdataData takes the list and
 * dictionary references from DB.HeroDB, so the view reads the same collections that the server
 * handler updates. InitFetterView sorts a copy of the entries and sets item counts, and FairyGUI
 * then calls the two renderers for each row. The activation button sends a bond id to the server.
 * S_ActivateHeroFetter merges the reply into HeroDB, redraws the window, recomputes red dots and
 * opens a tips view.
 */
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using Script.game.constant;
using XLua;
using System.Collections.Generic;
using System.Data;
using System;
using System.Linq;
using game.ui.HeroFetter;

namespace game
{
    [Hotfix]
    public class HeroFetterView : FairyBaseView<UI_HeroFetterView, object, object>
    {
        /// <summary>
        /// Full type name, used as the key when other code opens this view through Mvc.Open.
        /// </summary>
        public static readonly string Name = typeof(HeroFetterView).FullName;

        private List<int> fetterIds = new List<int>();
        private Dictionary<int, HeroRelationBean> tab = new Dictionary<int, HeroRelationBean>();

        /// <summary>
        /// A copy of the HeroDB dictionary's values, so sorting it leaves the shared dictionary
        /// unchanged.
        /// </summary>
        private List<HeroFetterModel> heroFetterList = new List<HeroFetterModel>();
        private List<HeroAttributeStruct> attrList = new List<HeroAttributeStruct>();
        private Dictionary<int, HeroFetterModel> fetterDic = new Dictionary<int, HeroFetterModel>();

        public HeroFetterView()
        {
            resPath = "ui/HeroFetter";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }
        
        public override void Init()
        {
            // Package bindings must be registered before CreateInstance so the typed UI classes
            // exist.
            HeroFetterBinder.BindAll();
            InitContainer(UI_HeroFetterView.CreateInstance());

            // Renderers are set before any numItems assignment, because setting numItems calls
            // them at once.
            container.m_herofetterList.itemRenderer = HeroFetterRender;
            container.m_attrList.itemRenderer = AttrTextRender;
            
            // The server reply to SocketRequests.ActivateHeroFetter comes back through this
            // command.
            onCmd(CmdConst.S_ActivateHeroFetter,S_ActivateHeroFetter);
        }

        private void S_ActivateHeroFetter(object data)
        {
            var temp = (ActivateHeroFetterResponse)data;

            var attr = new HeroAttributeStruct
            {
                attributeId = temp.attributeId, attributeValue = temp.attributeValue
            };
            //处理下发的羁绊属性加成数据
            var isHaveAttr = false;
            // Upserts by attributeId, changing every matching entry in place and appending only
            // when none match.
            for (int i = 0; i < DB.HeroDB.fetterAttrList.Count; i++)
            {
                if (DB.HeroDB.fetterAttrList[i].attributeId == attr.attributeId)
                {
                    isHaveAttr = true;
                    DB.HeroDB.fetterAttrList[i].attributeValue = attr.attributeValue;
                }
            }

            if (!isHaveAttr)
            {
                DB.HeroDB.fetterAttrList.Add(attr);
            }

            // Keeps one id per relation type: an id whose table row has the same type is replaced
            // by the new tableId. For example [101, 205] with a new id 102 of 101's type gives
            // [102, 205]; an unmatched type is appended.
            var havaMaxFetter = false;
            var currentHeroRelationBean = TableManager.GetHeroRelationData(temp.tableId);
            for (int i = 0; i < DB.HeroDB.fetterIdList.Count; i++)
            {
                var fetterHeroRelation = TableManager.GetHeroRelationData(DB.HeroDB.fetterIdList[i]);
                if (currentHeroRelationBean.type == fetterHeroRelation.type)
                {
                    havaMaxFetter = true;
                    DB.HeroDB.fetterIdList[i] = temp.tableId;
                }
            }

            if (!havaMaxFetter)
            {
                DB.HeroDB.fetterIdList.Add(temp.tableId);
            }

            DB.HeroDB.AddHeroFetterId(temp.tableId);
            DB.HeroDB.SetHeroFetterData();

            // Refreshes the shared lists before the red-dot pass and the tips popup.
            UpdataData();
            
            DB.HeroDB.SetHeroFetterRed();

            Mvc.Open(HeroFetterTipsView.Name,temp.tableId);
        }

        
        private void AttrTextRender(int index, GObject item)
        {
            // Each attribute row shows the attribute name and a value stored as a fraction. For
            // example 0.125 × 100 formatted with F1 shows 12.5%.
            var itemContent = FairyILRObject.Cast<UI_AttrText>(item);

            var attr = attrList[index];
            itemContent.m_attrText.text = string.Format(
                "{0}+[color=#B81F1D]{1:F1}%[/color]",
                             TableManager.GetAttrData(attr.attributeId).name,
                              (attr.attributeValue*100d)
                );
        }

        /// <summary>
        /// Fills one bond row. It writes the current bonus, works out which table row to show as
        /// the next level, sets the activation button, and rebuilds the list of required hero
        /// icons.
        /// </summary>
        private void HeroFetterRender(int index, GObject item)
        {
          var itemContent = FairyILRObject.Cast<UI_FetterItem>(item);

          var currentModel = heroFetterList[index];
          itemContent.m_fetterName.text =
                "[color=#FDEC2D,#D67E44]" + currentModel.currentData.relation + "[/color]";
          // Only the first attribute entry of a table row is shown, both here and for the next
          // level.
          if (currentModel.isActivate == 0)
          {
                
            itemContent.m_currentRequireText.text = "未激活";
            itemContent.m_currentPropertyText.text = "无加成";
          }
          else
          {
            itemContent.m_currentRequireText.text = currentModel.currentData.explain;
            itemContent.m_currentPropertyText.text = 
                                                   TableManager.GetAttrData(currentModel.currentData.attribute[0].attribute).name + "+" +
              string.Format("{0:F1}%", currentModel.currentData.attribute[0].num * 100);
          }

          // A null result means the bond cannot go higher, so the current row stands in as the
          // next one.
          HeroRelationBean nextModel = DB.HeroDB.GetNextFetterModel(currentModel.currentData);
        
            //如果为空意味着，不能在继续往下升级了
          if (nextModel == null)
          {
            nextModel = currentModel.currentData;
          }

            var isCanActivate = DB.HeroDB.IsCanActivate(currentModel.currentData);
            // The button and the red dot share one flag and appear only when IsCanActivate returns
            // 1.
            itemContent.m_activationBtn.visible = itemContent.m_red.visible = isCanActivate == 1;
          //如果下一等级的模型和当前模型相等，说明当前模型为：最稀有一级，或者没开启，属性还是0（没羁绊，展示最稀有一级的信息为：下一级）
          if (nextModel == currentModel.currentData)
          {
              // Level 0 counts as fully levelled here, so both next-level labels get the fixed
              // text.
              if (nextModel.level == 0)
              {
                  itemContent.m_nextPropertyText.text = "已满级";
                  itemContent.m_nextRequireText.text = "已满级";
              }
              else
              {
                  // This assumes the ids of one bond chain are consecutive in the table. An active
                  // level-1 bond previews id+1, and an inactive one previews its own row as the
                  // level to unlock.
                  if (nextModel.level == 1)
                  {
                      if (currentModel.isActivate == 1)
                      {
                          nextModel = TableManager.GetHeroRelationData(nextModel.id + 1);
                      }
                      else
                      {
                          nextModel = TableManager.GetHeroRelationData(nextModel.id);
                      }
                  }
                  else
                  {
                      nextModel = TableManager.GetHeroRelationData(nextModel.id + 1);
                  }
                  itemContent.m_nextPropertyText.text= 
                      TableManager.GetAttrData(nextModel.attribute[0].attribute).name+ string.Format("+{0:F1}%",nextModel.attribute[0].num * 100);
                  itemContent.m_nextRequireText.text = nextModel.explain??"";
              }
          }
          else
          {
              // When the next row's level is below the current one, the next row is taken to be
              // id+1 of the current row, unless the current level is 0.
              if (currentModel.currentData.level != 0 && nextModel.level < currentModel.currentData.level)
              {
                  nextModel = TableManager.GetHeroRelationData(currentModel.currentData.id+1);
              }
              itemContent.m_nextPropertyText.text= 
                  TableManager.GetAttrData(nextModel.attribute[0].attribute).name+ string.Format("+{0:F1}%",nextModel.attribute[0].num * 100);
              itemContent.m_nextRequireText.text = nextModel.explain??"";
          }

          if (index==18 || index==17)
          {
              GameLog.EltaviaInfo1("当前最大等级数据："+nextModel.attribute[0].num);
          }
          //如果下一阶的模型不为空，说明可以激活，把它的id存储到它的data，来激活
          if (nextModel != null)
          {
              // The button's data holds the table id that OnclickActivationBtn sends to the
              // server.
              itemContent.m_activationBtn.data = nextModel.id;
          }

          itemContent.m_activationBtn.onClick.Add(OnclickActivationBtn);

          //已激活羁绊或者没有进行激活过的羁绊，都展示其英雄相关信息
          //确保未激活的那个羁绊被正常展示
          var allModel = DB.HeroDB.GetUpList();


          // Setting numItems to 0 returns the old icons to the pool before one icon is added for
          // each hero id in the row.
          itemContent.m_heroList.numItems = 0;
          for (int i = 0; i < currentModel.currentData.hero.Count; i++)
          {
            var itemNameItem = FairyILRObject.Cast<UI_HeroItem>(itemContent.m_heroList.AddItemFromPool());

            var isHaveHero = false;

              // A hero counts as present only if GetUpList has an entry with the same heroId. That
              // icon is then unlocked and drawn from a HeroUpModel.
              for (int j = 0; j < allModel.Count; j++)
              {
                if (currentModel.currentData.hero[i] == allModel[j].netData.heroId)
                {
                  isHaveHero = true;
                  itemNameItem.m_mask.visible = itemNameItem.m_lockBg.visible = itemNameItem.m_lock.visible = false;

                    var model = new HeroUpModel(allModel[j].netData, allModel[j].bagData);
                  UICommonUtils.SetHeroAvatar(itemNameItem.m_headIron, model);
                    break;
                }
              }

              if (!isHaveHero)
              {
                  UICommonUtils.SetHeroAvatar(itemNameItem.m_headIron, currentModel.currentData.hero[i]);
                  itemNameItem.m_mask.visible = itemNameItem.m_lockBg.visible = itemNameItem.m_lock.visible = true;
                  // A missing hero gets one of two lock labels, chosen by whether IsHaveHeroByTid
                  // finds the tid.
                  itemNameItem.m_lock.text = DB.HeroDB.IsHaveHeroByTid(currentModel.currentData.hero[i])
                      ? "未备战"
                      : "未获得";
              }

              // The hero tid is stored on the icon so OnClickHeroItem can read it back.
              itemNameItem.data = currentModel.currentData.hero[i];
              itemNameItem.onClick.Set(OnClickHeroItem);


          }
        }

        private void OnClickHeroItem(EventContext context)
        {
            var tid = Convert.ToInt32(((GObject)context.sender).data);

            // An owned hero opens the preview in type 2 with its bag stats, and any other tid
            // opens type 1 with the tid only.
            if (DB.HeroDB.GetHeroUpModelByTID(tid) != null)
            {
                var netData = DB.HeroDB.GetHeroUpModelByTID(tid).bagData.netData;
                Mvc.Open(HeroPreView.Name, new HeroPreView.Arg
                {
                    tid = tid,
                    type = 2,
                    aptitude = netData.aptitude,
                    strength = netData.power,
                    stamina = netData.physique,
                    spirit = netData.spirit
                });
                return;
            }

            Mvc.Open(HeroPreView.Name, new HeroPreView.Arg
            {
                type = 1,
                tid = tid
            });
        }

        private void OnclickActivationBtn(EventContext context)
        {
            var fetterId = Convert.ToInt32(((GObject)context.sender).data);
            GameLog.EltaviaInfo1("发送的id：" + fetterId);
            // The view does not change until S_ActivateHeroFetter handles the reply.
            SocketRequests.ActivateHeroFetter(fetterId);
            DotManager.PlayerDot(DotConst.fetter_activateBtn);
        }

        private void UpdataData()
        {
            // These are shared references, not copies, so later changes in HeroDB show up here.
            fetterDic = DB.HeroDB.heroFetterDic;
            attrList = DB.HeroDB.fetterAttrList;
            fetterIds = DB.HeroDB.fetterIdList;
            // With an empty dictionary the popup opens and InitFetterView is skipped, so both
            // lists keep their previous item counts.
            if (fetterDic.Count == 0)
            {
                Mvc.Open(MessagePopupView.Name,"数据不全");
                return;
            }
            heroFetterList = fetterDic.Values.ToList();
            
            InitFetterView();
        }

        public override void OnOpen(object param)
        {
            UpdataData();
            
            // Close handler is attached on every open through OnClick, not once in Init.
            OnClick(container.m_closeBtn.onClick, OnClickCloseBtn);
        }

        private void OnClickCloseBtn(EventContext context)
        {
            Close();
            // Closing returns the player to HeroView.
            Mvc.Open(HeroView.Name);
        }


        private void InitFetterView()
        {
            // The controller's page 1 is used whenever at least one bonus attribute exists.
            container.m_isHaveAttr.selectedIndex = attrList.Count > 0 ? 1 : 0;
            container.m_attrList.numItems = attrList.Count;


            // Sorting happens before numItems is set, so the renderer reads the rows in sorted
            // order by index.
            heroFetterList.Sort(SortConst.HeroFetterSort);


            container.m_herofetterList.numItems = heroFetterList.Count;
        }


    }
}
