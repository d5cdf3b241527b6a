/*
 * Data holder: a record with int level, pos, quality and exp, an int list equip and a list of
 * itemid and itemnum cost pairs. The lists are null until assigned.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XqEquipIntensifyBean
    {
        public int id;
        public int level;
        public int pos;
        public int quality;
        public int exp;
        public List<int> equip;
        public List<XqEquipIntensifyCostItemBean> costItem;
    }
    public class XqEquipIntensifyCostItemBean
    {
        public int itemid;
        public int itemnum;
    }
}
