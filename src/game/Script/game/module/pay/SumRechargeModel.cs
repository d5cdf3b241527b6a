/*
 * Data for one cumulative-recharge tier: its config row, its claim flag and a red-dot flag.
 */
using game.tab;
using UnityEngine;

namespace Game.Script.game.module.pay
{
    public class SumRechargeModel
    {
        public bool isGet;
        public PaySummaryBean cfgData;
        /// <summary>
        /// The constructor never sets this flag, so it starts as false.
        /// </summary>
        public bool isRed;

        public SumRechargeModel(PaySummaryBean cfg, bool isGet)
        {
            cfgData = cfg;
            this.isGet = isGet;
        }
    }
}
