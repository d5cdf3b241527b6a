/*
 * Popup that previews the rewards of breaking down heroes, hero fragments, equipment or wings, and
 * sends the confirmed breakdown to the server. For itemType 1 or 2, OnOpen requests a preview and
 * fills the award list when S_ShowHeroBreakDown arrives, storing the returned id in
 * MainDB.bagResolveId. For itemType 3 or 4, it shows arg.awards directly. The confirm button sends
 * the request matching itemType and arg.type with that stored id, then closes the view.
 */
using FairyGUI;
using System.Collections.Generic;
using com.fentavan.mvc;
using XLua;
using game.constant;
using game.fairy;
using game.ui.Popup;
using game.proto;
using game.protocol;
using game.ui.Common;

namespace game
{
    public class BagResolveView : FairyBaseView<UI_PopupView, object, object>
    {
        /// <summary>
        /// itemType picks the kind (1 to 4) and data must be a List&lt;string&gt; of ids. awards is
        /// read only for itemType 3 or 4 and must then be a List&lt;ResetItemStruct&gt;. type is
        /// passed on to the server requests.
        /// </summary>
        public class Arg
        {
            public int type;

            public object data;

            public object awards;

            public int itemType;
        }

        public static readonly string Name = typeof(BagResolveView).FullName;

        private Arg arg;

        private List<ResetItemStruct> awards;

        public BagResolveView()
        {
            resPath = "ui/Popup";
            lv = MvcConst.View_Lv_2;
            this.layer = MvcConst.Top_Layer;
        }

        public override void Init()
        {
            PopupBinder.BindAll();
            InitContainer(UI_PopupView.CreateInstance());
            showBgMask(0.8f, 0, 0, 750, 1334);
            OnClick(base.container.m_returnBtn.onClick, CloseView);
            OnClick(base.container.m_closeBtn.onClick, CloseView);
            OnClick(base.container.m_confirmBtn.onClick, SendMsg);
        }

        public override void OnOpen(object param)
        {
            arg = (Arg)param;
            if (arg.itemType == 1 || arg.itemType == 2)
            {
                SocketRequests.ShowHeroBreakDown((List<string>)arg.data, arg.type, arg.itemType);
            }
            else if (arg.itemType == 3 || arg.itemType == 4)
            {
                InitResolveEquipView();
            }
            // The response handler is registered after the preview request is sent, and for every
            // itemType.
            onCmd(CmdConst.S_ShowHeroBreakDown, InitResolveHView);
        }

        private void InitResolveEquipView()
        {
            GameLog.DalrovioDebug("装备分解展示");
            awards = (List<ResetItemStruct>)arg.awards;
            string txt = arg.itemType == 3 ? "装备分解" : "翅膀分解";
            container.m_titleText.text = txt;
            container.m_hintText.SetVar("value", txt).FlushVars();
            container.m_awardList.itemRenderer = AwardRender;
            container.m_awardList.SetVirtual();
            container.m_awardList.numItems = awards.Count;
        }

        private void InitResolveHView(object data)
        {
            ShowHeroBreakDownResponse response = (ShowHeroBreakDownResponse)data;
            awards = response.list;
            container.m_titleText.text = ((arg.itemType == 1) ? "英雄分解" : "碎片分解");
            string txt = arg.itemType == 1 ? "英雄回收" : "碎片回收";
            container.m_hintText.SetVar("value", txt).FlushVars();
            container.m_awardList.itemRenderer = AwardRender;
            container.m_awardList.SetVirtual();
            container.m_awardList.numItems = awards.Count;
            // SendMsg passes this id back to the server.
            DB.MainDB.bagResolveId = response.id;
        }

        private void AwardRender(int index, GObject item)
        {
            UI_BagItem2 bagItem = FairyILRObject.Cast<UI_BagItem2>(item);
            ResetItemStruct resetItemData = awards[index];
            UICommonUtils.SetPropsIcon(bagItem, resetItemData.id, resetItemData.num);
        }

        private void CloseView(EventContext context)
        {
            Close();
        }

        /// <summary>
        /// Hero (1) and fragment (2) breakdowns send only the stored id. For equipment (3) and
        /// wings (4), arg.type 1 sends mode 2 and arg.type 2 sends mode 1, with a last argument of
        /// 0 for equipment and 7 for wings. Any other combination sends nothing, and the view still
        /// closes.
        /// </summary>
        private void SendMsg(EventContext context)
        {
            GameLog.DalrovioDebug("arg.type:" + arg.type);
            GameLog.DalrovioDebug("arg.itemType:" + arg.itemType);
            if (arg.itemType == 1)
            {
                SocketRequests.HeroBreakDown(DB.MainDB.bagResolveId);
            }
            else if (arg.itemType == 2)
            {
                SocketRequests.HeroFragmentBreakDown(DB.MainDB.bagResolveId);
            }
            else if (arg.itemType == 3)
            {
                List<string> ids = (List<string>)arg.data;
                DB.EquipDB.GetEquipModelByUid(ids[0]);
                if (arg.type == 1)
                {
                    SocketRequests.EquipBreakDown(DB.MainDB.bagResolveId, ((List<string>)arg.data).ToArray(), 2, 0);
                }
                else if (arg.type == 2)
                {
                    SocketRequests.EquipBreakDown(DB.MainDB.bagResolveId, ((List<string>)arg.data).ToArray(), 1, 0);
                }
            }
            else if (arg.itemType == 4)
            {
                if (arg.type == 1)
                {
                    SocketRequests.EquipBreakDown(DB.MainDB.bagResolveId, ((List<string>)arg.data).ToArray(), 2, 7);
                }
                else if (arg.type == 2)
                {
                    SocketRequests.EquipBreakDown(DB.MainDB.bagResolveId, ((List<string>)arg.data).ToArray(), 1, 7);
                }
            }
            Close();
        }
    }
}
