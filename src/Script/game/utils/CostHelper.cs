/*
 * Checks whether the player can pay an amount in bound points or gold, using the bag's current
 * balances, and picks the currency config to charge.
 */
using System;
using game;
using game.tab;
using Script.game.utils;
using UnityEngine;

namespace Script.game.utils
{
    public class CostHelper
    {
        /// <summary>
        /// True if bound points alone cover count, or if gold covers the absolute gap between the
        /// bound balance and count. Example: 30 bound points and count 50 give a gap of 20, so 20
        /// gold is enough.
        /// </summary>
        public static bool CanExpendAllCoin(int count)
        {
            return CanExpendCouponCoin(count)||CanExpendCoin(Math.Abs(DB.BagDB.GetAmountByTID((int)QuickBuyIdConst.BoundPoint) - count));
        }

        public static bool CanExpendCouponCoin(int count)
        {
            int b_point = DB.BagDB.GetAmountByTID((int)QuickBuyIdConst.BoundPoint);
            return count<=b_point;
        }
        public static bool CanExpendCoin(int count)
        {
            int point = DB.BagDB.GetAmountByTID((int)QuickBuyIdConst.Gold);
            return count<=point;
        }
        

        /// <summary>
        /// The incoming config is overwritten. Bound points are chosen when they cover count, gold
        /// when gold alone covers it, and otherwise bound points. Example: 10 bound points, 100
        /// gold and count 50 choose gold.
        /// </summary>
        public static ItemBean GetExpendCfg(ItemBean costItemCfg,int count)
        {
            costItemCfg = TableManager.GetItemData((int)QuickBuyIdConst.BoundPoint);
            if (count<= DB.BagDB.GetAmountByTID((int)QuickBuyIdConst.BoundPoint))
            {
                costItemCfg = TableManager.GetItemData((int)QuickBuyIdConst.BoundPoint);
            }else if (count<=DB.BagDB.GetAmountByTID((int)QuickBuyIdConst.Gold))
            {
                costItemCfg = TableManager.GetItemData((int)QuickBuyIdConst.Gold);
            }
            else
            {
                costItemCfg = TableManager.GetItemData((int)QuickBuyIdConst.BoundPoint);
            }

            return costItemCfg;
        }
    }
}
