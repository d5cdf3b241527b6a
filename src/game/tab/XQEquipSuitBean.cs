/*
 * Data holder for a suit record with an int piece_num, a list of id-value pairs with double
 * values, an int list gy_id and a list of id-value pairs with int values.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQEquipSuitBean
    {
        public int id;
        public string name;
        public string icon;
        public int piece_num;
        public List<XQEquipSuitSuit_propBean> suit_prop;
        public int suit_skill;
        public List<int> gy_id;
        public List<XQEquipSuitGyhdBean> gyhd;
        public string describe;
    }
    public class XQEquipSuitSuit_propBean
    {
        public int id;
        public double value;
    }
    /// <summary>
    /// value is an int here but a double in XQEquipSuitSuit_propBean, so the two element types
    /// cannot be swapped.
    /// </summary>
    public class XQEquipSuitGyhdBean
    {
        public int id;
        public int value;
    }
}
