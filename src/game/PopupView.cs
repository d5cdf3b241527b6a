/*
 * Shows a confirmation popup that previews the rewards for reforging equipment (type 0), resolving
 * a hero (type 1) or breaking down a hero (type 2), then sends the matching confirm request.
 * OnOpen reads the Arg, fills strList with ids and, for types 0 and 1, sends a show request. The
 * server's reply comes back through one of the three command handlers registered in Init. Each
 * handler stores the reward entries in _itemlist and sizes the virtual award list, and AwardRender
 * then reads _itemlist by index. The confirm button later reuses arg and strList from the same
 * open.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using FairyGUI;
using game.constant;
using game.protocol;
using game.proto;
using XLua;

namespace game
{
    [Hotfix]
    public class PopupView : fairy.FairyBaseView<ui.Popup.UI_PopupView, object, object>
    {
        public new static readonly string Name = typeof(PopupView).FullName;
        private List<model.EquipModel> _equipModels;
        
        private model.HeroUpModel _heroUpModel;

        private model.HeroBagModel _heroBagModel;

        /// <summary>
        /// Reward entries from the latest show response; each new response replaces it, and
        /// AwardRender indexes into it.
        /// </summary>
        private List<ResetItemStruct> _itemlist;

        /// <summary>
        /// 数据集合，可以存放装备的id集合，也可以存放英雄的id
        /// 根据不同的类型分别有 0，2两种情况
        /// </summary>
        private List<String> strList;

        /// <summary>
        /// 打开界面的参数
        /// </summary>
        private Arg arg;

        public PopupView()
        {
            resPath = "ui/Popup";
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            // Bindings are registered before CreateInstance so the container and its children are
            // built as the generated component types.
            ui.Popup.PopupBinder.BindAll();
            InitContainer(ui.Popup.UI_PopupView.CreateInstance());
            //注册熔炉显示列表的回调函数
            onCmd(CmdConst.S_ShowReforge, ShowEquipList);

            //注册英雄回炉显示列表的回调函数
            onCmd(CmdConst.S_ShowResolve, ShowHeroList);
            
            //注册英雄拆解列表的回调函数
            onCmd(CmdConst.S_ShowHeroBreakDown, ShowHeroBreakDownList);
            //注册三个按钮事件
            InitBtns();

            //背景遮罩
            showBgMask(0.8f);
        }

        

        /// <summary>
        /// 展示英雄拆解的列表
        /// </summary>
        /// <param name="data"></param>
        private void ShowHeroBreakDownList(object data)
        {
            // The cast throws InvalidCastException if the command data is not this response type.
            ShowHeroBreakDownResponse result = (ShowHeroBreakDownResponse) data;
            _itemlist = result.list;
            InitList(_itemlist);
        }

        /// <summary>
        /// 注册三个按钮的点击事件
        /// </summary>
        private void InitBtns()
        {
            // Return and close only dismiss the popup, while confirm sends a request first and
            // then closes.
            container.m_returnBtn.onClick.Add(CloseView);
            container.m_closeBtn.onClick.Add(CloseView);
            container.m_confirmBtn.onClick.Add(ConfirmBtn);
        }

        /// <summary>
        /// 三个确认按钮的点击单击事件，发送不同的确认协议
        /// </summary>
        private void ConfirmBtn()
        {
          
            //点击只能熔炉中装备按钮发送装备回炉协议和显示协议
            if (arg.type == 0)
            {
                GameLog.DalrovioDebug("发送装备回炉协议");
                // strList holds the equipment ids collected in OnOpen; each is logged, and then
                // the whole list is sent as the reforge confirm.
                for (int i = 0; i < strList.Count; i++)
                {
                    GameLog.DalrovioDebug("回炉的装备：" + strList[i]);
                }
                SocketRequests.ReforgeConfirm(strList);
            }
            else if (arg.type == 1)

            {
                GameLog.DalrovioDebug("发送英雄回炉协议");
                // Resolve sends the single hero id taken from the Arg, not strList, which stays
                // empty for type 1.
                SocketRequests.ResolveConfirm(arg.HeroUpModel.netData.id);
            }
            else if (arg.type == 2)
            {
                GameLog.DalrovioDebug("发送英雄回收协议");
                // The ids go out as one comma-joined string; for type 2, strList holds only the
                // hero bag model's id. The view named by arg.str is closed as well.
                SocketRequests.HeroBreakDown(string.Join(",", strList));
                Mvc.Close(arg.str);
            }
            // Every branch, and any other type value, ends by closing this popup.
            CloseView();
        }

        /// <summary>
        /// 关闭这个界面
        /// </summary>
        private void CloseView()
        {
            GameLog.DalrovioDebug("关闭界面");
            Close();
        }

        /// <summary>
        /// 接受服务器的数据
        /// </summary>
        /// <param name="data"></param>
        private void ShowHeroList(object data)
        {
            ShowResolveResponse result = (ShowResolveResponse) data;

            _itemlist = result.list;

            InitList(_itemlist);
        }

        /// <summary>
        /// 展示装备的列表
        /// </summary>
        /// <param name="data"></param>
        private void ShowEquipList(object data)
        {
            ShowReforgeResponse result = (ShowReforgeResponse) data;

            _itemlist = result.list;
            InitList(_itemlist);
        }

        /// <summary>
        /// 初始化List
        /// </summary>
        /// <param name="list"></param>
        private void InitList(List<ResetItemStruct> list)
        {
            // The renderer is set before SetVirtual and numItems, so AwardRender draws each
            // visible row once numItems is assigned; an empty list draws no rows.
            container.m_awardList.itemRenderer = AwardRender;
            container.m_awardList.SetVirtual();
            container.m_awardList.numItems = list.Count;
        }

        /// <summary>
        /// 奖励物品渲染
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        private void AwardRender(int index, GObject item)
        {
            // index runs from 0 to numItems - 1, and InitList set numItems from this same list.
            ResetItemStruct result = _itemlist[index];
            UICommonUtils.SetPropsIcon(item.Cast<ui.Common.UI_BagItem2>(), result.id,result.num);

        }


        public override void OnOpen(object param)
        {
            // The cast requires an Arg, and any other param throws.
            arg = (Arg) param;
            _heroUpModel = arg.HeroUpModel;
            _equipModels = arg.EquipModels;
            _heroBagModel = arg.HerobagModel;
            int type = arg.type;
            // strList is recreated on each open so ids from an earlier open are not sent again.
            strList = new List<string>();

            if (type == 0)
            {
                container.m_titleText.text = "装备回炉";

                // Collects every selected equipment id, so two models give a two-entry strList,
                // and sends them in one show request; the reply arrives through S_ShowReforge.
                for (int i = 0; i < _equipModels.Count; i++)
                {
                    model.EquipModel model = _equipModels[i];

                    strList.Add(model.severData.id);
                    GameLog.DalrovioDebug("发送回炉装备的id：" + model.severData.id);
                }
                //在Open这个函数的时候发送显示装备列表的协议
                SocketRequests.ShowReforge(strList);
            }else if (type == 1)
            {
                container.m_titleText.text = "英雄回炉";

                GameLog.DalrovioDebug("回炉英雄的id：" + _heroUpModel.netData.id);
                // The reply arrives through S_ShowResolve and fills the award list.
                SocketRequests.ShowResolve(_heroUpModel.netData.id);

              

            }else if (type == 2)
            {
                // No show request is sent here for type 2; the award list fills only when an
                // S_ShowHeroBreakDown response arrives.
                strList.Add(_heroBagModel.netData.id);
                GameLog.DalrovioDebug("回收英雄的id：" + _heroBagModel.netData.id);
                container.m_titleText.text = "英雄回收";
                container.m_hintText.text = "英雄回收将获得以下奖励";

            }
        }

        /// <summary>
        /// 创建一个打开界面的参数
        /// </summary>
        public class Arg
        {
            //需要传的数据有 装备模型，英雄模型
            public List<model.EquipModel> EquipModels;
            /// <summary>
            /// Selects the mode: 0 uses EquipModels, 1 uses HeroUpModel, and 2 uses HerobagModel
            /// and str.
            /// </summary>
            public int type;

            public model.HeroUpModel HeroUpModel;

            public model.HeroBagModel HerobagModel;

            /// <summary>
            /// Name of another view that the type 2 confirm closes.
            /// </summary>
            public string str;
        }
    }
}
