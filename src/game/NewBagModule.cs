/*
 * Handles bag-related server messages. Init subscribes a handler to each command, and TakeServer
 * asks for the full bag. The full-list reply and the single-item push both write amounts into
 * selfDB, recheck red-dot state, broadcast ItemDB_Refresh and log. The full-list reply also
 * reports the module's loading as finished. Box-opening replies show a success message, close the
 * selection windows and, for heroes and equipment, open a results view.
 */
using com.fentavan.mvc;
using Script.core.fairy;
using game.constant;
using game.proto;
using game.protocol;

namespace game
{
    public class NewBagModule : Script.core.fairy.FairyBaseModule<ItemDB>
    {
        public override void Init()
        {
            
            onCmd(CmdConst.S_GetBagItemList,S_GetBagItemList);
            onCmd(CmdConst.S_PushPlayerBag,PushPlayerBag);
            onCmd(CmdConst.S_OpenBox,S_OpenBox);
            onCmd(CmdConst.S_OpenBoxEquip, S_OpenBoxEquip);
            onCmd(CmdConst.S_OpenBoxHero, S_OpenBoxHero);
        }
        
        /// <summary>
        /// 返回打开英雄礼包后获得的武将
        /// </summary>
        /// <param name="data"></param>
        private void S_OpenBoxHero(object data)
        {
            Mvc.Open(MessagePopupView.Name, "使用成功");
            // The hero box can be opened from either of these windows, so both are closed with the
            // false argument before the result view opens.
            Mvc.Close(HeroSelectView.Name, false);
            Mvc.Close(HeroRandomBoxView.Name, false);
           
            OpenBoxHeroResponse response = (OpenBoxHeroResponse) data;
            Mvc.Open(GetNewHeroTips2View.Name,response);
        }

        /// <summary>
        /// 返回打开装备礼包后获得的装备数据
        /// </summary>
        /// <param name="data"></param>
        private void S_OpenBoxEquip(object data)
        {
            OpenBoxEquipResponse response = (OpenBoxEquipResponse) data;
            Mvc.Open(MessagePopupView.Name, "使用成功");
            Mvc.Close(ItemSelectView.Name, false);
            // One equipment id opens the single-item view, more than one opens the multi-item
            // view, and an empty list opens neither.
            if (response.equipBagIds.Count == 1)
            {
                Mvc.Open(EquipMakeOneView.Name, new EquipMakeOneView.Arg
                {
                    type = 1,
                    equipBagId = response.equipBagIds[0],
                });
                return;
            }
            if (response.equipBagIds.Count > 1)
            {
                Mvc.Open(EquipMakeTenView.Name, new EquipMakeTenView.Arg()
                {
                    type = 1,
                    equipBagIds = response.equipBagIds
                });
            }
        }
        
        /// <summary>
        /// 返回打开通用礼包后获得的道具数量
        /// </summary>
        /// <param name="data"></param>
        private void S_OpenBox(object data)
        {
            Mvc.Open(MessagePopupView.Name, "使用成功");
            Mvc.Close(ItemSelectView.Name, false);
        }

        private void PushPlayerBag(object data)
        {
            PushPlayerBagResponse response = (PushPlayerBagResponse) data;
            // The item amount is stored before the red-dot checks run, so they see the new value.
            selfDB.SetItem(response.itemId, response.amount);
            DB.NewHeroDB.CheckAllHeroRed();
            DB.ItemDB.SetPrayRed();
            Mvc.Send(NC.ItemDB_Refresh, null);
            
            GameLog.LiInfo("获取主动推送的物品背包数据信息");
        }
        
        private void S_GetBagItemList(object data)
        {
            GetBagItemListResponse res = (GetBagItemListResponse) data;
            // Each entry overwrites the stored amount for its item id through SetItem.
            for (int i = 0; i < res.itemBagList.Count; i++)
            {
                selfDB.SetItem(res.itemBagList[i].itemId, res.itemBagList[i].itemAmount);
            }
            
            // Red-dot checks and the refresh broadcast run once, after every item is written.
            DB.NewHeroDB.CheckAllHeroRed();
            DB.ItemDB.SetPrayRed();
            Mvc.Send(NC.ItemDB_Refresh, null);
            
            GameLog.LiInfo("拉取玩家背包数据信息");
            // Tells the loading flow that the bag data step is done, tagged "BagModule".
            Mvc.Send(NC.Loading_Init_Finish, "BagModule");
        }

        public override void TakeServer()
        {
            // Only sends the request; the reply arrives through the S_GetBagItemList handler
            // registered in Init.
            SocketRequests.GetBagItemList();
        }
    }
}
