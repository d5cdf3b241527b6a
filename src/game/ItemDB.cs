/*
 * Keeps the player's stack items in two collections that share the same NewItemModel instances: a
 * dictionary keyed by tid for lookups and a list in first-added order for the filtered views.
 * SetItem is the only method here that adds entries, and RemoveItem is the only one that drops
 * them, so both collections stay in step. Most lookups first check the item table and return null
 * for unknown tids. GetNewItem, NewRewardData and the two intensify lists build fresh models
 * instead of handing out stored ones, so callers can edit those without touching the store.
 */
using game.tab;
using System;
using System.Collections.Generic;
using com.fentavan.mvc.model;

namespace game
{
    /// <summary>
    /// 物品列表
    /// </summary>
    public class ItemDB : BaseModel
    {
        /// <summary>
        /// dic and list hold the same model objects, so any change to one must be made to the
        /// other. SetItem and RemoveItem both do this; otherwise list-based views would disagree
        /// with dic lookups.
        /// </summary>
        private Dictionary<int, NewItemModel> dic = new Dictionary<int, NewItemModel>();//背包里的物品
        /// <summary>
        /// GetItems hands out this list itself, not a copy, so a caller that adds to or removes
        /// from it changes the store directly.
        /// </summary>
        private List<NewItemModel> list = new List<NewItemModel>();

        /// <summary>
        /// 获取物品数据
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public NewItemModel GetItem(int tid)
        {
            // An unknown tid returns null before the cache is touched, so no model is ever made
            // for it.
            if (TableManager.GetXQItemData(tid) == null)
            {
                return null;
            }

            if (!dic.ContainsKey(tid))
            {
                // Caches a zero-count model on first lookup through SetItem, which returns null for
                // types 3, 4 and 6 and stores nothing for those tids.
                return SetItem(tid, 0);
            }
            // Returns the stored instance, so changing its count changes what every view built
            // from list reports.
            return dic[tid];
        }

        /// <summary>
        /// 获取物品数据
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public NewItemModel GetNewItem(int tid)
        {
            if (TableManager.GetXQItemData(tid) == null)
            {
                return null;
            }
            NewItemModel itemModel = null;
            // Unlike GetItem, this never adds to the cache. It builds a new model on every call
            // and copies only the stored count, or 0 when the tid is absent.
            if (!dic.ContainsKey(tid))
            {
                itemModel = new NewItemModel().SetItemLocalData(tid, 0);
            }
            else
            {
                itemModel = new NewItemModel().SetItemLocalData(tid, dic[tid].count);
            }
            return itemModel;
        }

        /// <summary>
        /// Both flags come from the count of tid 101. PrayTenBtn is 1 at ten or more and PrayOneBtn
        /// at one or more; for example, a count of 7 sets PrayTenBtn to 0 and PrayOneBtn to 1.
        /// </summary>
        public void SetPrayRed()
        {
            long data = DB.ItemDB.GetCountByTid(101);
            int red = 0;
            if (data < 10)
            {
                red = 0;
            }
            else
            {
                red = 1;
            }
            RedPointManager.SetAndCheck(RedPointPaths.PrayTenBtn, red);
            red = 0;
            if (data < 1)
            {
                red = 0;
            }
            else
            {
                red = 1;
            }
            RedPointManager.SetAndCheck(RedPointPaths.PrayOneBtn, red);
        }
        /// <summary>
        /// 获取数量
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public long GetCountByTid(int tid)
        {
            // tid 3 is answered from DB.goldCurrency rather than from dic, so its stored model
            // count is not what this reports.
            if (tid == 3)
                return DB.goldCurrency;
            if (dic.ContainsKey(tid))
            {
                return dic[tid].count;
            }
            // A tid with no entry counts as 0 instead of failing.
            return 0;
        }

        /// <summary>
        /// 获取货币格式化数量
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public string GetFormatCountByTid(int tid)
        {
            // Goes through GetCountByTid, so formatting tid 3 also reads DB.goldCurrency.
            return UICommonUtils.GetFormatNum(GetCountByTid(tid));
        }

        /// <summary>
        /// 设置物品信息
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public NewItemModel SetItem(int tid, int count)
        {
            GameLog.WenDebug("道具：" + tid + "数量 " + count);
            XQItemBean itemBean = TableManager.GetXQItemData(tid);
            // Unknown tids and table types 3, 4 and 6 return null without changing either
            // collection.
            if (itemBean == null || itemBean.type == 4 || itemBean.type == 3 || itemBean.type == 6)
            {
                return null;
            }
            if (!dic.ContainsKey(tid))
            {
                // A new entry clamps a negative count to 0, so -5 is stored as 0. It copies the
                // table fields once, and isBagShow is true only when usetime is 1.
                NewItemModel newItemModel = new NewItemModel()
                {
                    tid = tid,
                    count = Math.Max(count, 0),
                    name = itemBean.name,
                    icon = itemBean.icon,
                    type = itemBean.type,
                    quality = itemBean.quality,
                    describe = itemBean.desc,
                    sort = itemBean.sort,
                    type2 = itemBean.type_z,
                    isBagShow = itemBean.usetime == 1
                };
                list.Add(newItemModel);
                dic.Add(tid, newItemModel);
                return newItemModel;
            }
            else
            {
                // An existing entry has only its count replaced, exactly as passed and without the
                // clamp used for new entries. Table fields are not refreshed.
                NewItemModel newItemModel = dic[tid];
                newItemModel.count = count;
                return newItemModel;
            }

        }

        /// <summary>
        /// 删除物品
        /// </summary>
        /// <param name="tid"></param>
        public void RemoveItem(int tid)
        {
            // An unknown tid is ignored. A known one is removed from both collections so they stay
            // matched.
            if (dic.ContainsKey(tid))
            {
                NewItemModel newItemModel = dic[tid];
                list.Remove(newItemModel);
                dic.Remove(tid);
            }
        }

        /// <summary>
        /// 获取碎片
        /// </summary>
        /// <returns></returns>
        public List<NewItemModel> GetDebrisList()
        {
            // The result is a new list in store order, but it holds the stored instances, not
            // copies. Zero-count entries are left out.
            List<NewItemModel> newList = new List<NewItemModel>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == 6 && list[i].count > 0)
                {
                    newList.Add(list[i]);
                }
            }
            return newList;
        }

        /// <summary>
        /// 获取食物
        /// </summary>
        /// <returns></returns>
        public List<NewItemModel> GetFoodList()
        {
            // Follows the same rules as GetDebrisList, selecting table type 9 instead.
            List<NewItemModel> newList = new List<NewItemModel>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == 9 && list[i].count > 0)
                {
                    newList.Add(list[i]);
                }
            }
            return newList;
        }

        /// <summary>
        /// 获取所有物品列表
        /// </summary>
        /// <returns></returns>
        public List<NewItemModel> GetItems()
        {
            return list;
        }

        /// <summary>
        /// 背包里面的物品
        /// </summary>
        /// <returns></returns>
        public List<NewItemModel> GetBagItemList()
        {
            // An item is shown only if it passes every check: its table row exists, bag_tab is
            // nonzero, its type is not 8, type2 is not 21, isBagShow is set, its tid is neither 3
            // nor 10, and its count is positive.
            List<NewItemModel> result = new List<NewItemModel>();
            XQItemBean itemBean = null;
            for (int i = 0; i < list.Count; i++)
            {
                itemBean = TableManager.GetXQItemData(list[i].tid);
                if (itemBean == null) continue;
                if (itemBean.bag_tab == 0) continue;
                if (list[i].type == 8) continue;
                if (list[i].type2 == 21) continue;
                if (!list[i].isBagShow) continue;
                if (list[i].tid == 3) continue;
                if (list[i].tid == 10) continue;
                if (list[i].count <= 0) continue;
                result.Add(list[i]);
            }
            return result;
        }

        /// <summary>
        /// 获取材料
        /// </summary>
        /// <returns></returns>
        public List<NewItemModel> GetMaterialList()
        {
            // Unlike the other views, this includes zero-count entries, because it filters on type
            // 8 alone.
            List<NewItemModel> newList = new List<NewItemModel>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == 8)
                {
                    newList.Add(list[i]);
                }
            }
            return newList;
        }

        /// <summary>
        /// 获取奖励道具
        /// </summary>
        /// <param name="tid"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public NewItemModel NewRewardData(int tid, int count = 1)
        {
            // Builds a standalone model by table type, and nothing is added to the store. Type 3
            // becomes a NewEquipModel, which is null if the tid has no equipment row. Type 4
            // becomes a NewHeroModel. Both ignore count; every other type becomes a plain item
            // with the given count.
            XQItemBean itemBean = TableManager.GetXQItemData(tid);
            if (itemBean == null) return null;
            NewItemModel itemModel = null;
            if (itemBean.type == 3)
            {
                itemModel = new NewEquipModel().SetEquipLocalData(tid);
            }
            else if (itemBean.type == 4)
            {
                itemModel = new NewHeroModel().SetHeroLocalData(tid, 0, null);
            }
            else
            {
                itemModel = new NewItemModel().SetItemLocalData(tid, count);
            }
            return itemModel;
        }

        /// <summary>
        /// 获取可装备强化的物品
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<NewItemModel> GetCanIntensifyEquipItem(int type)
        {
            // Only table effect 4 qualifies. type 0 selects type_z 13 and type 1 selects type_z
            // 14, both with positive counts; any other type yields an empty list. Each result is a
            // fresh copy.
            List<NewItemModel> items = new List<NewItemModel>();
            for (int i = 0; i < list.Count; i++)
            {
                XQItemBean itemBean = TableManager.GetXQItemData(list[i].tid);
                if (itemBean.effect == 4)
                {
                    if (type == 0 && itemBean.type_z == 13 && list[i].count > 0)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(list[i].tid, list[i].count);
                        items.Add(itemModel);
                    }
                    else if (type == 1 && itemBean.type_z == 14 && list[i].count > 0)
                    {
                        NewItemModel itemModel = new NewItemModel().SetItemLocalData(list[i].tid, list[i].count);
                        items.Add(itemModel);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 获取可拥有羁绊强化的物品
        /// </summary>
        /// <returns></returns>
        public List<NewItemModel> GetCanIntensifyArtifactItem()
        {
            // Effects 5 and 7 qualify whatever the count, zero included. Each result is a fresh
            // copy.
            List<NewItemModel> items = new List<NewItemModel>();
            for (int i = 0; i < list.Count; i++)
            {
                XQItemBean itemBean = TableManager.GetXQItemData(list[i].tid);
                if (itemBean.effect == 5 || itemBean.effect == 7)
                {
                    NewItemModel itemModel = new NewItemModel().SetItemLocalData(list[i].tid, list[i].count);
                    items.Add(itemModel);
                }
            }
            return items;
        }
    }
}
