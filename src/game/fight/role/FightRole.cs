using game.fight;
using game.proto;
using game.tab;
using System.Collections.Generic;

namespace game.fight.role {
    /// <summary>
    /// 战斗角色
    /// </summary>
    public class FightRole {
        /// <summary>
        /// Server data for this unit; its id is the key for both role maps.
        /// </summary>
        public FightRoleStruct data;

        /// <summary>
        /// 本场总输出
        /// </summary>
        public float atkTotal;

        /// <summary>
        /// 本场总伤害
        /// </summary>
        public float injuredTotal;

        /// <summary>
        /// 本场总治疗
        /// </summary>
        public float cureTotal;

        /// <summary>
        /// 增益与减益集合
        /// </summary>
        public List<int> buff = new List<int>();
    }
}
