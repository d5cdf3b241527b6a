/*
 * Rolls damage as floor(atk times a random 0.7 to 1.2 factor), at least 1, subtracts it from the
 * target's hp clamped at 0, and records it.
 */
using game.proto;
using UnityEngine;

namespace game.fight.local {
    public class FightLogic {
        public static void logicSkillHarm(HarmStruct harmStruct, LocalRoleModel actRole, LocalRoleModel targetRole) {
            var harm = Mathf.Max(1, Mathf.FloorToInt(actRole.atk * Random.Range(0.7f, 1.2f)));
            targetRole.hp += -harm;
            if (targetRole.hp < 0) {
                targetRole.hp = 0;
            }

            harmStruct.harm = harm;
        }
    }
}
