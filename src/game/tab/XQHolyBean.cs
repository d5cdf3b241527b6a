/*
 * Data holders with no behaviour. XQHolyBean repeats much of XQEquipBean's shape, including
 * IntensifyUp_coe, Strengthen_level, decomposition, exp and unload. Its attribute and
 * decomposition fields are ints where XQEquipBean's are doubles.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQHolyBean
    {
        public int id;
        public string name;
        public int job_type;
        public string icon1;
        public string icon2;
        public string icon3;
        public string name2;
        public int pos;
        public int stage;
        public int grade;
        public List<double> IntensifyUp_coe;
        public int equip_level;
        public List<XQHolyBasics_att_primaryBean> basics_att_primary;
        public int Skill_id;
        public List<int> Strengthen_level;
        public List<XQHolyDecompositionBean> decomposition;
        public int exp;
        public List<XQHolyUnloadBean> unload;
    }
    public class XQHolyBasics_att_primaryBean
    {
        public int attribute;
        /// <summary>
        /// attr_min and attr_max are ints, so fractional values cannot be held, unlike in
        /// XQEquipBasics_att_primaryBean.
        /// </summary>
        public int attr_min;
        public int attr_max;
    }
    public class XQHolyDecompositionBean
    {
        public int itemid;
        public int num;
        /// <summary>
        /// pro is an int here but a double in XQEquipDecompositionBean.
        /// </summary>
        public int pro;
    }
    public class XQHolyUnloadBean
    {
        public int itemid;
        public int num;
    }
}
