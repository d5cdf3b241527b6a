/*
 * Flat data holder with three int scalars and three int lists, each list null until assigned.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQEqmatchingBean
    {
        public int id;
        public int equip_level;
        public int pos;
        public List<int> grade;
        public List<int> basics_att_primary;
        public List<int> good_attribute_type;
    }
}
