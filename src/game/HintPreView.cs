/*
 * Shows a configurable hint popup built from a PopUp table row. It does not use the view base
 * class; it adds and removes its own container on GRoot. GetInstance returns one shared instance,
 * whose constructor builds the container, wires the close button and inserts a mask behind the
 * content. Show loads the row, sets the text and button titles, stores each button's action in an
 * Arg on the button's data and adds the container to the root. OnClickBtn reads that Arg back and
 * then closes the popup, opens a view, or starts a shop purchase.
 */
using com.fentavan.mvc;
using FairyGUI;
using game.ui.Common;
using game.ui.Shop;
using game.ui.Tips;
using Script.core.fairy;
using Script.core.u3d;
using Script.core.u3d.tick;
using Script.game.module.shop;
using System;
using UnityEngine;

using game.tab;
using game.proto;
namespace game
{
    public class HintPreView
    {
        private PopUpBean popUpCfg;
        private GGraph bgMask;
        private static HintPreView instance = null;
        private UI_HintPreview container = null;


        public HintPreView()
        {
            // The constructor sets the static field itself, so constructing the class directly
            // also replaces the shared instance.
            instance = this;
            container = UI_HintPreview.CreateInstance();
            container.m_closeBtn.onClick.Add(CloseView);

            // The mask is sized by ViewControlUtils from 750x1334. Inserting it at index 0 keeps
            // it beneath the popup content.
            Vector2 viewMaskSize = ViewControlUtils.GetViewMaskSize(new Vector2(750, 1334));
            this.bgMask = FairyDisplayUitls.CreateGGraph(0.8f, 0, 0, viewMaskSize.x, viewMaskSize.y);
            container.AddChildAt(this.bgMask, 0);
        }

        private void CloseView()
        {
            // The container is only detached from the root and kept, so the same instance can be
            // shown again.
            GRoot.inst.RemoveChild(container);
        }

        public static HintPreView GetInstance()
        {
            if(instance == null)
            {
                instance = new HintPreView();
            }
            return instance;
        }


        public void Show( int popUpId)
        {
            this.popUpCfg = TableManager.GetPopUpData(popUpId);
            // A missing row reports the id in a message popup and removes the container instead of
            // showing it.
            if (this.popUpCfg == null)
            {
                Mvc.Open(MessagePopupView.Name, "没有对应的提示策划配置: " + popUpId);
                this.CloseView();
                return;
            }
            RanderView();

            // Each button gets its own type and param, while param2 is the row's act_page for all
            // three. OnClickBtn reads these back from the sender.
            container.m_btn0.data = new Arg() { type = popUpCfg.button0_type , param = popUpCfg.button0_param ,param2 =popUpCfg.act_page};
            container.m_btn0.onClick.Add(OnClickBtn);
            container.m_btn1.data = new Arg() { type = popUpCfg.button1_type, param = popUpCfg.button1_param ,param2 =popUpCfg.act_page };
            container.m_btn1.onClick.Add(OnClickBtn);
            container.m_btn2.data = new Arg() { type = popUpCfg.button2_type,  param = popUpCfg.button2_param ,param2 =popUpCfg.act_page };
            container.m_btn2.onClick.Add(OnClickBtn);

            GRoot.inst.AddChild(container);
        }

        /// <summary>
        /// 点击按钮
        /// </summary>
        /// <param name="context"></param>
        private void OnClickBtn(EventContext context)
        {
            // The sender is the clicked button, whose data was set to an Arg in Show.
            Arg arg = (Arg)((GObject)context.sender).data;
            if (arg.type == 0) //关闭
            {
                this.CloseView();

            }
            else if (arg.type == 1)//跳转
            {
                // param holds the view id as text; Convert.ToInt32 throws if that text is not
                // numeric.
                ViewControlUtils.OpenView(Convert.ToInt32(arg.param),openViewParam:arg.param2);
                this.CloseView();

                if(popUpCfg.id == 20201)
                {
                    AnalysisManager.instance.Send("YZ_GQBX_ZLYC_QW");
                }
            }
            else if (arg.type == 2)//商店购买
            {
                // For type 2, param is a shop row id. A missing row and a full bag each stop with
                // a message and leave the popup open.
                int shopid = Convert.ToInt32(arg.param);
                ShopItemStruct shopItem = new ShopItemStruct { itemId = shopid };

                if(TableManager.GetShopData(shopItem.itemId) == null)
                {
                    Mvc.Open(MessagePopupView.Name, "策划配置错误");
                    return;
                }
                //背包是否已满
                if (BagHelper.IsFullByTid(TableManager.GetShopData(shopItem.itemId).item_tid))
                {
                    Mvc.Open(MessagePopupView.Name, "背包已满，请先清理背包");
                    return;
                }
                Mvc.Open(ShopBuyView.Name, shopItem);
                CloseView();
            }

        }

	    /// <summary>
	    /// The text and titles are set even when type is 4 or more, where the text is also sent to
	    /// a message popup. type is used directly as the page index of the button controller.
	    /// </summary>
	    private void RanderView()
        {
            if(popUpCfg.type >= 4)
            {

                Mvc.Open(MessagePopupView.Name, popUpCfg.txt);
                
            }
            container.m_content.text = popUpCfg.txt;
 
            container.m_Buttons.selectedIndex = popUpCfg.type;
            container.m_btn0.title = popUpCfg.button0_txt;
            container.m_btn1.title = popUpCfg.button1_txt;
            container.m_btn2.title = popUpCfg.button2_txt;
        }

        private class Arg
        {
            public int type;
            public string param;
            public string param2;
        }
    }
}
