/*
 * A popup for choosing heroes or hero fragments to break down in bulk. OnOpen reads the mode from
 * its parameter (0 heroes, 1 fragments). InitData gathers candidates from DB into idDic, keyed by
 * item id, and sorts them into itemList. InitList then binds a virtual list whose rows render from
 * itemList. Row clicks and the select-all toggle maintain needResolveIdDic, while the blue, purple
 * and selected buttons each open BagResolveView with an Arg. A server reply to either breakdown
 * command closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using com.fentavan.manager;
using com.fentavan.mvc;
using Script.game.constant;
using game.constant;
using game.fairy;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Bag;
using UnityEngine;
using UnityEngine.Assertions;
namespace game
{
    /// <summary>
    /// The three object type arguments leave the open parameter untyped, so OnOpen has to convert
    /// it to the mode number itself.
    /// </summary>
    public class HeroAndDebrisResolveMoreView : FairyBaseView<UI_HeroAndDebrisResolveMoreView, object, object>
    {
        public static readonly string Name = typeof(HeroAndDebrisResolveMoreView).FullName;

        /// <summary>
        /// Stays -1 until OnOpen sets it; both IsEmpty and InitData fall through without loading
        /// anything for values other than 0 or 1.
        /// </summary>
        private int resolveType = -1; //分解类型 0英雄 1英雄碎片
        
        private List<ItemModel> needResolveDebris; //碎片列表

        private List<HeroBagModel> heroBagModels; //英雄列表

        /// <summary>
        /// Keyed by the item config id, so several hero copies or fragment entries that share one
        /// config id collapse into a single row.
        /// </summary>
        private Dictionary<int, ItemBean> idDic; //Id与集合 itembean.id
        private List<ItemBean> itemList; //itembean集合
        /// <summary>
        /// Used as a set of selected ids: key and value are the same string, so only the keys are
        /// read.
        /// </summary>
        private Dictionary<string, string> needResolveIdDic; //需要分解ID集合 item.id
        
        public HeroAndDebrisResolveMoreView()
        {
            resPath = "ui/Bag";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Windows_Layer;
        }

        public override void Init()
        {
            // Component bindings are registered before the view instance is created from the
            // package.
            BagBinder.BindAll();
            InitContainer(UI_HeroAndDebrisResolveMoreView.CreateInstance());

            //一键分解
            OnClick(container.m_recycleAllBtn.onClick, SelectAll);
            //分解蓝色
            OnClick(container.m_recycleBlueBtn.onClick, RecycleBlue);
            //分解紫色
            OnClick(container.m_recyclePurpleBtn.onClick, RecyclePurple);
            //分解所有选择
            OnClick(container.m_recycleSelectBtn.onClick, RecycleAll);
            
            //关闭事件
            OnClick(container.m_closeBtn.onClick, CloseView);
            
            //内部关闭事件
            showBgMaskCanClose(0.8f, 0, 0, 750, 1334);
        }

        public override void OnOpen(object param)
        {
            // The parameter must convert to an int, and it doubles as the controller page index
            // below, so only 0 and 1 make sense.
            resolveType = Convert.ToInt32(param);
            //监听点击分解后返回的命令
            onCmd(CmdConst.S_HeroBreakDown, CmdCloseView);
            onCmd(CmdConst.S_HeroFragmentBreakDown, CmdCloseView);
            
            
            
            container.m_recycleType.selectedIndex = resolveType;
            
            // InitData must run before InitList, because InitList reads itemList.Count.
            InitData();
            
            InitList();
        }
        
        /// <summary>
        /// 监听点击分解后的命令
        /// </summary>
        /// <param name="data"></param>
        private void CmdCloseView(object data)
        {
            Close();
        }

        /// <summary>
        /// 分解紫色
        /// </summary>
        /// <param name="context"></param>
        private void RecyclePurple(EventContext context)
        {
            //测试 打点
            if (container.m_recycleType.selectedIndex == 0)
            {
                DotManager.PlayerDot(DotConst.Immo_Purple_godsBtn);
            }
            else if (container.m_recycleType.selectedIndex == 1)
            {
                DotManager.PlayerDot(DotConst.Immo_Purple_piecesBtn);
            }

            //检测是否为空
            if (IsEmpty(4))
            {
                GameLog.WenDebug("没有可分解物品");
                Mvc.Open(MessagePopupView.Name, "没有可分解物品");
                return;
            }

            //显示弹框，并把数据传到弹框里
            BagResolveView.Arg arg = new BagResolveView.Arg()
            {
                //itemType 分解的类型：1：英雄、2：英雄碎片
                itemType = resolveType == 0 ? 1 : 2,
                //type 物品品质：1：白色、2：绿色、3：蓝色、4：紫色、5：金色、6：橙色
                type = 4,
                data = new List<string>()
            };
            Mvc.Open(BagResolveView.Name, arg);
        }

        /// <summary>
        /// 分解蓝色
        /// </summary>
        /// <param name="context"></param>
        private void RecycleBlue(EventContext context)
        {
            //测试 打点
            if (container.m_recycleType.selectedIndex == 0)
            {
                DotManager.PlayerDot(DotConst.Immo_Blue_spiritBtn);
            }
            else if (container.m_recycleType.selectedIndex == 1)
            {
                DotManager.PlayerDot(DotConst.Immo_FragmentsBlueBtn);
            }

            //检测是否为空
            if (IsEmpty(3))
            {
                GameLog.WenDebug("没有可分解物品");
                Mvc.Open(MessagePopupView.Name, "没有可分解物品");
                return;
            }
            
            //显示弹框，并把数据传到弹框里
            BagResolveView.Arg arg = new BagResolveView.Arg()
            {
                //itemType 分解的类型：1：英雄、2：英雄碎片
                itemType = resolveType == 0 ? 1 : 2,
                //type 物品品质：1：白色、2：绿色、3：蓝色、4：紫色、5：金色、6：橙色
                type = 3,
                data = new List<string>()
            };
            Mvc.Open(BagResolveView.Name, arg);
        }

        /// <summary>
        /// 分解所有勾选
        /// </summary>
        /// <param name="context"></param>
        private void RecycleAll(EventContext context)
        {
            //测试 打点
            if (container.m_recycleType.selectedIndex == 0)
            {
                DotManager.PlayerDot(DotConst.Immo_check_godsBtn);
            }
            else if (container.m_recycleType.selectedIndex == 1)
            {
                DotManager.PlayerDot(DotConst.Immo_Checkthe_debrisBtn);
            }
            
            //检测是否有没有勾选 或没有数据，则不弹出分解窗口
            if (needResolveIdDic.Count <= 0)
            {
                Mvc.Open(MessagePopupView.Name, "选择为空或没有可分解物品");
                return;
            }
            //显示弹框，并把数据传到弹框里
            BagResolveView.Arg arg = new BagResolveView.Arg()
            {
                //itemType 分解的类型：1：英雄、2：英雄碎片
                itemType = resolveType == 0 ? 1 : 2,
                type = 2,
                data = needResolveIdDic.Keys.ToList()
            };
            Mvc.Open(BagResolveView.Name, arg);
        }
        
        /// <summary>
        /// 一键选择
        /// </summary>
        /// <param name="context"></param>
        private void SelectAll(EventContext context)
        {
            // Clearing first means turning the toggle off leaves nothing selected, and turning it
            // on selects every id in idDic.
            needResolveIdDic.Clear();
            if (container.m_recycleAllBtn.selected)
            {
                // Iterates over an array copy of the dictionary's entries.
                foreach (var v in idDic.ToArray())
                {
                    var id = v.Key;
                    var idStr = id.ToString();
                    needResolveIdDic.Add(idStr, idStr);
                }
            }
            
            // Resetting numItems makes the virtual list render its rows again, so each row's
            // selected state is re-read from needResolveIdDic.
            container.m_ItemList.numItems = idDic.Count;
        }
        
        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Both collections are rebuilt on every open, so a selection from an earlier open does
            // not carry over.
            idDic = new Dictionary<int, ItemBean>();
            needResolveIdDic = new Dictionary<string, string>();
            if (resolveType == 0)
            {
                //获得英雄
                heroBagModels = DB.HeroDB.GetHeroListByQuality(3, 1);
                for (var i = 0; i < heroBagModels.Count; i++)
                {
                    var model = heroBagModels[i];
                    var id = model.itemBean.id;
                    // When several models share an id, the first one seen supplies the ItemBean
                    // for that row.
                    if (!idDic.ContainsKey(id))
                    {
                        idDic.Add(id, model.itemBean);
                    }
                }
            }
            else if (resolveType == 1)
            {
                //获得英雄碎片
                needResolveDebris = DB.BagDB.GetDebrisListByQuality(3, 1);
                for (int i = 0; i < needResolveDebris.Count; i++)
                {
                    var model = needResolveDebris[i];
                    var id = model.ItemConfig.id;
                    if (!idDic.ContainsKey(id))
                    {
                        idDic.Add(id, model.ItemConfig);
                    }
                }
            }

            // Row index in ItemRender maps straight into this list, so its order after sorting is
            // the on-screen order.
            itemList = idDic.Values.ToList();
            itemList.Sort(SortConst.ItemSort1);
        }
        
        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitList()
        {
            container.m_ItemList.itemRenderer = ItemRender;
            // Virtual rows are reused for different indexes, so ItemRender has to set the selected
            // state on every call.
            container.m_ItemList.SetVirtual();
            container.m_ItemList.numItems = itemList.Count;
        }

        /// <summary>
        /// 列表渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void ItemRender(int index, GObject item)
        {
            var d = itemList[index];
            var view = FairyILRObject.Cast<UI_ResolveItem>(item);
            var name = d.name;
            // In fragment mode the title changes only when the name contains 碎片; Replace removes
            // every occurrence of it, not just a trailing one.
            if (resolveType == 1)
            {
                if (name.IndexOf("碎片") != -1)
                {
                    view.title = name.Replace("碎片", "");
                }
            }
            else
            {
                view.title = name;
            }
            
            // The int id is turned into a string to match the keys stored by SelectAll and
            // SelectItem.
            view.selected = needResolveIdDic.ContainsKey(d.id+"");
            // Stores the ItemBean on the row so that SelectItem can read the id back from the
            // click sender.
            view.data = d;
            
            // The click handler is registered again each time a row is rendered.
            OnClick(view.onClick, SelectItem);
        }

        /// <summary>
        /// 选择项
        /// </summary>
        /// <param name="context"></param>
        private void SelectItem(EventContext context)
        {
            // Toggles membership: a click on an unselected id adds it, and a click on a selected
            // one removes it.
            string id = ((ItemBean) ((GObject) context.sender).data).id+"";
            if (!needResolveIdDic.ContainsKey(id))
            {
                needResolveIdDic.Add(id, id);
            }
            else
            {
                needResolveIdDic.Remove(id);
            }
        }

        /// <summary>
        /// 关闭消息
        /// </summary>
        /// <param name="context"></param>
        private void CloseView(EventContext context)
        {
            Close();
        }

        
        /// <summary>
        /// 根据品质，判断是否有对应的物品
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        private bool IsEmpty(int quality)
        {
            // Returns true ("empty") unless the mode's query finds at least one entry; a mode
            // other than 0 or 1 always counts as empty.
            if (resolveType == 0)
            {
                //获得英雄
                var list = DB.HeroDB.GetHeroListByQuality(quality, 0);
                GameLog.WenDebug("长度："+list.Count);
                if (list.Count > 0)
                    return false;
            }
            else if (resolveType == 1)
            {
                var list = DB.BagDB.GetDebrisListByQuality(quality, 0);
                GameLog.WenDebug("长度："+list.Count);
                if (list.Count > 0)
                    return false;
            }
            return true;
        }
    }
}
