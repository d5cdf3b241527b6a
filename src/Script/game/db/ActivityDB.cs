/*
 * Stores the server's latest login award status push and a three-day view flag.
 */
using game.proto;
using com.fentavan.mvc.model;

namespace Script.game.db
{
    public class ActivityDB : BaseModel
    {
        public PushLoginAwardStatusResponse loginAwardNetData;
        public bool isOpenThreeDayView = false;
    }
}
