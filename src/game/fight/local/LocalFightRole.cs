/*
 * Represents one fighter in a local fight: its id, slot index, config bean and a LocalRoleModel of
 * stats, plus links to its team and scene that LocalCampTeam.init sets. The scene and team use
 * index to place it, and hp to decide whether it can act or be targeted.
 */
using game.tab;

namespace game.fight.local {
    public class LocalFightRole {
        /// <summary>
        /// team 预留的
        /// </summary>
        public int teamIndex;

        private LocalRoleModel roleModel;
        public int id;

        // 为什么在这里 因为到时候 美术投放表 
        public HeroBean roleConfigBean;

        // 下方是 本地战斗扩展专用
        private LocalCampTeam campTeam;
        private LocalFightScene fightScene;

        public int index;


        public LocalFightRole() {
            roleModel = new LocalRoleModel();
        }

        public LocalCampTeam getCampTeam() {
            return campTeam;
        }

        public void setCampTeam(LocalCampTeam campTeam) {
            this.campTeam = campTeam;
            // teamIndex mirrors the team's camp number.
            teamIndex = campTeam.getCamp();
        }

        public LocalFightScene getLocalFightScene() {
            return fightScene;
        }

        public void setFightScene(LocalFightScene fightScene) {
            this.fightScene = fightScene;
        }

        public LocalRoleModel getRoleModel() {
            return roleModel;
        }

        public void setRoleModel(LocalRoleModel roleModel) {
            this.roleModel = roleModel;
        }

        public int getId() {
            return id;
        }

        public void init(int id, int index, LocalRoleModel roleModel, HeroBean roleConfigBean) {
            this.id = id;
            this.index = index;
            // Replaces the model created by the constructor.
            this.roleModel = roleModel;
            this.roleConfigBean = roleConfigBean;
        }

        public HeroBean getRoleConfigBean() {
            return roleConfigBean;
        }

        /// <summary>
        /// Adds a signed delta and clamps hp to the range 0 to maxHp. For example, with hp 50 and
        /// maxHp 80, +40 gives 80 and -70 gives 0.
        /// </summary>
        public void updateHp(int hp) {
            roleModel.hp += hp;

            if (roleModel.hp < 0) {
                roleModel.hp = 0;
                return;
            }

            if (roleModel.hp > roleModel.maxHp) {
                roleModel.hp = roleModel.maxHp;
            }
        }

        /// <summary>
        /// Same clamping for mp against maxMp, which defaults to 100.
        /// </summary>
        public void updateMp(int mp) {
            roleModel.mp += mp;

            if (roleModel.mp < 0) {
                roleModel.mp = 0;
                return;
            }

            if (roleModel.mp > roleModel.maxMp) {
                roleModel.mp = roleModel.maxMp;
            }
        }

        /// <summary>
        /// 是否活着 得要注意 和 战斗逻辑死亡 先后顺序  isAlive 和 isDie 严谨
        /// </summary>
        public bool isAlive() {
            return roleModel.hp > 0;
        }


        /// <summary>
        /// Exact complement of isAlive; both are judged only by hp.
        /// </summary>
        public bool isDie() {
            return roleModel.hp <= 0;
        }

        /// <summary>
        /// Every role can always act.
        /// </summary>
        public bool isCanAct() {
            return true;
        }
    }
}
