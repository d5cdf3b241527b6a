/*
 * Data holders with no behaviour. XQEquipBean holds equipment scalars, int and double lists, and
 * lists of small element classes. The two attribute element classes share three double fields,
 * attribute and a min and a max, yet remain distinct types.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQEquipBean
    {
        public int id;
        public string name;
        public int special;
        public int pos;
        /// <summary>
        /// A double list, whereas Strengthen_level and suit below are int lists; all three are null
        /// until assigned.
        /// </summary>
        public List<double> IntensifyUp_coe;
        public int grade;
        public int equip_level;
        public List<int> Strengthen_level;
        public List<int> suit;
        public List<XQEquipDecompositionBean> decomposition;
        public int exp;
        public List<XQEquipUnloadBean> unload;
        public List<XQEquipBasics_att_primaryBean> basics_att_primary;
        public List<int> good_attribute_type;
        public List<XQEquipGood_attribute_type1Bean> good_attribute_type1;
    }
    public class XQEquipDecompositionBean
    {
        public int itemid;
        public int num;
        /// <summary>
        /// pro is a double alongside the int itemid and num.
        /// </summary>
        public double pro;
    }
    public class XQEquipUnloadBean
    {
        public int itemid;
        public int num;
    }
    public class XQEquipBasics_att_primaryBean
    {
        /// <summary>
        /// attribute is a double here, while the matching field in XQHolyBasics_att_primaryBean is
        /// an int.
        /// </summary>
        public double attribute;
        public double attr_min;
        public double attr_max;
    }
    public class XQEquipGood_attribute_type1Bean
    {
        public double attribute;
        public double attr_min;
        public double attr_max;
    }
}
