/*
 * Asks the server what a rebirth of equipment or of a hero would return, shows that list, and
 * sends the confirmation when the player accepts. OnOpen reads the Arg: type 0 sends the equipment
 * ids with ShowReforge, and type 1 sends the hero id with ShowResolve. The S_ShowReforge and
 * S_ShowResolve replies store their list in _itemlist and set the award list's size, which draws
 * rows through AwardRender. Confirming sends ReforgeConfirm or ResolveConfirm for the same type
 * and closes the view.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.model;
using game.proto;
using game.ui.Common;
using game.ui.RebirthTip;
using System;
using System.Collections.Generic;
using game.protocol;

namespace game
{
    public class RebirthTipView : FairyBaseView<UI_RebirthTipView, object, object>
    {
        /// <summary>
        /// Open parameter; type 0 selects equipment (EquipModels) and type 1 selects a hero
        /// (HeroUpModel).
        /// </summary>
        public class Arg
        {
            public List<EquipModel> EquipModels;
            public int type;
            public HeroUpModel HeroUpModel;
            public HeroBagModel HerobagModel;
            public string str;
        }

        private List<EquipModel> _equipModels;
        private HeroUpModel _heroUpModel;
        private HeroBagModel _heroBagModel;
        /// <summary>
        /// Items from the latest server reply; AwardRender reads rows from it by index.
        /// </summary>
        private List<ResetItemStruct> _itemlist;
        /// <summary>
        /// Server ids of the equipment in EquipModels, built in OnOpen and reused as-is by the
        /// confirm request.
        /// </summary>
        private List<string> strList;
        private Arg arg;
        public new static readonly string Name = typeof(RebirthTipView).FullName;

        public RebirthTipView()
        {
            resPath = FairyResPathConst.RebirthTip;
            lv = MvcConst.View_Lv_2;
            layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            RebirthTipBinder.BindAll();
            InitContainer(UI_RebirthTipView.CreateInstance());
            onCmd(CmdConst.S_ShowReforge, ShowEquipList);
            onCmd(CmdConst.S_ShowResolve, ShowHeroList);
            InitBtns();
            showBgMask();
        }

        private void InitBtns()
        {
            container.m_returnBtn.onClick.Add(CloseView);
            container.m_closeBtn.onClick.Add(CloseView);
            container.m_confirmBtn.onClick.Add(ConfirmBtn);
        }

        private void ConfirmBtn()
        {
            // Types other than 0 and 1 send nothing and only close the view.
            if (arg.type == 0)
            {
                GameLog.WenDebug("发送装备回炉协议");
                SocketRequests.ReforgeConfirm(strList);
            }
            else if (arg.type == 1)
            {
                GameLog.WenDebug("发送英雄回炉协议");
                SocketRequests.ResolveConfirm(arg.HeroUpModel.netData.id);
            }
            CloseView();
        }

        private void CloseView()
        {
            GameLog.WenDebug("关闭界面");
            Close();
        }

        private void ShowHeroList(object data)
        {
            ShowResolveResponse respose = (ShowResolveResponse)data;
            _itemlist = respose.list;

            // An empty hero reply skips the list: for type 1 the confirmation is sent right away,
            // and then the view closes.
            if (_itemlist.Count == 0)
            {
                if (arg.type == 1)
                {
                    SocketRequests.ResolveConfirm(arg.HeroUpModel.netData.id);

                }
                Close();
                return;
            }

            InitList(_itemlist);
        }

        private void ShowEquipList(object data)
        {
            ShowReforgeResponse response = (ShowReforgeResponse)data;
            _itemlist = response.list;
            // Unlike the hero reply, an empty equipment reply keeps the view open with an empty
            // list.
            InitList(_itemlist);
        }

        private void InitList(List<ResetItemStruct> list)
        {
            container.m_awardList.numItems = list.Count;
            GameLog.WenDebug("长度：" + list.Count);
        }

        private void AwardRender(int index, GObject item)
        {
            var awardBean = _itemlist[index];
            var ui = FairyILRObject.Cast<UI_RebirthItem>(item);
            UICommonUtils.SetRebirthIcon(ui, awardBean);
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            _heroUpModel = arg.HeroUpModel;
            _equipModels = arg.EquipModels;
            _heroBagModel = arg.HerobagModel;
            int type = arg.type;
            // strList is recreated on each opening so ids from an earlier opening are not sent
            // again.
            strList = new List<string>();
            if (type == 0)
            {
                container.m_titleText.text = "装备回炉";
                for (int i = 0; i < _equipModels.Count; i++)
                {
                    var model = _equipModels[i];
                    strList.Add(model.severData.id);
                    GameLog.WenDebug("发送回炉装备的id：" + model.severData.id);
                }
                SocketRequests.ShowReforge(strList);
            }
            else if (type == 1)
            {
                container.m_titleText.text = "英雄回炉";
                GameLog.WenDebug("回炉英雄的id：" + _heroUpModel.netData.id);
                SocketRequests.ShowResolve(_heroUpModel.netData.id);
            }

            // The list is virtual, so AwardRender runs only for the rows being shown.
            container.m_awardList.itemRenderer = AwardRender;
            container.m_awardList.SetVirtual();

        }
    }
}
