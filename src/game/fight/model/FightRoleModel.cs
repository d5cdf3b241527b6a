/*
 * Holds a combat unit's hp, mp, their maxima and its attack value.
 */
using game.fight;

namespace game.fight.model {
    /// <summary>
    /// 战斗单位
    /// </summary>
    public class FightRoleModel {
        public int hp;
        public int maxHp;
        public int mp;
        public int maxMp;
        public int atk;
    }
}
