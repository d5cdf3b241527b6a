/*
 * Keeps the client's bag state: item stacks and debris, keyed by server uid and wrapped as
 * ItemModel, and answers counts and filtered, optionally sorted lists from them. Quantities for
 * table type-1 ids come from player info and expedition data instead of the bag dictionaries. Red
 * points live in PlayerPrefs: each entry's uid key holds "0" while its red point should show and
 * "1" afterwards, and per-player category keys ("bagItem", "bagHero", "bagEquip", "bagWing" or
 * "bagDebris" plus the player id) summarise them. SetBagPointData marks one entry and sends
 * NC.WorldBag_RedPoint, InitBagPointData recomputes a category flag from the stored uid values,
 * and SetRedPointVisble reads a key back.
 */
using System.Collections.Generic;
using System.Linq;
using com.fentavan.mvc.model;
using game.model;
using game.proto;
using UnityEngine;

namespace game
{
    public class BagDB : BaseModel
    {
        public int propertyAmount;
        /// <summary>
        /// Item stacks keyed by the BagItemStruct.id passed to AddProperty; several stacks may
        /// share one table id, which is why GetAmountByTID sums and GetGridNumByTid counts.
        /// </summary>
        public Dictionary<string, ItemModel> propertyDic = new Dictionary<string, ItemModel>();
        public List<ItemModel> propertyList = new List<ItemModel>();

        /// <summary>
        /// Debris entries keyed by uid; read by GetDebrisList, GetDebrisByUid, the type 3 branch of
        /// InitBagPointData, and summed into GetAmountByTID.
        /// </summary>
        public Dictionary<string, ItemModel> debrisDic = new Dictionary<string, ItemModel>();

        /// <summary>
        /// Empties both uid dictionaries, so afterwards GetBagModelByUid returns null and
        /// GetDebrisByUid throws for any uid.
        /// </summary>
        public override void Clear()
        {
            propertyDic.Clear();
            debrisDic.Clear();
        }

        /// <summary>
        /// Returns how many of table id tid the player holds; the source depends on the item
        /// table's type, so the same call serves currencies and bag items alike.
        /// </summary>
        public int GetAmountByTID(int tid)
        {
            // Type-1 ids are read from player info or expedition data and never from the
            // dictionaries; any type-1 id not matched below returns 0.
            if (TableManager.GetItemData(tid).type == 1)
            {
                if ((tid == 1))
                {
                    return DB.MainDB.playerInfoStruct.goldCoin;
                }
                if ((tid == 2))
                {
                    return DB.MainDB.playerInfoStruct.couponCoin;
                }
                if ((tid == 3))
                {
                    return DB.MainDB.playerInfoStruct.silverCoin;
                }
                if ((tid == 4))
                {
                    return DB.MainDB.playerInfoStruct.warMerit;
                }
                if ((tid == 5))
                {
                    return DB.MainDB.playerInfoStruct.prestige;
                }
                if ((tid == 8))
                {
                    return DB.MainDB.playerInfoStruct.warWand;
                }
                if ((tid == 9))
                {
                    return DB.MainDB.playerInfoStruct.experience;
                }
                if ((tid == 10))
                {
                    return DB.MainDB.playerInfoStruct.soul;
                }
                if ((tid == 11))
                {
                    return DB.MainDB.playerInfoStruct.arenaCoin;
                }
                // Id 12 needs a loaded expedition layer; with layerData null it falls past the
                // range check below and returns 0.
                if ((tid == 12) && DB.PlayExpeditionDB.layerData != null)
                {
                    return DB.PlayExpeditionDB.score;
                }

                // Ids 10000 to 10003 are found indirectly: each layer item's itemId is looked up
                // in the expedition element table and compared by its ect field.
                if (DB.PlayExpeditionDB.layerData != null && tid >= 10000 && tid <= 10003)
                {
                    for (int i = 0; i < DB.PlayExpeditionDB.layerData.items.Count; i++)
                    {
                        ExpeditionItemStruct itemStruct = DB.PlayExpeditionDB.layerData.items[i];
                        // The first matching layer item wins; a later item with the same ect is
                        // not added.
                        if (TableManager.GetExpeditionElementData(itemStruct.itemId).ect == tid)
                        {
                            return itemStruct.itemAmount;
                        }
                    }
                }

                return 0;
            }

            // Sums every stack with this table id, e.g. stacks of 5 and 7 give 12.
            int amonut = 0;
            List<ItemModel> list = this.propertyDic.Values.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                if(tid == list[i].ItemConfig.id)
                {
                    amonut += list[i].serverData.itemAmount;
                }
            }

            // Debris with the same table id is added on top, so stacks of 5 and 7 plus debris of 2
            // return 14.
            List<ItemModel> Debrislist = GetDebrisList(null);
            for (int i = 0; i < Debrislist.Count; i++)
            {
                if (tid == Debrislist[i].ItemConfig.id)
                {
                    amonut += Debrislist[i].serverData.itemAmount;
                }
            }
            return amonut;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if an entry with this id already exists, so a
        /// uid must be removed before it is added again.
        /// </summary>
        public void AddProperty(BagItemStruct data)
        {
            this.propertyDic.Add(data.id, new ItemModel(data));
        }

        public void refreshDbData()
        {
        }

        /// <summary>
        /// Removing an unknown uid is a no-op.
        /// </summary>
        public void RemoveProperty(string uid)
        {
            this.propertyDic.Remove(uid);
        }

        public void RemoveDebris(string uid)
        {
            this.debrisDic.Remove(uid);
        }
        
        /// <summary>
        /// Returns a new list copied from the dictionary values, so sorting it never reorders the
        /// dictionary; without a comparison the order is whatever the dictionary enumerates.
        /// </summary>
        public List<ItemModel> GetItemList(System.Comparison<ItemModel> compare = null)
        {
            List<ItemModel> list = this.propertyDic.Values.ToList();

            if (compare != null)
            {
                list.Sort(compare);
            }

            return list;
        }

        /// <summary>
        /// Keeps bag items whose config effect is 13 or 15, filtering the unsorted copy first and
        /// sorting only the result.
        /// </summary>
        public List<ItemModel> GetAllFeatherList(System.Comparison<ItemModel> compare = null)
        {
            List<ItemModel> itemList = GetItemList(null);
            List<ItemModel> list = new List<ItemModel>();

            for (int i = 0; i < itemList.Count; i++)
            {
                ItemModel item = itemList[i];
                if(item.ItemConfig.effect == 13 || item.ItemConfig.effect == 15)
                {
                    list.Add(item);
                }
            }
            if (compare != null)
            {
                list.Sort(compare);
            }

            return list;
        }

        /// <summary>
        /// Same filter-then-sort pattern as GetAllFeatherList, keeping effect 14 only.
        /// </summary>
        public List<ItemModel> GetAlltalentList(System.Comparison<ItemModel> compare = null)
        {
            List<ItemModel> itemList = GetItemList(null);
            List<ItemModel> list = new List<ItemModel>();

            for (int i = 0; i < itemList.Count; i++)
            {
                ItemModel item = itemList[i];
                if (item.ItemConfig.effect == 14)
                {
                    list.Add(item);
                }
            }
            if (compare != null)
            {
                list.Sort(compare);
            }

            return list;
        }

        /// <summary>
        /// Copy of the debris values, sorted only when a comparer is given.
        /// </summary>
        public List<ItemModel> GetDebrisList(System.Comparison<ItemModel> comparer = null)
        {
            List<ItemModel> list = this.debrisDic.Values.ToList();

            if (comparer != null)
            {
                list.Sort(comparer);
            }

            return list;
        }

        /// <summary>
        /// type 0 keeps debris of exactly this quality and type 1 keeps strictly higher quality;
        /// e.g. quality 3 with type 1 keeps qualities 4 and 5 but not 3, and any other type returns
        /// an empty list.
        /// </summary>
        public List<ItemModel> GetDebrisListByQuality(int quality,int type)
        {
            List<ItemModel> Debrislist = GetDebrisList(null);
            List<ItemModel> temList = new List<ItemModel>();

            for(int i = 0;i < Debrislist.Count;i++)
            {
                ItemModel model = Debrislist[i];
                int itemQuality = model.ItemConfig.quality;

                if (type == 0 && itemQuality == quality)
                {
                    temList.Add(model);
                }
                if (type == 1 && itemQuality > quality)
                {
                    temList.Add(model);
                }
            }
            return temList;
        }

        /// <summary>
        /// Returns null for an unknown uid instead of throwing.
        /// </summary>
        public ItemModel GetBagModelByUid(string id)
        {
            if (propertyDic.ContainsKey(id))
            {
                return propertyDic[id];
            }
            return null;
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unknown uid, so callers must
        /// pass a uid known to be present.
        /// </summary>
        public ItemModel GetDebrisByUid(string id)
        {
            return this.debrisDic[id];
        }

        /// <summary>
        /// Counts stacks rather than amounts: three stacks of the same table id give 3 whatever
        /// their sizes. The bag read is the one held at DB.BagDB.
        /// </summary>
        public int GetGridNumByTid(int tid)
        {
            int num = 0;
            List<ItemModel> itemList = DB.BagDB.propertyDic.Values.ToList();
            for (int i = 0; i < itemList.Count; i++)
            {
                if (tid == itemList[i].ItemConfig.id)
                {
                    num += 1;
                }
            }
            return num;
        }

        /// <summary>
        /// Updates the red-point keys for one bag entry, found by testing data as ItemModel,
        /// EquipModel or HeroBagModel; item and equip are checked before hero.
        /// </summary>
        public void SetBagPointData(object data)
        {
            ItemModel item = data as ItemModel;
            HeroBagModel hero = data as HeroBagModel;
            EquipModel equip = data as EquipModel;
            // Only item types box, pet and soul write keys; other item types write nothing but
            // still trigger the notification at the end.
            if (item != null || equip != null)
            {
                if (item != null)
                {
                    if (item.ItemConfig.type == (int)E_ItemType.BOX_ITEM || item.ItemConfig.type == (int)E_ItemType.PET_ITEM)
                    {
                        // PlayerPrefs.GetString returns "" for a missing key, so the first call
                        // for a uid stores "0" (red point on) and any later call stores "1".
                        if (PlayerPrefs.GetString(item.serverData.id) != "")
                        {
                            PlayerPrefs.SetString(item.serverData.id, "1");
                            PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "1");
                        }
                        else
                        {
                            PlayerPrefs.SetString(item.serverData.id, "0");
                            PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "0");
                        }
                    }
                    else if (item.ItemConfig.type == (int)E_ItemType.SOUL)
                    {
                        if (PlayerPrefs.GetString(item.serverData.id) != "")
                        {
                            PlayerPrefs.SetString(item.serverData.id, "1");
                            PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "1");
                        }
                        else
                        {
                            PlayerPrefs.SetString(item.serverData.id, "0");
                            PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "0");
                        }
                    }
                }
                else
                {
               
                    // Wings are equipment with pos equal to E_EquipType.win and keep their own
                    // category flag apart from other equipment.
                    int pos = equip.equipConfig.pos;
                    if (PlayerPrefs.GetString(equip.severData.id) != "")
                    {
                        PlayerPrefs.SetString(equip.severData.id, "1");
                        if (pos != (int)E_EquipType.win)
                        {
                            PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "1");
                        }
                        else
                        {
                            PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "1");
                        }

                    }
                    else
                    {
                        PlayerPrefs.SetString(equip.severData.id, "0");
                        if (pos != (int)E_EquipType.win)
                        {
                            GameLog.DorroRex("获得新装备，背包里装备红点点亮");
                            PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "0");
                        }
                        else
                        {
                            GameLog.DorroRex("获得翅膀，背包里翅膀红点点亮");
                            PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "0");
                        }
                    }
                }

               
            }

            else if (hero != null)
            {
                if (PlayerPrefs.GetString(hero.netData.id) != "")
                {
                    PlayerPrefs.SetString(hero.netData.id, "1");
                    PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "1");
                }
                else
                {
                    PlayerPrefs.SetString(hero.netData.id, "0");
                    PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "0");
                }
            }
            // Sent on every call, even when data matched none of the three types.
            com.fentavan.mvc.Mvc.Send(NC.WorldBag_RedPoint);
        }

        /// <summary>
        /// Deleting a uid's key makes the next SetBagPointData for it treat the entry as new again
        /// and store "0"; the empty string is skipped.
        /// </summary>
        public void DelBagPointData(string str)
        {
            if(str != "")
            {
                PlayerPrefs.DeleteKey(str);
            }    
        }

        /// <summary>
        /// 进入背包时初始化背包小红点数据
        /// </summary>
        public void InitBagPointData(int type)
        {
            // Each branch sets its category flag to "0" at the first uid stored as "0" and stops;
            // otherwise every pass writes "1". With an empty collection the flag is left
            // unchanged.
            if(type == 0)
            {
                List<ItemModel> list = this.propertyDic.Values.ToArray().ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    ItemModel item = list[i];
                    if (PlayerPrefs.GetString(item.serverData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "0");
                        break;
                    }
                    else
                    {
                        PlayerPrefs.SetString("bagItem" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                }
            }

            if(type == 1)
            {
                List<HeroBagModel> listHero = DB.HeroDB.bagHeros.Values.ToArray().ToList();
                for (int i = 0; i < listHero.Count; i++)
                {
                    HeroBagModel model = listHero[i];
                    if (PlayerPrefs.GetString(model.netData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "0");
                        break;
                    }
                    else
                    {
                        PlayerPrefs.SetString("bagHero" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                }
            }

            if (type == 2)
            {
                List<EquipModel> list = DB.EquipDB.GetEquipList(null);
                List<EquipModel> upEquipList = DB.HeroDB.GetUpHeroAllEquip();

                // Equipment worn by the heroes DB.HeroDB reports is marked "1" on its own uid and
                // never lights the category flag.
                for (int i = 0; i < list.Count; i++)//判断是否有装备红点
                {
                    EquipModel item = list[i];
                    if (item.equipConfig.pos != (int)E_EquipType.win)
                    {
                        if (upEquipList.Contains(item))
                        {
                            PlayerPrefs.SetString(item.severData.id, "1");

                        }
                        else
                        {
                            if (PlayerPrefs.GetString(item.severData.id) == "0")
                            {
                                PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "0");
                                break;
                            }
                            else
                            {
                                PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "1");
                            }
                        }
                    }
                    else
                    {
                        // A wing in the equipment list writes "1" to bagEquip, and a later unworn
                        // item stored as "0" can still set it back to "0" and stop the loop.
                        PlayerPrefs.SetString("bagEquip" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                }

                List<EquipModel> wingList = DB.EquipDB.GetWingList(null);//判断是否有翅膀红点
                for (int i = 0; i < wingList.Count; i++)
                {
                    EquipModel item = wingList[i];
                    if (item.equipConfig.pos == (int)E_EquipType.win)
                    {
                        if (PlayerPrefs.GetString(item.severData.id) == "0")
                        {
                            PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "0");
                            break;
                        }
                        else
                        {
                            PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "1");
                        }
                    }
                    else
                    {
                        // An entry from the wing list that is not a wing writes "1" to bagWing.
                        PlayerPrefs.SetString("bagWing" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                }
            }

            if (type == 3)
            {
                List<ItemModel> list = this.debrisDic.Values.ToArray().ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    ItemModel item = list[i];
                    if (PlayerPrefs.GetString(item.serverData.id) == "0")
                    {
                        PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "0");
                        break;
                    }
                    else
                    {
                        PlayerPrefs.SetString("bagDebris" + DB.MainDB.playerInfoStruct.id, "1");
                    }
                }
            }
        }

        /// <summary>
        /// True only when the stored value is exactly "0"; a missing key reads as "" and gives
        /// false.
        /// </summary>
        public bool SetRedPointVisble(string str)
        {
            if (PlayerPrefs.GetString(str) == "0")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Pairs a table id with a count; no member of this file uses it.
        /// </summary>
        public class AddProp
        {
            public int tid;
            public int num;
        }
    }
}
