/*
 * Keeps guide state in GuideDB up to date from server messages. Init subscribes to three Mvc
 * notifications, two of which share CheckFunGuide, and to four server commands. The command
 * handlers copy the talent guide flag, the map guide id and step, and the chosen guide hero id
 * into selfDB.
 */
using HighlightingSystem;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using game.constant;
using game.proto;
using game.protocol;
using game.tab;
using game.model;
using Script.core.fairy;
using Script.core.u3d.tick;
using com.fentavan.pool;

namespace game
{
    public class GuideModule : FairyBaseModule<GuideDB>
    {
        private int tick = -1;

        public override void Init()
        {
            Mvc.On(NC.Loading_Guide_Start, GuideStart);
            Mvc.On(NC.FunctionGuide_FunCheck, CheckFunGuide);
            Mvc.On(NC.FunctionGuide_CheckView, CheckFunGuide);
            onCmd(CmdConst.S_ChoiceGuidanceHero, ChoiceGuidanceHero);
            onCmd(CmdConst.S_GuidanceTwoArray, GuidanceTwoArray);
            onCmd(CmdConst.S_AcceptMapGuideId, AcceptMapGuideId);
            onCmd(CmdConst.S_UpdateTalentGuide, UpdateTalentGuide);
        }

        private void UpdateTalentGuide(object data)
        {
            UpdateTalentGuideResponse response = (UpdateTalentGuideResponse)data;
            selfDB.haveTalentGuide = response.talentGuide;
            GameLog.DalrovioDebug("神脉协议返回" + selfDB.haveTalentGuide);
        }

        private void AcceptMapGuideId(object data)
        {
            AcceptMapGuideIdResponse response = (AcceptMapGuideIdResponse)data;
            // The id and the step are stored together from one response, so both come from the
            // same server message.
            selfDB.mapGuideId = response.mapGuideId;
            selfDB.mapGuideStepId = response.mapGuideStepId;
        }

        private void CheckFunGuide(object data)
        {
        }

        private void GuidanceTwoArray(object data)
        {
            GuidanceTwoArrayResponse response = (GuidanceTwoArrayResponse)data;
            GameLog.DalrovioDebug("功能引导协议返回");
        }

        private void ChoiceGuidanceHero(object data)
        {
            GameLog.DalrovioDebug("选择英雄返回");
            ChoiceGuidanceHeroResponse response = (ChoiceGuidanceHeroResponse)data;
            // After storing the chosen hero, the handler asks the server for the hero up list
            // through GetHeroUpList.
            selfDB.selectGuideHero = response.id;
            SocketRequests.GetHeroUpList();
        }

        private void GuideStart(object data)
        {
        }
    }
}
