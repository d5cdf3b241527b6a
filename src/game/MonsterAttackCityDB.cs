/*
 * Decides whether the monster siege icon should close. A set close flag always wins; otherwise an
 * opened siege closes once the current timestamp reaches the time carried by main icon id 4.
 */
using com.fentavan.mvc.model;
using game.common;

namespace game
{
    public class MonsterAttackCityDB : BaseModel
    {
        /// <summary>
        /// 怪物攻城是否开启
        /// </summary>
        public bool isOpenMonster = false;
        /// <summary>
        /// 怪物攻城是否关闭
        /// </summary>
        public bool isCloseMonster = false;

        /// <summary>
        /// 是否关闭怪物攻城图标
        /// </summary>
        /// <returns></returns>
        public bool IsMonsterClose()
        {
            if (isCloseMonster == true)
            {
                return true;
            }
            long now = TimeUtils.GetCurrentTimestamp();
            if (isOpenMonster == true)
            {
                // The last icon with id 4 supplies the expiry time. With no such icon, or a time
                // of 0, the siege never closes by time.
                long overdueTime = 0;
                for (int i = 0; i < DB.MainDB.MainIconList.Count; i++)
                {
                    if(DB.MainDB.MainIconList[i].id == 4)
                    {
                        overdueTime = DB.MainDB.MainIconList[i].time;
                    }
                }
                if (now >= overdueTime && overdueTime != 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
