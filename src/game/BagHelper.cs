/*
 * Computes bag-full flags and equipment auto-tidy filter matches through static methods that read
 * counts and capacities from the DB classes. SetFull and SetWorldBagFull compare four collections
 * (items, heroes, equipment, wings) against their capacities. IsFullByTid decides fullness from an
 * item's table type. GetCanEquipAutoTidyState runs a chain of filters from an EquipTidyModel
 * against one NewEquipModel. The static fields max and haveCount are overwritten by each
 * comparison, so they only ever hold the last pair checked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using Sproto;
using DG.Tweening;
using game.proto;
using game.protocol;
using game.tab;
using game.model;
using game.ui.Bag;
using System.Linq;

namespace game
{
    public class BagHelper
    {
        /// <summary>
        /// Scratch capacity and, below, scratch count shared by SetFull and SetWorldBagFull; both
        /// are reassigned before every comparison, so nothing depends on their value between calls.
        /// </summary>
        private static int max;

        private static int haveCount;

        /// <summary>
        /// Sets the four full markers from the view's own cached model lists rather than fresh DB
        /// lists, so the markers reflect whatever the view last loaded; capacities come from BagDB,
        /// HeroDB and EquipDB.
        /// </summary>
        public static void SetFull(BagView view)
        {
            UI_BagView container = view.container;
            List<ItemModel> propertyModels = view._propertyModels;
            List<HeroBagModel> heroBagModels = view._heroBagModels;
            List<EquipModel> equipModels = view._equipModels;
            List<EquipModel> wingModels = view._wingModels;
            max = 0;
            haveCount = 0;
            max = DB.BagDB.propertyAmount;
            haveCount = propertyModels.Count;
            // Full means the count has reached capacity: with propertyAmount 50, 50 items show the
            // marker and 49 hide it.
            container.m_propFull.visible = CheckFull(haveCount, max);
            max = DB.HeroDB.heroBagAmount;
            haveCount = heroBagModels.Count;
            container.m_heroFull.visible = CheckFull(haveCount, max);
            max = DB.EquipDB.equipAmount;
            haveCount = equipModels.Count;
            container.m_equipFull.visible = CheckFull(haveCount, max);
            max = DB.EquipDB.wingsAmount;
            haveCount = wingModels.Count;
            container.m_wingFull.visible = CheckFull(haveCount, max);
        }

        /// <summary>
        /// Returns true when haveCount is at or above max, so a capacity of 0 always reads as full.
        /// </summary>
        private static bool CheckFull(int haveCount, int max)
        {
            if (haveCount >= max)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the same four capacity checks as SetFull, but against lists fetched from the DBs at
        /// call time, and uses the not-worn equipment and wing lists and the GetNoUpBagList hero
        /// list. It returns true at the first full collection, checked in the order items, heroes,
        /// equipment, wings. All four lists are fetched before any check runs.
        /// </summary>
        public static bool SetWorldBagFull()
        {
            List<ItemModel> allItem = DB.BagDB.GetItemList();
            List<EquipModel> allEquip = DB.EquipDB.GetNoWearEquipList();
            List<HeroBagModel> allHero = DB.HeroDB.GetNoUpBagList();
            List<EquipModel> allWing = DB.EquipDB.GetNoWearWingList();
            max = DB.BagDB.propertyAmount;
            haveCount = allItem.Count;
            if (haveCount >= max)
            {
                return true;
            }
            max = DB.HeroDB.heroBagAmount;
            haveCount = allHero.Count;
            if (haveCount >= max)
            {
                return true;
            }
            max = DB.EquipDB.equipAmount;
            haveCount = allEquip.Count;
            if (haveCount >= max)
            {
                return true;
            }
            max = DB.EquipDB.wingsAmount;
            haveCount = allWing.Count;
            if (haveCount >= max)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Item types 1 and 6 are never full, type 3 defers to NewEquipDB.IsFullEquipBag, and every
        /// other type returns false.
        /// </summary>
        public static bool IsFullByTid(int tid)
        {
            ItemBean itemData = TableManager.GetItemData(tid);
            if (itemData == null)
            {
                // A missing table entry is logged and reported as not full.
                Debug.LogError("配置错误:" + tid);
                return false;
            }
            int type = itemData.type;
            if (type == 1 || type == 6)
            {
                return false;
            }
            if (type == 3 && DB.NewEquipDB.IsFullEquipBag())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when there are no tidy settings; otherwise it returns whether the
        /// equipment passes every configured filter. A type of 0 adds the position filter, and any
        /// other value skips it.
        /// </summary>
        public static bool GetCanEquipAutoTidyState(NewEquipModel data, EquipTidyModel _equipTidyModel, int type)
        {
            if (_equipTidyModel != null)
            {
                return GetCanEquipTidy(data, _equipTidyModel, type);
            }
            return false;
        }

        /// <summary>
        /// Filters run in a fixed order: suit, main attribute, two extra attributes, quality, level
        /// band, intensify band, then position. Each filter runs only if all earlier ones passed,
        /// so the first failure decides the result. Suit and attribute filters pass when their id
        /// is 0. The quality, level, intensify and position filters fail when their list is null.
        /// </summary>
        private static bool GetCanEquipTidy(NewEquipModel data, EquipTidyModel _equipTidyModel, int type)
        {
            bool isTidy = false;
            isTidy = GetEquipTidyBySuit(data, _equipTidyModel.suit);
            if (isTidy)
            {
                isTidy = GetEquipTidyByMainAttr(data, _equipTidyModel.mainAttrId);
                if (isTidy)
                {
                    isTidy = GetEquipTidyByAddAttr1(data, _equipTidyModel.addAttrId1);
                    if (isTidy)
                    {
                        isTidy = GetEquipTidyByAddAttr2(data, _equipTidyModel.addAttrId2);
                        if (isTidy)
                        {
                            isTidy = GetEquipTidyByQuality(data, _equipTidyModel.qualityList);
                            if (isTidy)
                            {
                                isTidy = GetEquipTidyByLv(data, _equipTidyModel.lvList);
                                if (isTidy)
                                {
                                    isTidy = GetEquipTidyByIntensify(data, _equipTidyModel.intensifyLvList);
                                    if (isTidy && type == 0)
                                    {
                                        isTidy = GetEquipTidyByPos(data, _equipTidyModel.posList);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return isTidy;
        }

        /// <summary>
        /// Entries are numeric strings compared to data.partTid. Empty strings are skipped, and a
        /// non-numeric entry makes Convert.ToInt32 throw.
        /// </summary>
        private static bool GetEquipTidyByPos(NewEquipModel data, List<string> posList)
        {
            if (posList == null)
            {
                return false;
            }
            for (int i = 0; i < posList.Count; i++)
            {
                if (posList[i] != "")
                {
                    int part = Convert.ToInt32(posList[i]);
                    if (data.partTid == part)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool GetEquipTidyByIntensify(NewEquipModel data, List<string> intensifyLvList)
        {
            if (intensifyLvList == null)
            {
                return false;
            }
            // Maps intensifyLevel to a band string: 0 or below gives "1", 1–9 gives "2", 10–12
            // gives "3", and 13 or more gives "4". For example, level 11 becomes "3", which must
            // appear in the list to pass.
            string intensifyLv = string.Empty;
            if (data.intensifyLevel >= 13)
            {
                intensifyLv = "4";
            }
            else if (data.intensifyLevel >= 10)
            {
                intensifyLv = "3";
            }
            else if (data.intensifyLevel >= 1)
            {
                intensifyLv = "2";
            }
            else
            {
                intensifyLv = "1";
            }
            if (intensifyLvList.Contains(intensifyLv))
            {
                return true;
            }
            return false;
        }

        private static bool GetEquipTidyByLv(NewEquipModel data, List<string> lvList)
        {
            if (lvList == null)
            {
                return false;
            }
            // Level bands are: 1–28 "1", 29–42 "2", 43–57 "3", 58–71 "4", 72–84 "5", exactly 85
            // "6", and 86 or more "7". For example, lv 60 becomes "4". A level of 0 or below
            // leaves lv empty, so it matches only a list holding an empty string.
            string lv = string.Empty;
            if (data.lv >= 86)
            {
                lv = "7";
            }
            else if (data.lv == 85)
            {
                lv = "6";
            }
            else if (data.lv >= 72)
            {
                lv = "5";
            }
            else if (data.lv >= 58)
            {
                lv = "4";
            }
            else if (data.lv >= 43)
            {
                lv = "3";
            }
            else if (data.lv >= 29)
            {
                lv = "2";
            }
            else if (data.lv >= 1)
            {
                lv = "1";
            }
            if (lvList.Contains(lv))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses entries the same way as the position filter and requires an exact match with
        /// data.quality.
        /// </summary>
        private static bool GetEquipTidyByQuality(NewEquipModel data, List<string> qualityList)
        {
            if (qualityList == null)
            {
                return false;
            }
            for (int i = 0; i < qualityList.Count; i++)
            {
                if (qualityList[i] != "")
                {
                    int quality = Convert.ToInt32(qualityList[i]);
                    if (data.quality == quality)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// An id of 0 means no filter; otherwise any assistant attribute must carry the id. Both
        /// extra-attribute filters search the same list, so one attribute can satisfy both.
        /// </summary>
        private static bool GetEquipTidyByAddAttr2(NewEquipModel data, int addAttrId2)
        {
            if (addAttrId2 == 0)
            {
                return true;
            }
            for (int i = 0; i < data.assistantAttrList.Count; i++)
            {
                if (data.assistantAttrList[i].tid == addAttrId2)
                {
                    return true;
                }
            }
            return false;
        }

        private static bool GetEquipTidyByAddAttr1(NewEquipModel data, int addAttrId)
        {
            if (addAttrId == 0)
            {
                return true;
            }
            for (int i = 0; i < data.assistantAttrList.Count; i++)
            {
                if (data.assistantAttrList[i].tid == addAttrId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An id of 0 accepts any main attribute; otherwise only mainAttr.tid is compared.
        /// </summary>
        private static bool GetEquipTidyByMainAttr(NewEquipModel data, int mainAttrId)
        {
            if (mainAttrId == 0)
            {
                return true;
            }
            if (data.mainAttr.tid == mainAttrId)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A suit of 0 accepts any suit.
        /// </summary>
        private static bool GetEquipTidyBySuit(NewEquipModel data, int suit)
        {
            if (suit == 0)
            {
                return true;
            }
            if (data.suitTid == suit)
            {
                return true;
            }
            return false;
        }
    }
}
