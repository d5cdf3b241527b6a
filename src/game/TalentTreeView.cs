/*
 * Displays a hero's talent tree and sends node taps to one of three tooltip views. OnOpen hides
 * the panel, sets up the avatar and the HeroTalent table, sends a tree request and registers
 * handlers for the initial tree reply and for later activate/reset replies. Both replies funnel
 * into RefreshTalentView, which rebuilds talentTreeDic from the server list and then walks every
 * table row to style its button and connecting lines. SetLock, SetNode, SetLine and OpenTipsView
 * all read that dictionary, so it must be rebuilt before them. The scroll position is saved before
 * each action refresh and restored during the rebuild.
 */
using FairyGUI;
using Script.game.constant;
using Script.game.utils;
using com.fentavan.manager;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui;
using game.ui.TalentTree;
using game.model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace game
{
    public class TalentTreeView : FairyBaseView<UI_TalentTreeView, object, object>
    {
        public static readonly string Name = typeof(TalentTreeView).FullName;

        private HeroUpModel heroUpModel;
        private UI_TreeView treeView;
        private List<HeroTalentNodeStruct> talents;
        /// <summary>
        /// Holds only talents the server reported, keyed by talent id; a missing id means the
        /// talent has no node yet.
        /// </summary>
        private Dictionary<int, HeroTalentNodeStruct> talentTreeDic;
        /// <summary>
        /// Full config table keyed by talent id. The rebuild loop and OpenTipsView index into it,
        /// so every clickable id must be present.
        /// </summary>
        private Dictionary<int, HeroTalentBean> heroTalentTab;
        /// <summary>
        /// Scroll position restored on every rebuild; InitHero seeds it and each action reply
        /// overwrites it before refreshing.
        /// </summary>
        private float currentX;
        private float currentY;

        public TalentTreeView() : base()
        {
            resPath = "ui/TalentTree";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            TalentTreeBinder.BindAll();
            this.InitContainer(UI_TalentTreeView.CreateInstance());

            InitBtns();
        }

        public override void OnOpen(object param)
        {
            // Kept hidden until InitTalent positions and shows it after the first tree reply.
            container.visible = false;
            heroUpModel = (HeroUpModel)param;
            // Creates talentTreeDic and loads heroTalentTab, which both reply handlers depend on.
            InitHero();
            // 发起协议请求
            SocketRequests.HeroTalentTree(heroUpModel.netData.id);
            // 接收初始化天赋协议
            onCmd(CmdConst.S_HeroTalentTree, InitTalent);
            // 服务端发的包括激活天赋协议还有重置天赋协议
            onCmd(CmdConst.S_HeroTalentAction, RefreshTalentView);
        }

        /// <summary>
        /// 刷新天赋树
        /// </summary>
        private void RefreshTalentView(object data)
        {
            // 记录当前滑动状态
            HeroTalentActionResponse response = (HeroTalentActionResponse)data;
            // Captured before the rebuild so the SetPosX/SetPosY calls in InitTalentView return
            // the view to where the player was.
            currentX = treeView.scrollPane.posX;
            currentY = treeView.scrollPane.posY;
            // The hero is looked up again by response.heroUpId, so the talent-point label reads
            // the stored model after the action.
            RefreshTalentView(response.talents, response.heroUpId);
            GameLog.WenDebug("请求战斗属性");
        }

        /// <summary>
        /// 刷新天赋树
        /// </summary>
        private void RefreshTalentView(object data, string id = "")
        {
            GameLog.WenDebug("英雄天赋行为返回");
            talents = (List<HeroTalentNodeStruct>)data;
            // Replaces heroUpModel with the DB entry for id; every later read of netData uses this
            // lookup.
            heroUpModel = DB.HeroDB.GetHeroUpModelByUID(id);
            InitTalentView(talents);
        }

        //刷新英雄的天赋界面
        private void InitTalentView(List<HeroTalentNodeStruct> data)
        {
            talents = data;
            // Cleared first so nodes removed by a reset no longer count as activated.
            talentTreeDic.Clear();
            for (int i = 0; i < talents.Count; i++)
            {
                HeroTalentNodeStruct item = talents[i];
                GameLog.WenDebug("id:" + item.id);
                // Dictionary.Add throws on a duplicate id in the server list.
                talentTreeDic.Add(item.id, item);
            }
            List<int> keys = heroTalentTab.Keys.ToList<int>();


            //每次刷新的时候，Reset到上一次滑动的位置
            treeView.scrollPane.SetPosX(currentX, false);
            treeView.scrollPane.SetPosY(currentY, false);
            // Walks table rows rather than server nodes, so unactivated nodes are restyled too.
            // Each id needs a tree child named by that id.
            for (int i=0; i < keys.Count; i++)
            {
                // Id 1 is the centre node and gets no button or line styling.
                if (keys[i] == 1)//中间节点不判断，不加载
                {
                    continue;
                }
                var bean = heroTalentTab[keys[i]];
      
                var isLock = SetLock(bean.parent_node);//判断该节点是否可培育

                // 该节点的View
                GButton btn= treeView.GetChild(string.Format("{0}",bean.id)).asButton;
                //设置node
                SetNode(btn, bean, isLock);
                // Nodes whose first parent is 1 get no line update, even if they list a second
                // parent.
                if (bean.parent_node[0] != 1)
                {
                    SetLine(bean, isLock);
                }
            }
            SetCostBtnAndText();
            container.m_currentTalentPoint.SetVar("value", heroUpModel.netData.talent.ToString()).FlushVars();
            treeView.visible = true;
        }

        private bool SetCanLvUp(bool isLock)
        {
            var lockImg = false;
            if (isLock)
            {
                lockImg = false;
            }

            return lockImg;
        }

        /// <summary>
        /// A node stays locked until its parents sit at their table lvMax. With exactly two parents
        /// both must be maxed: for parents [4,7] with 4 at max and 7 below it, the node is locked.
        /// Any other count checks only the first parent, and an empty list throws.
        /// </summary>
        private bool SetLock(List<int> parentArray)
        {
            var isLock = true;
            if (parentArray.Count == 2)
            {
               if ((
                    talentTreeDic.ContainsKey(parentArray[0])
                    && talentTreeDic[parentArray[0]].currentLv == TableManager.GetHeroTalentData(parentArray[0]).lvMax
                   )
                   &&
                   (
                    talentTreeDic.ContainsKey(parentArray[1])
                    && talentTreeDic[parentArray[1]].currentLv == TableManager.GetHeroTalentData(parentArray[1]).lvMax
                   ))
                {
                    isLock = false;
                }
            }else
            {
                if (talentTreeDic.ContainsKey(parentArray[0]) && talentTreeDic[parentArray[0]].currentLv == TableManager.GetHeroTalentData(parentArray[0]).lvMax)
                {
                    isLock = false;
                }
            }
            return isLock;
        }

        private void SetNode(GButton btn, HeroTalentBean bean, bool isLock = false)
        {
            GTextField numTxt = btn.GetChild("num").asTextField;
            Controller nodeTypeCtrl = btn.GetController("nodeType");
            Controller typeCtrl = btn.GetController("type");

            // 未解锁
            if (isLock)
            {
                // Locked nodes always show 0/lvMax, even if the server sent a level for them.
                numTxt.SetVar("currentValue","0").SetVar("maxValue", bean.lvMax.ToString()).FlushVars();
                //0.默认1.金色2.激活3.没激活
                nodeTypeCtrl.selectedIndex = 0;
                typeCtrl.selectedIndex = 1;
            }
            // 能点击
            else
            {
                typeCtrl.selectedIndex = 0;
                // Unlocked but unreported nodes fall to the else branch and show 0/lvMax with
                // controller index 3.
                if (talentTreeDic.ContainsKey(bean.id))
                {
                    var node = talentTreeDic[bean.id];
                    numTxt.SetVar("currentValue", node.currentLv.ToString()).SetVar("maxValue", bean.lvMax.ToString()).FlushVars();
                    if (node.currentLv == 1)
                    {
                        // 蓝色框
                        nodeTypeCtrl.selectedIndex = 2;
                    }
                    // 点亮
                    else if (node.currentLv == 2)
                    {
                        nodeTypeCtrl.selectedIndex = 1;
                    }
                    // 满级   金色图标
                    if (node.currentLv == bean.lvMax)
                    {
                        nodeTypeCtrl.selectedIndex = 0;
                    }
                }
                else
                {
                    numTxt.SetVar("currentValue", "0").SetVar("maxValue", bean.lvMax.ToString()).FlushVars();
                    // 金色框
                    nodeTypeCtrl.selectedIndex = 3;
                }
            }

            if (!string.IsNullOrEmpty(bean.icon))
            {
                btn.GetChild("icon").asLoader.url = "icons/talentTree/" + bean.icon;
            }

            // 绑定点击回调
            btn.data = bean.id;
            this.OnClick(btn.onClick, OpenTipsView);
        }

        // 当前节点已激活则点亮与前置节点之间的线条
        private void SetLine(HeroTalentBean bean, bool islock)
        {
            var parentList = bean.parent_node;
            // Line children are named "parent_child", for example "3_5" for the line from node 3
            // to node 5.
            UI_TreeLine lineOb = FairyILRObject.Cast<UI_TreeLine>(treeView.GetChild(string.Format("{0}_{1}", parentList[0], bean.id)));
            // A line is bright whenever the child node has a server entry, whatever its level.
            var isBright = talentTreeDic.ContainsKey(bean.id);
            SetLintType(lineOb, isBright);
            if (parentList.Count == 2)
            {
                UI_TreeLine lineOb1 = FairyILRObject.Cast<UI_TreeLine>(treeView.GetChild(string.Format("{0}_{1}", parentList[1], bean.id)));
                SetLintType(lineOb1, isBright);
            }
        }

        private void SetLintType(GObject obj,bool isBright)
        {
            FairyILRObject.Cast<UI_TreeLine>(obj).m_icon.url = isBright ? "ui://TalentTree/line_bright" : "ui://TalentTree/line_dark";
        }

        private void SetCostBtnAndText()
        {
            var costData = TableManagerExt.GetASundryBean();
            container.m_resetOnceText.SetVar("value1", costData.talent_singel.ToString()).SetVar("value2", costData.talent_singel.ToString()).FlushVars();
            container.m_resetAllText.SetVar("value1", costData.talent_all.ToString()).SetVar("value2", costData.talent_all.ToString()).FlushVars();
            // Both reset buttons are enabled only when more than one node is reported. For
            // example, a single entry greys both out.
            var isResetNextAndAll = talentTreeDic.Count > 1;
            container.m_resetOnceBtn.touchable = isResetNextAndAll;
            container.m_resetAllBtn.touchable = isResetNextAndAll;
            container.m_resetOnceBtn.grayed = !isResetNextAndAll;
            container.m_resetAllBtn.grayed = !isResetNextAndAll;
        }

        #region 点击事件

        private void OpenTipsView(EventContext context)
        {
            // The id comes from btn.data set in SetNode; heroTalentTab indexing throws if that id
            // has no table row.
            int talentId = Convert.ToInt32(((GObject)context.sender).data);
            bool isOpen = talentTreeDic.ContainsKey(talentId);
            HeroTalentBean talentCfg = heroTalentTab[talentId];
            if (!isOpen)
            {
                var parentList = talentCfg.parent_node;
                var canLvUp = false;
                
                // Uses the same parent rule as SetLock: two parents must both be at lvMax,
                // otherwise only the first is checked.
                if (parentList.Count == 2)
                {
                    // 2.1 当前节点两个父节点都点亮时
                    if ((
                        talentTreeDic.ContainsKey(parentList[0])
                        && talentTreeDic[parentList[0]].currentLv == TableManager.GetHeroTalentData(parentList[0]).lvMax
                       )
                       &&
                       (
                        talentTreeDic.ContainsKey(parentList[1])
                        && talentTreeDic[parentList[1]].currentLv == TableManager.GetHeroTalentData(parentList[1]).lvMax
                       ))
                    {
                        canLvUp = true;
                    }
                } else
                {
                    // 2.2 当前节点一个父节点点亮
                    if (talentTreeDic.ContainsKey(parentList[0]) && talentTreeDic[parentList[0]].currentLv == TableManager.GetHeroTalentData(parentList[0]).lvMax)
                    {
                        canLvUp = true;
                    }
                }

                if (canLvUp)//点击后弹出对应的tips
                {
                    Mvc.Open(TalentTips1View.Name, new TalentTips1View.Arg() { heroData = heroUpModel, talentCfg = talentCfg });
                }
                else
                {
                    // Opened without node data, so the tooltip shows 0/lvMax and the level-1
                    // values.
                    Mvc.Open(TalentTips3View.Name, new TalentTips3View.Arg() { heroData = heroUpModel, talentCfg = talentCfg });
                }
            }
            else
            {
                var node = talentTreeDic[talentId];
                //1.节点已激活且满级的天赋tips
                if (node.currentLv == talentCfg.lvMax)
                {
                    Mvc.Open(TalentTips3View.Name, new TalentTips3View.Arg() { heroData = heroUpModel, data = node, talentCfg = talentCfg });
                }
                //2.节点已激活但没有满级         
                if (node.currentLv >= 1 && node.currentLv < talentCfg.lvMax)
                {
                    Mvc.Open(TalentTips2View.Name, new TalentTips2View.Arg() { heroData = heroUpModel, data = node, talentCfg = talentCfg });
                }  
                //3.节点没有激活
                if (node.currentLv == 0)
                {
                    Mvc.Open(TalentTips1View.Name, new TalentTips1View.Arg() { heroData = heroUpModel, data = node, talentCfg = talentCfg });                   
                }

            }
        }


        #endregion

        /// <summary>
        /// 初始化英雄信息
        /// </summary>
        private void InitHero()
        {
            treeView = container.m_treeView;
            treeView.visible = false;
            UICommonUtils.SetHeroAvatar(container.m_treeView.m_hero, heroUpModel);
            talentTreeDic = new Dictionary<int, HeroTalentNodeStruct>();
            heroTalentTab = TableManager.GetTable<HeroTalentBean>("HeroTalent");
            currentX = 627;
            currentY = 580;
        }

        /// <summary>
        /// 初始化天赋
        /// </summary>
        private void InitTalent(object data)
        {
            HeroTalentTreeResponse response = (HeroTalentTreeResponse)data;
            // Refreshes using the hero's own id, so the model is reloaded from DB before the first
            // render.
            RefreshTalentView(response.talents, heroUpModel.netData.id);

            container.SetPosition(0,123,0);
            container.visible = true;
        }

        /// <summary>
        /// 按钮组
        /// </summary>
        private void InitBtns()
        {
            this.OnClick(container.m_closeBtn.onClick, CloseView);
            this.OnClick(container.m_resetOnceBtn.onClick, ResetTalent);
            // Both reset buttons share one handler; which reset is requested comes from each
            // button's data value.
            this.OnClick(container.m_resetAllBtn.onClick, ResetTalent);
        }

        /// <summary>
        /// 重置天赋
        /// </summary>
        private void ResetTalent(EventContext context)
        {
            int type = Convert.ToInt32(((GObject)context.sender).data);
            
            // Data 3 is the single reset and 2 is the full reset; the tracking call only fires for
            // those two values.
            if (type == 3)
                DotManager.PlayerDot(DotConst.never_impulse_ResetonceBtn);
            else if (type == 2)
                DotManager.PlayerDot(DotConst.never_impulse_ResetAllBtn);

            var costData = TableManagerExt.GetASundryBean();
            // Any type other than 3 is charged the talent_all cost.
            if (CostHelper.CanExpendAllCoin((type == 3) ? costData.talent_singel : costData.talent_all))
            {
                // The confirmation view gets type 0 for a single reset and 1 otherwise, with
                // talentId -1 and the hero's uid.
                Mvc.Open(TalentResetTipsView.Name, new TalentResetTipsView.Arg() { talentId = -1, type = type == 3 ? 0 : 1, uid = heroUpModel.netData.id });
            }
            else
            {
                // When the coin check fails, only a message popup opens and no reset view is
                // shown.
                Mvc.Open(MessagePopupView.Name, "天赋消耗金币或者绑金不足");
                GameLog.WenDebug("天赋消耗金币或者绑金不足");
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="context"></param>
        private void CloseView(EventContext context)
        {
            Close();
        }
    }
}
