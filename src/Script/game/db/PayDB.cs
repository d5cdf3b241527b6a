/*
 * Keeps a purchase or claim count for each pay item id and combines these counts with the player's
 * config data from DB.MainDB to build daily, weekly and cumulative recharge models and their
 * red-point states. SetRechargeResult and SetFreeResult fill the counts. SetDiscountsGift should
 * run after them, since it reads GetRechargeResult for each model. On its first call
 * SetDiscountsGift builds each list from the PayActivity and PaySummary tables, and later calls
 * refresh those same model objects in place. The remaining methods handle the first-pay red point,
 * whether the pay activity chain is complete, and whether a view's function is open.
 */
using System.Collections.Generic;
using System.Linq;
using game;
using game.proto;
using game.tab;
using Game.Script.game.module.pay;
using Script.game.constant;

namespace Script.game.db
{
    public class PayDB : com.fentavan.mvc.model.BaseModel
    {
        /// <summary>
        /// Maps a pay item id to its stored count. It is created in the constructor, and ids never
        /// recorded read as 0 through GetRechargeResult.
        /// </summary>
        private Dictionary<int, int> rechargeDic;

        /// <summary>
        /// 是否正式版开启充值通道过审核
        /// </summary>
        public bool isOpenPay;

        /// <summary>
        /// 是否打开充值活动界面
        /// </summary>
        public bool isOpenPayActivityView;
        /// <summary>
        /// 是否打开首充界面
        /// </summary>
        public bool isOpenFirstPayView;

        /// <summary>
        /// 是否打开月卡界面
        /// </summary>
        public bool isOpenMonthCardView;
        /// <summary>
        /// 每日充值礼包
        /// </summary>
        public List<DayOrWeekRechargeModel> everyDayRechargeList;
        /// <summary>
        /// 每周折扣礼包
        /// </summary>
        public List<DayOrWeekRechargeModel> everyWeekRechargeList;
        /// <summary>
        /// 累充表
        /// </summary>
        public List<SumRechargeModel> sumRechargeList;

        /// <summary>
        /// 获取充值购买记录
        /// </summary>
        /// <param name="payId">购买项的Id</param>
        /// <returns>记录的次数</returns>
        public int GetRechargeResult(int payId)
        {
            // Missing ids return 0, so an item never bought or claimed reads as count 0.
            if (rechargeDic.ContainsKey(payId))
            {
                return rechargeDic[payId];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 设置充值购买记录
        /// </summary>
        /// <param name="rechargeRecords"></param>
        public void SetRechargeResult(List<RechargeRecordStruct> rechargeRecords)
        {
            // Server counts overwrite stored ones rather than adding to them, and if an id appears
            // twice its last num is kept. A null list changes nothing, and ids absent from the
            // list keep their old counts.
            if (rechargeRecords == null) return;

            for (int i = 0; i < rechargeRecords.Count; i++)
            {
                if (rechargeDic.ContainsKey(rechargeRecords[i].id))
                {
                    rechargeDic[rechargeRecords[i].id] = rechargeRecords[i].num;
                }
                else
                {
                    rechargeDic.Add(rechargeRecords[i].id, rechargeRecords[i].num);
                }
            }
        }

        /// <summary>
        /// Each listed id is recorded with count 1, replacing any earlier value, e.g. a stored 3
        /// becomes 1; a null list changes nothing.
        /// </summary>
        public void SetFreeResult(List<int> freeList)
        {
            if (freeList == null) return;

            for (int i = 0; i < freeList.Count; i++)
            {
                if (rechargeDic.ContainsKey(freeList[i]))
                {
                    rechargeDic[freeList[i]] = 1;
                }
                else
                {
                    rechargeDic.Add(freeList[i], 1);
                }
            }
        }

        /// <summary>
        /// 是否完成了充值任务
        /// 功能开启条件
        /// </summary>
        /// <returns></returns>
        public bool isCompletePayActivity()
        {
            // The last key of the PayActivity table, in its key order, is taken as the final step.
            // The chain is complete when active002 has reached it and status002 is 1, e.g. last id
            // 8 with active002 8 and status002 1 gives true. An empty table makes the index -1,
            // and List throws on it.
            int lastId;
            List<int> ids = TableManager.GetTable<PayActivityBean>("PayActivity").Keys.ToList();
            lastId = ids[ids.Count - 1];
            if (DB.MainDB.configStruct.active002 >= lastId && DB.MainDB.configStruct.status002 == 1)
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Starts with empty lists and an empty count map, and SetDiscountsGift reads empty lists
        /// as the signal to build them from tables.
        /// </summary>
        public PayDB()
        {
            everyDayRechargeList = new List<DayOrWeekRechargeModel>();
            everyWeekRechargeList = new List<DayOrWeekRechargeModel>();
            sumRechargeList = new List<SumRechargeModel>();
            rechargeDic = new Dictionary<int, int>();
        }

        /// <summary>
        /// 设置普通首充红点
        /// </summary>
        public void SetFirstPayRedPoint()
        {
            // If either struct is missing, nothing happens and the red point keeps its state. The
            // dot shows when the player has recharged at all, today's draw is untaken and fewer
            // than 3 draws are used, e.g. firstPayHasDrawTimes 2 keeps it lit and 3 clears it.
            if (DB.MainDB.playerInfoStruct != null && DB.MainDB.configStruct != null)
            {
                if (DB.MainDB.playerInfoStruct.rechargeSum > 0 && DB.MainDB.configStruct.todayFirstPayDraw == 0 && DB.MainDB.configStruct.firstPayHasDrawTimes < 3)
                {
                    RedPointManager.SetAndCheck(RedPointPaths.FirstPay, 1);
                }
                else
                {
                    RedPointManager.SetAndCheck(RedPointPaths.FirstPay, 0);
                }
            }
        }
        public void SetDiscountsGift()
        {
            // Red-point values use 1 for shown and 0 for hidden.
            int weekDiscountRed = 0;
            int dayDiscountRed = 0;
            int sumRechargeRed = 0;
            // 每周特惠
            if (everyWeekRechargeList.Count == 0)
            {
                // First build of the weekly list: each PayActivity row with Activity 2 becomes a
                // model seeded with its recorded count, marked sold out (isGetOover) once
                // frequency <= count, e.g. frequency 1 with count 1. The weekly dot shows if any
                // model came out of its constructor with isRed set.
                List<PayActivityBean> temp = TableManager.GetTable<PayActivityBean>("PayActivity").Values.ToList();
                bool isShowWeekRed = false;
                for (int i = 0; i < temp.Count; i++)
                {
                    if (temp[i].Activity == 2)
                    {
                        DayOrWeekRechargeModel weekRecharge = new DayOrWeekRechargeModel(temp[i], GetRechargeResult(temp[i].id));
                        weekRecharge.isGetOover = weekRecharge.cfgData.frequency <= weekRecharge.count;

                        everyWeekRechargeList.Add(weekRecharge);
                        if (!isShowWeekRed)
                            isShowWeekRed = weekRecharge.isRed;
                    }
                }

                weekDiscountRed = isShowWeekRed ? 1 : 0;
                RedPointManager.SetAndCheck(RedPointPaths.EveryWeekRecharge, weekDiscountRed);
            }
            else
            {
                // Refresh path: counts and sold-out flags are recomputed for every item, but isRed
                // is recalculated only for free items (money 0), which are red while count is 0.
                // Paid items keep their earlier isRed and do not affect the weekly dot here.
                bool isShowWeekRed = false;
                for (int i = 0; i < everyWeekRechargeList.Count; i++)
                {
                    everyWeekRechargeList[i].count = GetRechargeResult(everyWeekRechargeList[i].id);
                    everyWeekRechargeList[i].isGetOover = everyWeekRechargeList[i].cfgData.frequency <= everyWeekRechargeList[i].count;

                    if (everyWeekRechargeList[i].cfgData.money == 0)//免费的礼包
                    {
                        everyWeekRechargeList[i].isRed = everyWeekRechargeList[i].count == 0;
                        if (!isShowWeekRed)
                            isShowWeekRed = everyWeekRechargeList[i].isRed;
                    }
                }
                weekDiscountRed = isShowWeekRed ? 1 : 0;
                RedPointManager.SetAndCheck(RedPointPaths.EveryWeekRecharge, weekDiscountRed);
            }

            if (everyDayRechargeList.Count == 0)
            {
                // The daily list follows the same build-or-refresh rules as the weekly one, using
                // PayActivity rows with Activity 1.
                List<PayActivityBean> temp1 = TableManager.GetTable<PayActivityBean>("PayActivity").Values.ToList();
                bool isShowDayRed = false;
                for (int i = 0; i < temp1.Count; i++)
                {
                    if (temp1[i].Activity == 1)
                    {
                        DayOrWeekRechargeModel dayRecharge = new DayOrWeekRechargeModel(temp1[i], GetRechargeResult(temp1[i].id));
                        dayRecharge.isGetOover = dayRecharge.cfgData.frequency <= dayRecharge.count;
                        everyDayRechargeList.Add(dayRecharge);
                        if (!isShowDayRed)
                            isShowDayRed = dayRecharge.isRed;
                    }
                }
                dayDiscountRed = isShowDayRed ? 1 : 0;
                RedPointManager.SetAndCheck(RedPointPaths.EveryDayRecharge, dayDiscountRed);
            }
            else
            {
                bool isShowDayRed = false;
                for (int i = 0; i < everyDayRechargeList.Count; i++)
                {
                    everyDayRechargeList[i].count = GetRechargeResult(everyDayRechargeList[i].id);
                    everyDayRechargeList[i].isGetOover = everyDayRechargeList[i].cfgData.frequency <= everyDayRechargeList[i].count;
                    if (everyDayRechargeList[i].cfgData.money == 0)//免费
                    {
                        everyDayRechargeList[i].isRed = everyDayRechargeList[i].count == 0;
                        if (!isShowDayRed)
                            isShowDayRed = everyDayRechargeList[i].isRed;
                    }
                }
                dayDiscountRed = isShowDayRed ? 1 : 0;
                RedPointManager.SetAndCheck(RedPointPaths.EveryDayRecharge, dayDiscountRed);

            }
            if (sumRechargeList.Count == 0)
            {
                // Cumulative rewards come from PaySummary rows with Activity 2002. An item whose
                // id is in daySumRechargeReward is claimed and never red. An unclaimed item turns
                // red once todaySumRecharge reaches money_sum, e.g. 100 against 60, and below that
                // it keeps whatever isRed its constructor set.
                List<PaySummaryBean> sumRechargeConfigList = TableManager.GetTable<PaySummaryBean>("PaySummary").Values.ToList();
                for (int i = 0; i < sumRechargeConfigList.Count; i++)
                {
                    if (sumRechargeConfigList[i].Activity == 2002)
                    {
                        bool isGet = DB.MainDB.configStruct.daySumRechargeReward.Contains(sumRechargeConfigList[i].id);
                        SumRechargeModel item = new SumRechargeModel(sumRechargeConfigList[i], isGet);
                        if (isGet)
                        {
                            item.isRed = false;
                        }
                        else if (DB.MainDB.configStruct.todaySumRecharge >= item.cfgData.money_sum)
                        {
                            item.isRed = true;
                        }

                        sumRechargeList.Add(item);
                    }
                }

            }
            else
            {
                // On refresh isGet is updated, but isRed is only cleared by a claim or set by
                // reaching money_sum, so an unclaimed item that was already red stays red.
                for (int i = 0; i < sumRechargeList.Count; i++)
                {
                    bool isGet = DB.MainDB.configStruct.daySumRechargeReward.Contains(sumRechargeList[i].cfgData.id);
                    sumRechargeList[i].isGet = isGet;
                    if (isGet)
                    {
                        sumRechargeList[i].isRed = false;
                    }
                    else if (DB.MainDB.configStruct.todaySumRecharge >= sumRechargeList[i].cfgData.money_sum)
                    {
                        sumRechargeList[i].isRed = true;
                    }
                }
            }

            // Sorting runs after the flags are updated and before the loop below, so red-point
            // paths follow the sorted order.
            sumRechargeList.Sort(SortConst.SumRechargeSort);
            everyDayRechargeList.Sort(SortConst.DayOrWeekRechargeSort);
            everyWeekRechargeList.Sort(SortConst.DayOrWeekRechargeSort);

            for (int i = 0; i < sumRechargeList.Count; i++)
            {
                int isRed = sumRechargeList[i].isRed ? 1 : 0;
                // Each cumulative item gets a red point at SumRechargeItem formatted with its
                // position after sorting, so index 0 is the first sorted item, not the first table
                // row.
                RedPointManager.SetAndCheck(string.Format(RedPointPaths.SumRechargeItem, i), isRed);
            }

        }

        /// <summary>
        /// 是否打开系统
        /// </summary>
        /// <param name="viewId"></param>
        /// <returns></returns>
        public bool IsOpenFunctionByViewId(int viewId)
        {
            // Scans every Functionopen row, and if several share openView, the last one's id wins.
            // No match leaves targetId at 0, and the method returns false.
            List<FunctionopenBean> functionOpenIndexs = TableManager.GetTable<FunctionopenBean>("Functionopen").Values.ToList();
            int targetId = 0;
            bool isExist = false;
            for (int i = 0; i < functionOpenIndexs.Count; i++)
            {
                if (functionOpenIndexs[i].openView == viewId)
                {
                    targetId = functionOpenIndexs[i].id;
                }
            }
            if (targetId != 0)
            {
                // The function is open when its id appears in DB.MainDB.MainIconList; an empty
                // list returns false, the same result the loop would give.
                List<IconStruct> tempList = DB.MainDB.MainIconList;
                if (tempList.Count == 0)
                {
                    return false;
                }
                for (int i = 0; i < tempList.Count; i++)
                {
                    if (tempList[i].id == targetId)
                    {
                        isExist = true;
                    }
                }
            }

            return isExist;
        }
    }

}
