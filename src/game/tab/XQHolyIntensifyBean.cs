/*
 * Data holder: a record with int level, equip_level and exp, plus a list of itemid and itemnum
 * pairs in XQHolyIntensifyCostItemBean.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQHolyIntensifyBean
    {
        public int id;
        public int level;
        public int equip_level;
        public int exp;
        public List<XQHolyIntensifyCostItemBean> costItem;
    }
    public class XQHolyIntensifyCostItemBean
    {
        public int itemid;
        public int itemnum;
    }
}
