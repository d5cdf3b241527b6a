/*
 * Converts a FightResultStruct into a FightResultResponse. It assigns the name, type, bout, win,
 * the three action lists and maxSpeed to the fightResult object of a newly constructed response,
 * then returns that response; no other response field is set here.
 */
using game.proto;

namespace game
{
    public static class ResponseUtils
    {
        public static FightResultResponse GetFightResponse(FightResultStruct fightResultStruct)
        {
            FightResultResponse fightResponse = new FightResultResponse();
            FightStruct fightResult = fightResponse.fightResult;

            fightResult.name = fightResultStruct.name;
            fightResult.type = fightResultStruct.type;
            fightResult.bout = fightResultStruct.bout;
            fightResult.win = fightResultStruct.win;
            fightResult.atkList = fightResultStruct.atkList;
            fightResult.actList = fightResultStruct.actList;
            fightResult.dcList = fightResultStruct.dcList;
            fightResult.maxSpeed = fightResultStruct.maxSpeed;

            return fightResponse;
        }

    }
}
