/*
 * Data holders with no behaviour. WorldMapBean is a wide map record of strings and ints, plus an
 * int list Npc_id and five lists of small element classes. Three of those element classes carry a
 * wght with a nummin and nummax.
 */
using System.Collections.Generic;
using SimpleJson;
namespace game.tab
{
    public class WorldMapBean
    {
        public int id;
        public string name;
        public string icon;
        public string minMap;
        public string bg;
        public string bg2;
        public int type;
        public int type2;
        public List<WorldMapTicketsBean> tickets;
        public int open;
        public string levelTip;
        public List<WorldMapMapLinkBean> mapLink;
        public int openType;
        public int openValue;
        public string openTip;
        public string MapTip;
        /// <summary>
        /// A bare int list rather than a list of element classes, and null until assigned.
        /// </summary>
        public List<int> Npc_id;
        public List<WorldMapComRewardsBean> ComRewards;
        /// <summary>
        /// Each entry pairs an int grade with an int num, the same shape as
        /// XQBlacksmithAscensionProbabilityBean but a separate type.
        /// </summary>
        public List<WorldMapProbabilityBean> probability;
        public int BOSS_id;
        public List<WorldMapBOSS_firstBean> BOSS_first;
        public List<WorldMapBossRewardsBean> BossRewards;
        public int time;
    }
    public class WorldMapTicketsBean
    {
        public int id;
        public int num;
    }
    /// <summary>
    /// tid and pos are plain ints; nothing here resolves tid to another record.
    /// </summary>
    public class WorldMapMapLinkBean
    {
        public int tid;
        public int pos;
    }
    /// <summary>
    /// Holds an int tid with an int wght and an int nummin to nummax range; all four are 0 until
    /// assigned.
    /// </summary>
    public class WorldMapComRewardsBean
    {
        public int tid;
        public int wght;
        public int nummin;
        public int nummax;
    }
    public class WorldMapProbabilityBean
    {
        public int grade;
        public int num;
    }
    /// <summary>
    /// BOSS_first and BossRewards elements share the same five int fields but are separate classes,
    /// so a list of one cannot be assigned to a field of the other.
    /// </summary>
    public class WorldMapBOSS_firstBean
    {
        public int tid;
        public int quality;
        public int wght;
        public int nummin;
        public int nummax;
    }
    public class WorldMapBossRewardsBean
    {
        public int tid;
        public int quality;
        public int wght;
        public int nummin;
        public int nummax;
    }
}
