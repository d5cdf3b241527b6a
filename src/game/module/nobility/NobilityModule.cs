/*
 * Keeps the player's nobility level and reward-draw state in DB.MainDB in step with the server.
 * TakeServer requests the reward list, and its reply marks each nobility id as drawn or not before
 * the red point is recomputed. A level-up push requests worship data, stores the new nobility id,
 * broadcasts Nobility_LevelUp, then refreshes or opens the level-up view.
 */
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using game.protocol;

namespace game.module.nobility
{
    public class NobilityModule : Script.core.fairy.FairyBaseModule<object>
    {
        public NobilityView nobilityView;

        public override void Init()
        {
            onCmd(CmdConst.S_PushPlayerNobilityLv, new CmdResponse(S_PushPlayerNobilityLv));
            onCmd(CmdConst.S_NobilityRewardList, new CmdResponse(S_NobilityRewardList));
        }

        public override void TakeServer()
        {
            SocketRequests.NobilityRewardList();
        }

        private void S_NobilityRewardList(object data)
        {
            NobilityRewardListResponse response = (NobilityRewardListResponse)data;
            for (int i = 0; i < response.list.Count; i++)
            {
                NobilityStruct nobility = response.list[i];
                // Only a draw value of 1 counts as drawn; any other value is stored as not drawn.
                bool drawn = nobility.draw == 1;
                DB.MainDB.AddNovilityDraw(nobility.nobilityId, drawn);
            }
            // Recomputed once after the loop so the red point reflects every entry in the list.
            DB.MainDB.SetNobilityRedPoint();
        }

        private void S_PushPlayerNobilityLv(object data)
        {
            PushPlayerNobilityLvResponse response = (PushPlayerNobilityLvResponse)data;
            // The reply is handled by the S_WorshipThearchy handler in RankModule.
            SocketRequests.WorshipThearchy();
            // A not-drawn entry is added only for an unknown id, so a drawn state already recorded
            // from the reward list is kept.
            if (!DB.MainDB.nobilityDrawDic.ContainsKey(response.nobilityId))
            {
                DB.MainDB.AddNovilityDraw(response.nobilityId, false);
            }
            DB.MainDB.playerInfoStruct.nobilityId = response.nobilityId;
            Mvc.Send(NC.Nobility_LevelUp, response.nobilityId);

            NobilityLevelUpView levelUpView = (NobilityLevelUpView)Context.viewHanlder.GetView(NobilityLevelUpView.Name);
            // An already open level-up view is updated in place instead of being opened a second
            // time.
            if (levelUpView != null && levelUpView.isOpen)
            {
                levelUpView.Update(response.nobilityId);
            }
            else
            {
                Mvc.Open(NobilityLevelUpView.Name, response.nobilityId);
            }
            DB.MainDB.SetNobilityRedPoint();
        }
    }
}
