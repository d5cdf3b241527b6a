/*
 * Data holders with no behaviour. WingsBean holds scalar ints plus four lists whose elements are
 * small two-field classes. Each pairs an int key with either an int count or a double amount.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class WingsBean
    {
        public int id;
        public string name;
        public int quality;
        public int quality_0;
        public int cultivate_ceiling;
        /// <summary>
        /// Null until assigned, like the other three lists in this class.
        /// </summary>
        public List<WingsConsumptionBean> consumption;
        public List<WingsBasics_attBean> basics_att;
        public List<WingsProbabilityBean> probability;
        /// <summary>
        /// The element holds a double percentage, while the basics_att element holds a double num
        /// for the same int attribute key.
        /// </summary>
        public List<WingsAtt_percentageBean> att_percentage;
    }
    public class WingsConsumptionBean
    {
        public int id;
        public int num;
    }
    public class WingsBasics_attBean
    {
        public int attribute;
        public double num;
    }
    public class WingsProbabilityBean
    {
        public int id;
        public double probability;
    }
    public class WingsAtt_percentageBean
    {
        public int attribute;
        public double percentage;
    }
}
