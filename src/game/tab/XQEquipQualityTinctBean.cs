/*
 * Flat data holder keyed by numb rather than id. attrPercentMin and attrPercentMax are ints, while
 * probability is a double.
 */
using SimpleJson;
namespace game.tab
{
    public class XQEquipQualityTinctBean
    {
        public int numb;
        public int type;
        public string name;
        public string color_value;
        public string color_black;
        public int attribute_num;
        public int attrPercentMin;
        public int attrPercentMax;
        public double probability;
    }
}
