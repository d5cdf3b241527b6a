/*
 * Owns the two camp teams of a local fight and answers cross-team questions. teams is indexed by
 * camp number, 0 for attacker and 1 for defender. A role's camp therefore picks its own team for
 * death handling, or the opposing one for targeting. init hands each role list to its team, which
 * links the roles back to this scene.
 */
using System.Collections.Generic;

namespace game.fight.local {
    public class LocalFightScene {
        private int fightId;
        private LocalCampTeam atkLocalCampTeam;
        private LocalCampTeam dcLocalCampTeam;

        private LocalCampTeam[] teams;

        private Dictionary<int, LocalFightRole> roleMap;


        public LocalFightScene() {
            atkLocalCampTeam = new LocalCampTeam(this, 0);
            dcLocalCampTeam = new LocalCampTeam(this, 1);
            teams = new LocalCampTeam[2];
            teams[0] = atkLocalCampTeam;
            teams[1] = dcLocalCampTeam;
            roleMap = new Dictionary<int, LocalFightRole>();
        }

        /// <summary>
        /// 战斗清理
        /// </summary>
        public void clean() {
            // Resets both teams' counters and death lists; the live slots are untouched.
            atkLocalCampTeam.rest();
            dcLocalCampTeam.rest();
        }

        public int getFightId() {
            return fightId;
        }

        /// <summary>
        /// 初始化阵营
        /// </summary>
        public void init(List<LocalFightRole> atkRoleList, List<LocalFightRole> dcRoleList) {
            atkLocalCampTeam.init(atkRoleList);
            dcLocalCampTeam.init(dcRoleList);
        }

        /// <summary>
        /// 查询技能 攻击目标
        /// </summary>
        public LocalFightRole findSkillTargets(LocalFightRole ownRole) {
            // Swaps 0 and 1 to get the enemy camp, then returns the first occupied slot there, or
            // null if all are empty. Dead roles are cleared from their slots, so they are never
            // chosen.
            var ownRoleCamp = ownRole.getCampTeam().getCamp();
            if (ownRoleCamp == 0) {
                ownRoleCamp = 1;
            } else if (ownRoleCamp == 1) {
                ownRoleCamp = 0;
            }

            var roleList = teams[ownRoleCamp].getRoleList();
            var count = roleList.Length;
            for (var i = 0; i < count; i++) {
                if (roleList[i] != null) {
                    return roleList[i];
                }
            }

            return null;
        }

        public void startFight() {
        }

        /// <summary>
        /// 添加人物（召唤）
        /// </summary>
        public bool addRole(LocalFightRole role) {
            // A repeated id overwrites the earlier entry; the result is always true.
            roleMap[role.getId()] = role;
            return true;
        }

        /// <summary>
        /// 角色死亡
        /// </summary>
        public void removeRole(LocalFightRole role) {
            teams[role.getCampTeam().getCamp()].dieRole(role);
        }

        public LocalCampTeam getAtkLocalCampTeam() {
            return atkLocalCampTeam;
        }

        public LocalCampTeam getDcLocalCampTeam() {
            return dcLocalCampTeam;
        }
    }
}
