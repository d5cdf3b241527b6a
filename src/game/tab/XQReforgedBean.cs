/*
 * Data holders with no behaviour. XQReforgedBean holds a name list, a cost list, a main list and
 * six frequency lists. The six frequency element classes each hold an int prop and a double min
 * and max. Each is its own type, so code handling them must name each class or copy fields between
 * them.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQReforgedBean
    {
        public int id;
        /// <summary>
        /// A list of XQReforgedNameBean, each holding only an int numb, not a string.
        /// </summary>
        public List<XQReforgedNameBean> name;
        public int E_source;
        public List<XQReforgedCostItem1Bean> costItem1;
        public int equip_level;
        /// <summary>
        /// main pairs an int prop with a single double value, while the frequency entries carry a
        /// min and a max instead.
        /// </summary>
        public List<XQReforgedMainBean> main;
        public List<XQReforgedFrequency0Bean> frequency0;
        public List<XQReforgedFrequency1Bean> frequency1;
        public List<XQReforgedFrequency2Bean> frequency2;
        public List<XQReforgedFrequency3Bean> frequency3;
        public List<XQReforgedFrequency4Bean> frequency4;
        public List<XQReforgedFrequency5Bean> frequency5;
    }
    public class XQReforgedNameBean
    {
        public int numb;
    }
    public class XQReforgedCostItem1Bean
    {
        public int itemid;
        public int num;
    }
    public class XQReforgedMainBean
    {
        public int prop;
        public double value;
    }
    /// <summary>
    /// The frequency classes numbered 0 to 5 have identical fields; none inherits from another or
    /// shares an interface.
    /// </summary>
    public class XQReforgedFrequency0Bean
    {
        public int prop;
        public double min;
        public double max;
    }
    public class XQReforgedFrequency1Bean
    {
        public int prop;
        public double min;
        public double max;
    }
    public class XQReforgedFrequency2Bean
    {
        public int prop;
        public double min;
        public double max;
    }
    public class XQReforgedFrequency3Bean
    {
        public int prop;
        public double min;
        public double max;
    }
    public class XQReforgedFrequency4Bean
    {
        public int prop;
        public double min;
        public double max;
    }
    public class XQReforgedFrequency5Bean
    {
        public int prop;
        public double min;
        public double max;
    }
}
