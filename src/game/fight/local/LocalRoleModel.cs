/*
 * Plain stat holder for one fighter's hp, mp, atk and dc; maxMp starts at 100.
 */
namespace game.fight.local {
    public class LocalRoleModel {
        public int hp;
        public int maxHp;
        public int mp;
        public int maxMp;
        public int atk;
        public int dc;

        public LocalRoleModel() {
            maxMp = 100;
        }
    }
}
