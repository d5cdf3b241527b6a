/*
 * Data holder: each record has a list of entries giving a double attr_min to attr_max range and an
 * int weight.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQEquipProbabilityBean
    {
        public int id;
        public int At_id;
        public List<XQEquipProbabilityAttribute_typeBean> attribute_type;
    }
    public class XQEquipProbabilityAttribute_typeBean
    {
        public double attr_min;
        public double attr_max;
        public int weight;
    }
}
