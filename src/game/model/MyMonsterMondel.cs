/*
 * Holds the player's state in a monster siege event, taken from the server response: current boss,
 * damage totals and rankings, timers and counters. The boss config row is fetched by beanId, the
 * boss's hero row by its bossteam, and config row 1 supplies the challenge interval. The lookup
 * methods store their result in the private fields, so GetMonsterAttrInfo with no id reads
 * whichever boss row was stored last.
 */
using game.common;
using game.proto;
using game.tab;
using System.Collections.Generic;

namespace game.model
{
    public class MyMonsterMondel
    {
        public int currentMonsterHp;
        public int currentMonsterId;
        public long myAllDamage;
        public long myOnceDamage;
        public int mySumSort;
        public int highestSort;
        public long lastChallengeTime;
        public List<MonsterDamageStruct> allDamageList;
        public List<MonsterDamageStruct> onceDamageList;
        public long activeEndTime;
        public long activeCheckTime;
        private MonsterSiegeBossBean monsterBossBean;
        private HeroBean monsterHeroBean;
        public int spendMoney;
        public MonsterSiegeBean monsterCfg;
        public long currentRebirthTime;
        public int monsterRefreshCount;

        public MyMonsterMondel(MonsterInfoResponse data)
        {
            allDamageList = data.sumList;
            onceDamageList = data.highestList;

            currentMonsterHp = data.hp;
            currentMonsterId = data.beanId;
            myAllDamage = data.sumDamage;
            myOnceDamage = data.highestDamage;
            mySumSort = data.sumSort;
            highestSort = data.highestSort;
            activeEndTime = data.endTime;
            monsterBossBean = TableManager.GetMonsterSiegeBossData(currentMonsterId);
            monsterHeroBean = TableManager.GetHeroData(monsterBossBean.bossteam);
            lastChallengeTime = data.lastTimeChallenge;
            spendMoney = data.spendMoney;
            monsterCfg = TableManager.GetMonsterSiegeData(1);
            activeCheckTime = data.checkTime;
            currentRebirthTime = data.rebirthTime;
            monsterRefreshCount = data.monsterRefreshCount;
        }

        /// <summary>
        /// A last-challenge time of zero always allows a challenge. Otherwise the next allowed time
        /// is lastChallengeTime plus the interval from GetTimeByDelay, and the current timestamp
        /// must be strictly later. Example: last 1,000,000 and interval 30 give 1,030,000, so a
        /// check at exactly 1,030,000 returns false.
        /// </summary>
        public bool CanChanllege(long endTime = 0)
        {
            if (lastChallengeTime == 0) return true;
            endTime = GetTimeByDelay(lastChallengeTime);
            long nowTime = TimeUtils.GetCurrentTimestamp();
            //下一次挑战时间
            MonsterSiegeBean beanCfg = TableManager.GetMonsterSiegeData(1);
            return nowTime - endTime > 0;
        }

        public MonsterSiegeBossBean GetMonsterSiegeBossBean(int tid = 0)
        {
            if (tid == 0)
            {
                monsterBossBean = TableManager.GetMonsterSiegeBossData(currentMonsterId);
            }
            else
            {
                monsterBossBean = TableManager.GetMonsterSiegeBossData(tid);
            }

            return monsterBossBean;
        }

        public HeroBean GetMonsterAttrInfo(int tid = 0)
        {
            if (tid == 0)
            {
                monsterHeroBean = TableManager.GetHeroData(monsterBossBean.bossteam);
            }
            else monsterHeroBean = TableManager.GetHeroData(tid);
            return monsterHeroBean;
        }

        /// <summary>
        /// A delay of 0 selects monsterCfg.interval × 1000; any other delay is added as given.
        /// </summary>
        public long GetTimeByDelay(long time, int delay = 0)
        {
            if (delay == 0)
            {
                delay = monsterCfg.interval * 1000;
            }

            return delay + time;
        }
    }
}
