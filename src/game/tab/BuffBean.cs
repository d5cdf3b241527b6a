/*
 * Holds one entry in flat public fields. There are ints such as triggle_type, triggle_interval,
 * add_rule, max_add_num and remove_type, two double effect values, a param_str string with five
 * float params, and several display strings. Nothing here enforces ranges or any relation between
 * the fields.
 */
namespace game.tab
{
    using System.Runtime.CompilerServices;
    using XLua;

    public class BuffBean
    {
        public BuffBean()
        {
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor(this);
            }
        }

        public int id;
        public string name;
        public int triggle_type;
        public int is_init_effect;
        public int triggle_interval;
        public int triggle_count;
        public int round;
        public int add_rule;
        public int max_add_num;
        public int group_type;
        public int damage_attr_type;
        public int effect_type;
        public int effect_attr;
        public double effect_val;
        public double effect_val1;
        public string param_str;
        /// <summary>
        /// param1 to param5 are float while effect_val and effect_val1 are double, so storing a
        /// double in a param needs an explicit cast and loses precision.
        /// </summary>
        public float param1;
        public float param2;
        public float param3;
        public float param4;
        public float param5;
        public int type;
        public int wrap;
        public int can_dispel;
        public int remove_type;
        public string icon;
        public string buff_describe;
        public string buff_effect;
        public int play_times;
        public string buff_word;
        public int descriptions_idx;
        /// <summary>
        /// buff_desc1 to buff_desc5 are five separate fields rather than a list, so code that picks
        /// one by number has to branch on that number.
        /// </summary>
        public string buff_desc1;
        public string buff_desc2;
        public string buff_desc3;
        public string buff_desc4;
        public string buff_desc5;
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
    }
}
