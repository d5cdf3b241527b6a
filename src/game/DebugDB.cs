/*
 * Declares DebugDB, a model that adds nothing to BaseModel.
 */
using com.fentavan.mvc.model;

namespace game
{
    public class DebugDB : BaseModel
    {
    }
}
