/*
 * Loads the LevelsFFH checkpoint table into an array sorted by SortConst.CheckpointSort1 and
 * compares its rows with DB.MainDB.journeyInfo.minutiaId. Init must run before the lookups. The
 * lookups scan checkpointCfgs and return -1 or null when nothing matches.
 */
namespace game
{
    using System.Linq;
    using com.fentavan.mvc.model;
    using game.tab;

    public class CheckpointDB : BaseModel
    {
        public LevelsFFHBean[] checkpointCfgs;

        public override void Init()
        {
            var lst = TableManagerExt.GetLevelsFFHTable();
            this.checkpointCfgs = lst.Values.ToArray();
            System.Array.Sort(this.checkpointCfgs, Script.game.constant.SortConst.CheckpointSort1);
        }

        public bool IsPass(int checkpointTid)
        {
            var cfg = TableManager.GetLevelsFFHData(checkpointTid);
            // An unknown tid counts as passed. Example: with minutiaId 105, checkpoint 104 is
            // passed and 105 is not.
            return cfg == null || DB.MainDB.journeyInfo.minutiaId > cfg.id;
        }

        public int GetIndexOfCurrentCheckpoint()
        {
            for (int i = 0; i < this.checkpointCfgs.Length; i++)
            {
                if (this.checkpointCfgs[i].id == DB.MainDB.journeyInfo.minutiaId)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the row whose id equals minutiaId, while GetCurrnetChallengeCheckpoint returns
        /// the row with id minutiaId - 1; with minutiaId 105 these are 105 and 104.
        /// </summary>
        public LevelsFFHBean GetNextChallengeCheckpoint()
        {
            for (int i = 0; i < this.checkpointCfgs.Length; i++)
            {
                var model = this.checkpointCfgs[i];
                if (model.id == DB.MainDB.journeyInfo.minutiaId)
                {
                    return model;
                }
            }
            return null;
        }

        public LevelsFFHBean GetCurrnetChallengeCheckpoint()
        {
            for (int i = 0; i < this.checkpointCfgs.Length; i++)
            {
                var model = this.checkpointCfgs[i];
                if (model.id == DB.MainDB.journeyInfo.minutiaId - 1)
                {
                    return model;
                }
            }
            return null;
        }
    }
}
