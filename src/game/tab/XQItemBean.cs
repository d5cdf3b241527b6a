/*
 * Data holders with no behaviour. XQItemBean is a wide flat item record plus two lists: one of
 * itemId and amount int pairs, and one of string txt and int skip entries.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQItemBean
    {
        public int id;
        public string name;
        public string name2;
        public int type;
        public int type_z;
        public int quality;
        public string icon;
        public int bag_tab;
        public int sort;
        public int auction;
        public int maxnum;
        public int usetime;
        public int effect;
        public int effect_param1;
        public int effect_param2;
        public int effect_param3;
        /// <summary>
        /// The only double among the four effect parameters; the first three are ints.
        /// </summary>
        public double effect_param4;
        public int auto_use;
        public string desc;
        public string output_desc;
        public string purpose_desc;
        public int jump_id;
        public string jump_des;
        /// <summary>
        /// recycle and channe are null, not empty, until assigned, so a read loop needs a null
        /// check.
        /// </summary>
        public List<XQItemRecycleBean> recycle;
        public int source;
        public List<XQItemChanneBean> channe;
        public int sub_type;
    }
    public class XQItemRecycleBean
    {
        public int itemId;
        public int amount;
    }
    public class XQItemChanneBean
    {
        public string txt;
        public int skip;
    }
}
