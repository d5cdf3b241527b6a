/*
 * Decides whether the battle formation guide may be shown and, if so, starts it and counts each
 * showing per player in PlayerPrefs. Check reads config row 1 and combines a show-count limit, the
 * current journey level range and, for loss type 1, a failed-last-checkpoint flag.
 * StartBattleGuide runs Check first and raises the count only after the guide view has started.
 */
using game.tab;
using UnityEngine;

namespace game
{
    public class BattleGuideManager
    {
        private static BattleGuideManager instance;

        public static BattleGuideManager GetIns
        {
            get
            {
                if (instance == null) instance = new BattleGuideManager();
                return instance;
            }
        }

        private BattleGuideView battleGuideView;

        public void StartBattleGuide()
        {
            if (Check())
            {
                battleGuideView = new BattleGuideView();
                battleGuideView.Start();
                // The key is the player id followed by BattleGuideTime, so each account on the
                // device keeps its own counter; a missing key reads as 0.
                var num = PlayerPrefs.GetInt($"{DB.MainDB.playerInfoStruct.id}BattleGuideTime");
                num++;
                PlayerPrefs.SetInt($"{DB.MainDB.playerInfoStruct.id}BattleGuideTime", num);
            }
        }

        public bool Check()
        {
            var isCondition = false;
            var cfg = TableManager.GetChangePlacesData(1);
            var num = PlayerPrefs.GetInt($"{DB.MainDB.playerInfoStruct.id}BattleGuideTime");
            // Example: times 3 allows showings at counts 0, 1 and 2 but not at 3; a lossType other
            // than 0 or 1 leaves the result false.
            if (cfg.lossType == 0 && num < cfg.times)
            {
                isCondition = CheckJourneyId(cfg);
            }
            else if (cfg.lossType == 1 && num<cfg.times)
            {
                isCondition = CheckLoss() && CheckJourneyId(cfg);
            }

            return isCondition;
        }

        public bool CheckLoss()
        {
            return DB.MainDB.isNoPassLastCheckpoint;
        }
        
        public bool CheckJourneyId(ChangePlacesBean cfg)
        {
            var id = DB.MainDB.journeyInfo.minutiaId;
            // Only the first journeyId entry is checked, with inclusive bounds: levelmin 5 and
            // levelmax 10 accept id 10.
            if (cfg.journeyId[0].levelmin <= id && id <= cfg.journeyId[0].levelmax)
            {
                return true;
            }

            return false;
        }
    }
}
