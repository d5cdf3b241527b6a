/*
 * Flat data holder of ints, strings and one double, effect_strpro. There are no initializers, so
 * unset ints read as 0 and unset strings as null.
 */
using SimpleJson;
namespace game.tab
{
    public class TechnologyBean
    {
        public int id;
        public int technologyId;
        public int lv;
        public int next_id;
        public string name;
        public int type;
        public int effect_type;
        public double effect_strpro;
        public int effect_value;
        public int item_id;
        public int num;
        public int technology_bd_lv;
        public string language_id;
        public string icon;
    }
}
