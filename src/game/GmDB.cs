/*
 * Holds the isAutoJourney flag, and Clear leaves it unchanged.
 */
using com.fentavan.mvc.model;
using XLua;

namespace game
{
    [Hotfix]
    public class GmDB : BaseModel
    {
        public bool isAutoJourney;

        public override void Clear()
        {
        }
    }
}
