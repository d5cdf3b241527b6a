/*
 * Flat data holder. skill_val is the one double; the rest are ints and strings that default to 0
 * or null.
 */
using SimpleJson;
namespace game.tab
{
    public class WingsSkillBean
    {
        public int id;
        public int level;
        public string skill_name;
        public int skill_type;
        public int prop_type;
        public double skill_val;
        public int passive_skill;
        public string skill_tips;
        public int attr_id;
    }
}
