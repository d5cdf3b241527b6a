/*
 * A record holding scalars and a list of grade-and-num int pairs in
 * XQBlacksmithAscensionProbabilityBean. The list is null until assigned.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class XQBlacksmithAscensionBean
    {
        public int id;
        public string name;
        public List<XQBlacksmithAscensionProbabilityBean> probability;
        public int type;
        public int type_1;
        public string describe;
        public string describe2;
    }
    public class XQBlacksmithAscensionProbabilityBean
    {
        public int grade;
        public int num;
    }
}
