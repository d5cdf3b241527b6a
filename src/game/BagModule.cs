/*
 * Keeps BagDB in step with server bag messages and broadcasts the changes through Mvc. Init
 * registers handlers for grid-capacity changes, single-item pushes and fragment breakdown results,
 * and TakeServer requests the item list. An item push updates BagDB's property or debris
 * dictionary, keyed by bag uid. It also maintains red-point flags in PlayerPrefs: a "0" or "1" per
 * item id, plus per-player "bagItem" and "bagDebris" keys built from MainDB's player id. Most
 * changes end with WorldBag_RedPoint and Bag_Full notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc;
using XLua;
using game.proto;
using Script.core.fairy;
using com.fentavan.net.socket;
using game.constant;
using game.model;
using game.protocol;
using game.tab;
using UnityEngine;

namespace game
{
    public class BagModule : FairyBaseModule<BagDB>
    {
        public BagView bagView;

        public BagModule()
        {
            GameLog.DalrovioDebug("==================背包数据初始化开始==================");
            isReconnectTaskServer = true;
        }

        public override void Init()
        {
            onCmd(CmdConst.S_AddBagGridNum, RefreshBagUpAmount);
            onCmd(CmdConst.S_PushPlayerBag, RefreshProperty);
            onCmd(CmdConst.S_HeroFragmentBreakDown, RefreshDebris);
            GameLog.DalrovioDebug("==================背包数据初始化完毕==================");
        }

        /// <summary>
        /// Removes each listed id from debrisDic only when msg is 1; other msg values leave the
        /// dictionary unchanged.
        /// </summary>
        private void RefreshDebris(object data)
        {
            HeroFragmentBreakDownResponse value = (HeroFragmentBreakDownResponse)data;
            if (value.msg == 1)
            {
                for (int i = 0; i < value.idList.Count; i++)
                {
                    selfDB.debrisDic.Remove(value.idList[i]);
                }
            }
        }

        /// <summary>
        /// bagType selects which capacity is overwritten: 1 sets BagDB.propertyAmount, 2 sets
        /// equipAmount, 3 sets heroBagAmount and 4 sets wingsAmount. Bag_AmountChange is sent with
        /// the amount for every bagType, including values that changed nothing.
        /// </summary>
        private void RefreshBagUpAmount(object data)
        {
            AddBagGridNumResponse obj = (AddBagGridNumResponse)data;
            if (obj.bagType == 1)
            {
                selfDB.propertyAmount = obj.amount;
                GameLog.DalrovioDebug("道具格子数量:" + selfDB.propertyAmount);
            }
            else if (obj.bagType == 2)
            {
                DB.EquipDB.equipAmount = obj.amount;
                GameLog.DalrovioDebug("装备格子数量:" + DB.EquipDB.equipAmount);
            }
            else if (obj.bagType == 3)
            {
                DB.HeroDB.heroBagAmount = obj.amount;
                GameLog.DalrovioDebug("英雄格子数量:" + DB.HeroDB.heroBagAmount);
            }
            else if (obj.bagType == 4)
            {
                DB.EquipDB.wingsAmount = obj.amount;
                GameLog.DalrovioDebug("翅膀格子数量:" + DB.EquipDB.wingsAmount);
            }

            Mvc.Send(NC.Bag_AmountChange, obj.amount);
        }

        /// <summary>
        /// Only bagType 2 acts: it deletes the equipment or wing with that bag id and the
        /// PlayerPrefs flag stored under the same id.
        /// </summary>
        private void RefreshRecycleData(object data)
        {
            BagItemRecycleResponse response = (BagItemRecycleResponse)data;
            GameLog.DalrovioDebug("回收协议返回:" + response.bagType);
            if (response.bagType == 2)
            {
                DB.EquipDB.DelEquipOrWing(response.bagId);
                PlayerPrefs.DeleteKey(response.bagId);
            }
        }

        public override void TakeServer()
        {
            SocketRequests.GetBagItemList();
        }

        /// <summary>
        /// Pushes whose item id has no XQ table row are dropped before any state changes. Type 6
        /// updates debrisDic, and every other type updates propertyDic and also sends
        /// Bag_RefreshPopup with the item id.
        /// </summary>
        private void RefreshProperty(object data)
        {
            PushPlayerBagResponse response = (PushPlayerBagResponse)data;
            XQItemBean tsitem = TableManager.GetXQItemData(response.itemId);
            if (tsitem == null)
            {
                return;
            }
            GameLog.DalrovioDebug("收到的数据：" + tsitem.name);
            GameLog.DalrovioDebug("收到的数据数量：" + response.amount);
            GameLog.DalrovioDebug("收到的数据类型：" + response.type);
            GameLog.DalrovioDebug("收到的数据品质：" + tsitem.quality);
            if (response.type == 6)
            {
                GameLog.DalrovioDebug("碎片变化之前的背包数量：" + selfDB.debrisDic.Count);
                GameLog.DalrovioDebug("===============================");
                SetNewBagData(selfDB.debrisDic, response);

                GameLog.DalrovioDebug("碎片变化之后的背包数量：" + selfDB.debrisDic.Count);
            }
            else
            {
                GameLog.DalrovioDebug("道具变化之后的背包数量：" + selfDB.propertyDic.Count);
                GameLog.DalrovioDebug("===============================");
                SetNewBagData(selfDB.propertyDic, response);

                GameLog.DalrovioDebug("道具变化之后的背包数量：" + selfDB.propertyDic.Count);
                Mvc.Send(NC.Bag_RefreshPopup, response.itemId);
            }
        }

        /// <summary>
        /// Handles three cases: an amount of 0 removes the slot, a known uid updates the amount and
        /// flags, and an unknown uid adds a new ItemModel. New entries are keyed by serverData.id,
        /// while lookups use bagUid, and per-item PlayerPrefs flags also use serverData.id.
        /// </summary>
        private void SetNewBagData(Dictionary<string, ItemModel> dic, PushPlayerBagResponse response)
        {
            GameLog.DalrovioDebug("背包id--" + response.bagUid + "--------------------");
            if (response.amount == 0)
            {
                GameLog.DalrovioDebug("背包id--" + response.bagUid + "--消失格子");
                dic.Remove(response.bagUid);
                // Deletes the per-item flag so a vanished slot leaves no stored value behind.
                PlayerPrefs.DeleteKey(response.bagUid);
                List<string> list = dic.Keys.ToList();
                // Recomputes the per-player flag after removal. An empty dictionary sets it to
                // "1". The first remaining item whose flag is "0" sets it to "0" and returns
                // early, skipping the notifications at the end. If items remain but none is "0",
                // the per-player flag is left unchanged.
                if (TableManager.GetItemData(response.itemId).type == 6)
                {
                    if (list.Count == 0)
                    {
                        PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (PlayerPrefs.GetString(dic[list[i]].serverData.id) == "0")
                        {
                            PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "0");
                            return;
                        }
                    }
                }
                else
                {
                    if (list.Count == 0)
                    {
                        PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "1");
                    }

                    for (int i = 0; i < list.Count; i++)
                    {
                        if (PlayerPrefs.GetString(dic[list[i]].serverData.id) == "0")
                        {
                            PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "0");
                            return;
                        }
                    }
                }
            }
            else if (dic.ContainsKey(response.bagUid))
            {
                ItemModel itemModel = dic[response.bagUid];
                // Equal amounts take the decrease branch. For example, with 3 stored, a push of 5
                // sets the flags to "0", and a push of 3 or 2 sets them to "1". Types 2 and 5 use
                // the "bagItem" key, type 6 uses "bagDebris", and other types change no flags.
                if (itemModel.serverData.itemAmount < response.amount)
                {
                    GameLog.DalrovioDebug("背包id--" + response.bagUid + "--增加");
                    if (itemModel.ItemConfig.type == 2 || itemModel.ItemConfig.type == 5)
                    {
                        GameLog.DalrovioDebug("背包道具红点出现");
                        PlayerPrefs.SetString(itemModel.serverData.id, "0");
                        PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "0");
                    }
                    else if (itemModel.ItemConfig.type == 6)
                    {
                        GameLog.DalrovioDebug("背包碎片红点出现");
                        PlayerPrefs.SetString(itemModel.serverData.id, "0");
                        PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "0");
                    }
                }
                else
                {
                    GameLog.DalrovioDebug("背包id--" + response.bagUid + "--减少");
                    if (itemModel.ItemConfig.type == 2 || itemModel.ItemConfig.type == 5)
                    {
                        GameLog.DalrovioDebug("背包道具红点消失");
                        PlayerPrefs.SetString(itemModel.serverData.id, "1");
                        PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                    else if (itemModel.ItemConfig.type == 6)
                    {
                        GameLog.DalrovioDebug("背包碎片红点消失");
                        PlayerPrefs.SetString(itemModel.serverData.id, "1");
                        PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                    Mvc.Send(NC.WorldBag_RedPoint, null);
                }
                // The stored amount is written only after the comparison above, which needs the
                // old value.
                dic[response.bagUid].serverData.itemAmount = response.amount;
                GameLog.DalrovioDebug("刷新了道具数量");
                GameLog.DalrovioDebug("新的背包道具：" + dic[response.bagUid].ItemConfig.name);
                GameLog.DalrovioDebug("新背包道具数量：" + dic[response.bagUid].serverData.itemAmount);
            }
            else
            {
                GameLog.DalrovioDebug("新的道具格子");
                // The new slot is built from the push, and SetBagPointData decides its flags.
                ItemModel itemModel = new ItemModel(response);
                dic.Add(itemModel.serverData.id, itemModel);
                selfDB.SetBagPointData(itemModel);
            }
            // Reached by additions, by updates and by removals that did not return early.
            Mvc.Send(NC.WorldBag_RedPoint, null);
            Mvc.Send(NC.Bag_Full, null);
        }

        /// <summary>
        /// Casts the list response and signals Loading_Init_Finish with the module name.
        /// </summary>
        private void S_GetBagItemList(object data)
        {
            GameLog.DalrovioDebug("==================道具数据初始化==================");
            _ = (GetBagItemListResponse)data;

            Mvc.Send(NC.Loading_Init_Finish, "BagModule");
        }
    }
}
