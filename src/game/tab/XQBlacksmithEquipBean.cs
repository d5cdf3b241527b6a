/*
 * Data holder for an equipment record with an int list blacksmith and two cost lists whose element
 * classes each hold an item id and a count.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQBlacksmithEquipBean
    {
        public int id;
        public int eq_id;
        public string eq_name;
        public List<int> blacksmith;
        public List<XQBlacksmithEquipCostItemBean> costItem;
        public List<XQBlacksmithEquipCostItem2Bean> costItem2;
    }
    public class XQBlacksmithEquipCostItemBean
    {
        public int itemid;
        public int itemnum;
    }
    /// <summary>
    /// Same shape as XQBlacksmithEquipCostItemBean but with differently named fields, so the two
    /// are not interchangeable.
    /// </summary>
    public class XQBlacksmithEquipCostItem2Bean
    {
        public int itemid2;
        public int itemnum2;
    }
}
