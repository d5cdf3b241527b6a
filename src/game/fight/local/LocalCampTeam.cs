/*
 * Holds one side's nine fixed slots and steps through them once per bout to pick who acts next.
 * Roles sit in roleList at their own index. On death a role moves to the same index of
 * dieRoleList, and aliveCount, which isOver reads, tracks how many remain. startBout must be
 * called before getActRole in every bout to rewind the cursor and clear the bout-over flag.
 */
using System.Collections.Generic;
using game.proto;

namespace game.fight.local {
    public class LocalCampTeam {
        // 目前是九宫格配置 所以等于9
        private LocalFightRole[] roleList;
        private int actIndex;
        private int firstActIndex;
        private int maxActIndex;
        private LocalFightRole[] dieRoleList;
        private int dieCount;
        private int aliveCount;
        private int camp;
        private LocalFightScene fightScene;
        private bool isBoutNoAct;

        public LocalCampTeam(LocalFightScene fightScene, int camp) {
            maxActIndex = 9;
            this.fightScene = fightScene;
            roleList = new LocalFightRole[9];
            dieRoleList = new LocalFightRole[9];
            this.camp = camp;
        }

        /// <summary>
        /// Each role's index must be within 0 to 8; aliveCount is simply the list's count.
        /// </summary>
        public void init(List<LocalFightRole> roleList) {
            var count = roleList.Count;
            aliveCount = count;
            for (var i = 0; i < count; i++) {
                var role = roleList[i];
                role.setCampTeam(this);
                role.setFightScene(fightScene);
                this.roleList[role.index] = role;
            }
        }

        public int getCamp() {
            return camp;
        }

        /// <summary>
        /// Camp 0 gets the attacker label, and any other value gets the defender label.
        /// </summary>
        public string getCampName() {
            if (camp == 0) {
                return "攻击方";
            }

            return "防守方";
        }

        public LocalFightRole[] getRoleList() {
            return roleList;
        }

        public LocalFightRole[] getDieRoleList() {
            return dieRoleList;
        }

        public void startBout() {
            actIndex = 0;
            isBoutNoAct = false;
        }

        public bool isOver() {
            return aliveCount <= 0;
        }

        public bool isBoutOver() {
            return isBoutNoAct;
        }

        /// <summary>
        /// Advances past empty slots and roles with hp 0 or below. After the last slot it sets
        /// isBoutNoAct, so later calls return null at once until startBout.
        /// </summary>
        public LocalFightRole getActRole() {
            if (isBoutNoAct) {
                return null;
            }

            while (actIndex < maxActIndex) {
                var role = roleList[actIndex];
                actIndex++;
                if (role == null || !role.isAlive()) {
                    continue;
                }

                return role;
            }

            isBoutNoAct = true;
            return null;
        }

        public void dieRole(LocalFightRole role) {
            var index = role.index;
            // The check stops a second death at the same slot from counting twice.
            if (dieRoleList[index] == null) {
                dieRoleList[index] = role;
                roleList[index] = null;
                dieCount++;
                aliveCount--;
            }
        }

        /// <summary>
        /// Returns null and changes nothing when no dead role is stored at that index.
        /// </summary>
        public LocalFightRole revive(int index) {
            var role = dieRoleList[index];
            if (role != null) {
                roleList[index] = role;
                dieRoleList[index] = null;
                dieCount--;
                aliveCount++;
            }

            return role;
        }

        /// <summary>
        /// 复活后 重置一些数据
        /// </summary>
        public void rest() {
            // roleList and the bout flag are left as they are.
            actIndex = 0;
            dieCount = 0;
            aliveCount = 0;
            var count = dieRoleList.Length;
            for (var i = 0; i < count; i++) {
                dieRoleList[i] = null;
            }
        }
    }
}
