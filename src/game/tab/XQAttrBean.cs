/*
 * Flat data holder of an int id, string fields and two doubles, realtime and equation. Both
 * prop_type fields are strings, not ints.
 */
using SimpleJson;
namespace game.tab
{
    public class XQAttrBean
    {
        public int id;
        public string key;
        public string name;
        public string unit;
        public string icon;
        public double realtime;
        public string desc;
        public string diydes;
        public string prop_type;
        public string prop_type2;
        public double equation;
    }
}
