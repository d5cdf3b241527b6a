/*
 * Shows a windowed list of purchasable shop packs and hands a chosen one to the shop purchase
 * window. Init collects Shop table rows whose item_tid is 101 and registers the handlers. OnOpen
 * asks the server for the shop list of the first collected row's type and sizes the virtual list.
 * Server replies are filtered down to the configured ids, and each row's buy button joins its
 * config row with the matching server entry before opening ShopBuyView.
 */
using System;
using System.Collections.Generic;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using FairyGUI;
using game.constant;
using game.fairy;
using game.proto;
using game.protocol;
using game.tab;
using game.ui.Journey;
using game.ui.Pray;

namespace game
{
	public class PrayBuyView :FairyBaseView<UI_PrayBuyView, object, object>
	{
	    public static readonly string Name = typeof(PrayBuyView).FullName;
	    
	    public class Arg
	    {
	        /// <summary>
	        /// Called from RefreshView each time the item database signals a refresh.
	        /// </summary>
	        public Action UpdateView;
	    }

	    private Arg arg;
	    /// <summary>
	    /// Filled once in Init, in table order; a list row's index is its index in this list.
	    /// </summary>
	    private List<ShopBean> shopCfg = new List<ShopBean>();
	    /// <summary>
	    /// Rebuilt on every S_ShopList reply and holds only server entries whose itemId matches a
	    /// configured id.
	    /// </summary>
	    private List<ShopItemStruct> netShopList = new List<ShopItemStruct>();
	    public PrayBuyView()
	    {
	        resPath = "ui/Journey";
	        lv = MvcConst.View_Lv_2;
	        layer = MvcConst.Windows_Layer;
	    }

	    public override void Init()
	    {
	        JourneyBinder.BindAll();
	        InitContainer(UI_PrayBuyView.CreateInstance());
	        showBgMaskCanClose(0.8f);
	        container.m_buyItemList.itemRenderer=BuyItemListRenderer;
	        // Virtual mode renders only the visible rows and reuses their objects, so the renderer
	        // must set every field each time it runs.
	        container.m_buyItemList.SetVirtual();
	        
	        
	        
	        onCmd(CmdConst.S_ShopList, S_ShopList);
	        OnMvc(NC.ItemDB_Refresh,RefreshView);
	        
	        //ShopTable
	        foreach (var one in TableManager.GetTable<ShopBean>("Shop"))
	        {
	            if (one.Value.item_tid== 101)//许愿礼包
	            {
	                shopCfg.Add(one.Value);
	            }
	        }
	    }

	    public override void OnOpen(object param)
	    {
	        arg= (Arg) param;
	        // Needs at least one configured pack, because shopCfg[0] throws on an empty list; the
	        // request uses only the first pack's type.
	        SocketRequests.ShopList(shopCfg[0].type);
	        
	        // Rows appear before the reply arrives, so their buttons do nothing until netShopList
	        // is filled.
	        container.m_buyItemList.numItems= shopCfg.Count;
	        
	    }

	    private void S_ShopList(object data)
	    {
	        ShopListResponse response=(ShopListResponse) data;
	        netShopList.Clear();
	        
	        foreach (var one in response.list)
	        {
	            if (shopCfg.Exists(x=>x.id==one.itemId))
	            {
	                netShopList.Add(one);
	            }
	        }
	    }
	    
	    public override void OnClose()
	    {
	        base.OnClose();
	    }
	    
	    private void BuyItemListRenderer(int index, GObject item)
	    {
	        UI_PrayBuyItem buyItem = FairyILRObject.Cast<UI_PrayBuyItem>(item);
	        var sb = shopCfg[index];
	        XQItemBean xq = TableManager.GetXQItemData(sb.item_tid);
	        XQItemBean moneyXq = TableManager.GetXQItemData(sb.pay_type);
	        if (xq != null)
	        {
	            buyItem.m_icon.SetSprite("atlas_items", xq.icon, false);
	        }
	        if (moneyXq != null)
	        {
	            buyItem.m_costIcon.SetSprite("atlas_items", moneyXq.icon, false);
	        }

	        buyItem.m_costNum.text = sb.price.ToString();
	        buyItem.m_itemNumLable.asTextField.SetVar("num", sb.item_num.ToString()).FlushVars();

	        buyItem.m_buyBtn.onClick.Set(() =>
	        {
	            // The button looks up the server entry for this row's pack; nothing happens until
	            // the server reply has listed it.
	            int netIndex = netShopList.FindIndex(x => x.itemId == sb.id);
	            if (netIndex < 0)
	            {
	                return;
	            }
	            // The server id and bought state come from the reply, while the item id and limit
	            // type come from the config row.
	            ShopItemStruct shopStruct = new ShopItemStruct
	            {
	                id = netShopList[netIndex].id,
	                itemId = sb.id,
	                limitType = sb.type,
	                isBuy = netShopList[netIndex].isBuy
	            };
	            Mvc.Open(Script.game.module.shop.ShopBuyView.Name,shopStruct);
	        });
	    }


	    public void RefreshView(object data)
	    {
	        // arg stays null until OnOpen runs, and UpdateView may also be null; in either case
	        // the callback is skipped.
	        if (arg != null)
	        {
	            arg.UpdateView?.Invoke();
	        }
	    }
	}
}
