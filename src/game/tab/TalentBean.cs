/*
 * Plain data holders with public fields and no behaviour. One record, keyed by an int id, carries
 * six parallel lists. Each list's element is its own class holding a string id and a double value.
 * The six element classes share a shape but are distinct types, so a list of one cannot be
 * assigned to a field typed for another.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class TalentBean
    {
        public int id;
        /// <summary>
        /// No initializer, so this and the other five lists stay null until assigned, and a read
        /// loop needs a null check.
        /// </summary>
        public List<TalentWarriorTalentBean> warriorTalent;
        public List<TalentWizzardTalentBean> wizzardTalent;
        public List<TalentAssassinTalentBean> assassinTalent;
        public List<TalentHealerTalentBean> healerTalent;
        public List<TalentArcherTalentBean> archerTalent;
        public List<TalentKnightTalentBean> knightTalent;
    }
    public class TalentWarriorTalentBean
    {
        public string id;
        public double value;
    }
    public class TalentWizzardTalentBean
    {
        public string id;
        public double value;
    }
    public class TalentAssassinTalentBean
    {
        public string id;
        public double value;
    }
    public class TalentHealerTalentBean
    {
        public string id;
        public double value;
    }
    public class TalentArcherTalentBean
    {
        public string id;
        public double value;
    }
    public class TalentKnightTalentBean
    {
        public string id;
        public double value;
    }
}
