/*
 * Holds one seven-day entry: a mission struct, its config bean and a red flag.
 */
namespace game.model
{
    using game.proto;
    using game.tab;
    using UnityEngine;

    public class SevenDayItemModel
    {
        public bool isRed;
        public MissionStruct s_issionStruct;
        public SevenDayConfigBean sevenDayConfigBean;
    }
}
