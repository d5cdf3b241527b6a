/*
 * After a fight, checks whether the first-pay tip rules in table entry 1 apply. The checks cover
 * the stage range, fight type, fight result, the wait since the last pass for that fight type, and
 * whether the pay activity is already done. timeCache, reached through the single ins instance,
 * keeps per fight type the time of the last call that passed.
 */
using System.Collections.Generic;
using UnityEngine;
using ILRuntime.Runtime;
using game.tab;
using game.common;
using game.module.common;
using XLua;

/**
 *  充值tips处理类
 */
namespace game
{
	[Hotfix]
	public class RechargeTipHelper
	{
		public static RechargeTipHelper ins = new RechargeTipHelper();

		private Dictionary<int, long> timeCache = new Dictionary<int, long>();

        public void OnFightEnd(int fightType , int fightResult) {
            FirstPayBean itemdata = TableManager.GetFirstPayData(1);
            if (itemdata == null) {
                AlertView.GetInstance().Show("首充配置错误", null);
                return;
            }
            int waveId = DB.MainDB.journeyInfo.minutiaId;
            if (waveId < itemdata.levelmin || waveId > itemdata.levelmax) {
                // 不在关卡范围内
                return;
            }
            // Fight types 0, 1 and 2 each pass only when their own table flag is 1; any other type
            // returns.
            if (!(fightType == 0 && itemdata.autobattle == 1 ||
                fightType == 1 && itemdata.firebattle == 1 ||
                fightType == 2 && itemdata.jjcbattle == 1)) {
                // 不是配置的战斗类型
                return;
            }
            // A nonzero battle_failed lets only fightResult 0 through.
            if (itemdata.battle_failed != 0 && fightResult != 0){
                return;
            }
            long curTime = TimeUtils.GetCurrentTimestamp();
			if (!timeCache.ContainsKey(fightType)) {
                // Seeding 0 lets the first fight of each type pass the interval check.
                timeCache[fightType] = 0;
            }
            // Example: time_interval 30 requires a timestamp gap of at least 30000.
            if (curTime - timeCache[fightType] < itemdata.time_interval * 1000) {
                return;
            }
            bool isCompletePayActivity = DB.PayDB.isCompletePayActivity();
            if (isCompletePayActivity) {
                return ;
            }
            // The time is stored only after every check passes, so rejected fights don't restart
            // the wait.
            timeCache[fightType] = curTime;
        }

    }
}
