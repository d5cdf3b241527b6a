/*
 * Plain data holder for one enemy: its ID, grade, level, and current and maximum HP as public
 * fields.
 */
namespace game
{
    public class EnemyData
    {
        //怪物ID
        public int tid;
        
        //怪物品阶
        public int aptitude;
        
        //血量
        public int hp;
        
        //最大血量
        public int maxHp;
        
        //怪物等级
        public int lv;

        //--------------------

        public EnemyData()
        {
            // New instances start with aptitude at -1 and both hp and maxHp at 1, while tid and lv
            // keep their default of 0.
            aptitude = -1;
            hp = 1;
            maxHp = 1;
        }
    }
}
